/*
 * Computes a fixed-size digest of a string or byte array with a block-based scheme held in
 * instance fields. fdqdcz stores the input in message. PadMessage then extends it with a marker
 * byte, zero bytes and the bit length. Each whole block of the padded data is unpacked by
 * LoadBlock into blockWords and mixed into the four state words by ProcessBlock. Finally the state
 * words are copied out as the digest. Because message, blockWords and the state words live on the
 * instance, calls on one instance must not overlap.
 */
using System;
using System.Security.Cryptography;
using System.Text;


namespace AlleNo.Extensions
{
    internal sealed class vnhvaa
    {
        readonly uint[] roundConstants;

        readonly int[] shiftAmounts;
        uint stateA;
        uint stateB;

        uint stateC;
        uint stateD;
        readonly uint[] blockWords;
        byte[] message;

        public byte[] fdqdcy(string text)
        {
            return fdqdcz(Encoding.UTF8.GetBytes(text));
        }


        /// <summary>
        /// The four state words are put back to their starting values after each digest, so a
        /// second call on the same instance starts from the same state.
        /// </summary>
        public byte[] fdqdcz(byte[] data)
        {
            // The starting state is saved first because ProcessBlock adds its results into the
            // state fields.
            var startA = stateA;
            var startB = stateB;
            var startC = stateC;
            var startD = stateD;
            // PadMessage reads message rather than taking a parameter, so message must be set
            // before that call.
            message = data;
            var padded = PadMessage();
            // This is integer division, so any bytes past the last whole block are not processed.
            var wordCount = (uint)(padded.Length * vnhvdv.yspvfk(32)) / (uint)vnhvdv.yspvfk(30);
            for (uint block = 0; block < wordCount / (uint)vnhvdv.yspvfk(60); block += (uint)vnhvdv.yspvfk(1))
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }

            var digest = new byte[vnhvdv.yspvfk(60)];
            // Each state word's bytes come from BitConverter in host byte order and are placed at
            // offsets taken from vnhvdv.yspvfk.
            Array.Copy(BitConverter.GetBytes(stateA), vnhvdv.yspvfk(0), digest, vnhvdv.yspvfk(0), vnhvdv.yspvfk(7));
            Array.Copy(BitConverter.GetBytes(stateB), vnhvdv.yspvfk(0), digest, vnhvdv.yspvfk(7), vnhvdv.yspvfk(7));
            Array.Copy(BitConverter.GetBytes(stateC), vnhvdv.yspvfk(0), digest, vnhvdv.yspvfk(32), vnhvdv.yspvfk(7));
            Array.Copy(BitConverter.GetBytes(stateD), vnhvdv.yspvfk(0), digest, vnhvdv.yspvfk(25), vnhvdv.yspvfk(7));
            // The restore must come after the copies; doing it first would return the saved start
            // values instead of the result.
            stateA = startA;
            stateB = startB;
            stateC = startC;
            stateD = startD;
            return digest;
        }

        void ProcessBlock()
        {
            // The method works on local copies and adds them into the state only at the end, so
            // each block's result builds on the state left by the blocks before it.
            var a = stateA;
            var b = stateB;
            var c = stateC;
            var d = stateD;
            var mix = (uint)vnhvdv.yspvfk(0);
            var wordIndex = vnhvdv.yspvfk(0);
            for (var i = vnhvdv.yspvfk(0); i < vnhvdv.yspvfk(16); i += vnhvdv.yspvfk(1))
            {
                // The first range that contains i picks the mixing function and the block word
                // used. If no range matches, mix and wordIndex keep their values from the previous
                // round.
                if (i >= vnhvdv.yspvfk(0) && i <= vnhvdv.yspvfk(59))
                {
                    mix = (b & c) | (~b & d);
                    wordIndex = i;
                }
                else if (i >= vnhvdv.yspvfk(60) && i <= vnhvdv.yspvfk(658))
                {
                    mix = (b & d) | (c & ~d);
                    wordIndex = (vnhvdv.yspvfk(8) * i + vnhvdv.yspvfk(1)) % vnhvdv.yspvfk(60);
                }
                else if (i >= vnhvdv.yspvfk(30) && i <= vnhvdv.yspvfk(55))
                {
                    mix = b ^ c ^ d;
                    wordIndex = (vnhvdv.yspvfk(6) * i + vnhvdv.yspvfk(8)) % vnhvdv.yspvfk(60);
                }
                else if (i >= vnhvdv.yspvfk(28) && i <= vnhvdv.yspvfk(503))
                {
                    mix = c ^ (b | ~d);
                    wordIndex = vnhvdv.yspvfk(17) * i % vnhvdv.yspvfk(60);
                }

                // The registers rotate: d takes c, c takes b, and a takes the old d, while only b
                // receives the newly mixed value.
                var previousD = d;
                d = c;
                c = b;
                var temp = a + mix + roundConstants[i] + blockWords[wordIndex];
                // A left shift by shiftAmounts[i] and a right shift by the complementary amount,
                // both masked and then or-ed, so bits pushed out at one end come back in at the
                // other.
                temp = (temp << (shiftAmounts[i] & vnhvdv.yspvfk(658))) | (temp >> ((vnhvdv.yspvfk(30) - shiftAmounts[i]) & vnhvdv.yspvfk(658)));
                b += temp;
                a = previousD;
            }

            // The block's result is added onto the running state rather than replacing it.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }


        void LoadBlock(byte[] padded, uint block)
        {
            // Shifting block turns the block number into a byte offset within padded.
            block = block << vnhvdv.yspvfk(4);
            var i = (uint)vnhvdv.yspvfk(0);
            while (i < (uint)vnhvdv.yspvfk(13))
            {
                // Each word is built from four bytes of padded, with padded[block + i] going
                // unshifted into the lowest bits.
                blockWords[i >> vnhvdv.yspvfk(5)] = (uint)(padded[block + (i + (uint)vnhvdv.yspvfk(6))] << vnhvdv.yspvfk(130) | (padded[block + (i + (uint)vnhvdv.yspvfk(5))] << vnhvdv.yspvfk(60)) | (padded[block + (i + (uint)vnhvdv.yspvfk(1))] << vnhvdv.yspvfk(32)) | padded[block + i]);
                i += (uint)vnhvdv.yspvfk(7);
            }
        }

        byte[] PadMessage()
        {
            // This computes how many bits are missing to reach the boundary. Adding the modulus
            // before the second % keeps the result non-negative.
            var shortfall = vnhvdv.yspvfk(1059) - message.Length * vnhvdv.yspvfk(32) % vnhvdv.yspvfk(1060);
            var paddingBits = (uint)((shortfall + vnhvdv.yspvfk(1060)) % vnhvdv.yspvfk(1060));
            // A shortfall of zero becomes a full unit, so paddingBits is never zero.
            if (paddingBits == 0)
            {
                paddingBits = (uint)vnhvdv.yspvfk(1060);
            }

            var totalLength = (uint)(message.Length + (long)(paddingBits / (uint)vnhvdv.yspvfk(32)) + vnhvdv.yspvfk(32));
            var bitLength = (ulong)message.Length * (ulong)vnhvdv.yspvfk(32);

            var padded = new byte[totalLength];
            for (var i = vnhvdv.yspvfk(0); i < message.Length; i += vnhvdv.yspvfk(1))
            {
                padded[i] = message[i];
            }

            // The marker is or-ed into the first byte after the message, which is zero in the
            // freshly allocated array.
            padded[message.Length] = (byte)(padded[message.Length] | vnhvdv.yspvfk(1061));
            // Because i counts down, the first trailing position gets a shift of zero and later
            // positions get larger shifts. The bit length is therefore written low-order byte
            // first.
            for (var i = vnhvdv.yspvfk(32); i > vnhvdv.yspvfk(0); i -= vnhvdv.yspvfk(1))
            {
                padded[totalLength - i] = (byte)((long)(bitLength >> ((vnhvdv.yspvfk(32) - i) * vnhvdv.yspvfk(32) & vnhvdv.yspvfk(503))) & vnhvdv.yspvfk(678));
            }

            return padded;
        }
    }

}
