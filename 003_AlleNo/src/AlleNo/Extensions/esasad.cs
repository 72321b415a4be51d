/*
 * Computes a digest of a string or byte array using a four-word state and per-round boolean mixes,
 * added constants and left rotations whose form matches the MD5 round functions. xcpmuk stores the
 * input, pads it with PadMessage, then calls LoadBlock and ProcessBlock once for each block, and
 * each block's result is added into the four state fields. The digest is the bytes of the state
 * words copied into a new array. The state is saved at the start of each call and restored at the
 * end, so every call begins from the same starting values.
 */
using System;
using System.Text;
using IronXL;
namespace AlleNo.Extensions
{
    internal sealed class esasad
    {
        /// <summary>
        /// Added constant for each round, indexed by the round counter.
        /// </summary>
        private readonly uint[] roundConstants;
        /// <summary>
        /// Left rotation amount for each round.
        /// </summary>
        private readonly int[] shiftAmounts;
        /// <summary>
        /// Running state words; xcpmuk takes their values at entry as the starting point and puts
        /// them back before returning.
        /// </summary>
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        /// <summary>
        /// Words of the current block, filled by LoadBlock and read by ProcessBlock.
        /// </summary>
        private readonly uint[] blockWords;
        /// <summary>
        /// Input of the current call, read by PadMessage.
        /// </summary>
        private byte[] message;
        public byte[] xcpmuj(string text)
        {
            // The text is UTF-8 encoded, so the digest covers its UTF-8 bytes.
            return xcpmuk(Encoding.UTF8.GetBytes(text));
        }
        public byte[] xcpmuk(byte[] data)
        {
            message = data;
            uint startA = stateA;
            uint startB = stateB;
            uint startC = stateC;
            uint startD = stateD;
            byte[] padded = PadMessage();
            // Converts the padded byte length to a count of words; the loop then runs once for
            // each block of repwcz(55) words.
            uint wordCount = (uint)(padded.Length * esasdq.repwcz(28)) / (uint)esasdq.repwcz(26);
            for (uint block = (uint)esasdq.repwcz(0); block < wordCount / (uint)esasdq.repwcz(55); block += (uint)esasdq.repwcz(1))
            {
                LoadBlock(padded, block);
                ProcessBlock();
            }
            byte[] digest = new byte[esasdq.repwcz(55)];
            // The bytes of each state word come from BitConverter, so their order follows the
            // machine's endianness.
            Array.Copy(BitConverter.GetBytes(stateA), esasdq.repwcz(0), digest, esasdq.repwcz(0), esasdq.repwcz(7));
            Array.Copy(BitConverter.GetBytes(stateB), esasdq.repwcz(0), digest, esasdq.repwcz(7), esasdq.repwcz(7));
            Array.Copy(BitConverter.GetBytes(stateC), esasdq.repwcz(0), digest, esasdq.repwcz(28), esasdq.repwcz(7));
            Array.Copy(BitConverter.GetBytes(stateD), esasdq.repwcz(0), digest, esasdq.repwcz(20), esasdq.repwcz(7));
            stateA = startA;
            stateB = startB;
            stateC = startC;
            stateD = startD;
            return digest;
        }
        private void ProcessBlock()
        {
            // Works on copies of the state, then adds them back into the state fields after all
            // repwcz(23) rounds.
            uint a = stateA;
            uint b = stateB;
            uint c = stateC;
            uint d = stateD;
            uint mix = (uint)esasdq.repwcz(0);
            int wordIndex = esasdq.repwcz(0);
            for (int i = esasdq.repwcz(0); i < esasdq.repwcz(23); i += esasdq.repwcz(1))
            {
                // The ranges are tested in order, so the first match wins; when none matches, mix
                // and wordIndex keep the previous round's values.
                if (i >= esasdq.repwcz(0) && i <= esasdq.repwcz(54))
                {
                    mix = (b & c) | (~b & d);
                    wordIndex = i;
                }
                else if (i >= esasdq.repwcz(55) && i <= esasdq.repwcz(655))
                {
                    mix = (b & d) | (c & ~d);
                    wordIndex = (esasdq.repwcz(8) * i + esasdq.repwcz(1)) % esasdq.repwcz(55);
                }
                else if (i >= esasdq.repwcz(26) && i <= esasdq.repwcz(49))
                {
                    mix = b ^ c ^ d;
                    wordIndex = (esasdq.repwcz(6) * i + esasdq.repwcz(8)) % esasdq.repwcz(55);
                }
                else if (i >= esasdq.repwcz(24) && i <= esasdq.repwcz(500))
                {
                    mix = c ^ (b | ~d);
                    wordIndex = esasdq.repwcz(12) * i % esasdq.repwcz(55);
                }
                // The words change roles: the new a is the old d, the new d is the old c, the new
                // c is the old b, and the new b is the old b plus the rotated sum.
                uint previousD = d;
                d = c;
                c = b;
                uint sum = a + mix + roundConstants[i] + blockWords[wordIndex];
                // A left rotation by shiftAmounts[i], built from two shifts, each masked with
                // repwcz(655).
                sum = (sum << (shiftAmounts[i] & esasdq.repwcz(655))) | (sum >> ((esasdq.repwcz(26) - shiftAmounts[i]) & esasdq.repwcz(655)));
                b += sum;
                a = previousD;
            }
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }
        /// <summary>
        /// Shifts the block index left by repwcz(4) to get the block's byte offset, then builds
        /// each word from four bytes, with the byte at the lowest offset in the lowest bits.
        /// </summary>
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            blockIndex <<= esasdq.repwcz(4);
            uint num = (uint)esasdq.repwcz(0);
            while (num < (uint)esasdq.repwcz(1053))
            {
                blockWords[num >> esasdq.repwcz(5)] = ((uint)data[(int)blockIndex + (int)(num + (uint)esasdq.repwcz(6))] << esasdq.repwcz(127)) | ((uint)data[(int)blockIndex + (int)(num + (uint)esasdq.repwcz(5))] << esasdq.repwcz(55)) | ((uint)data[(int)blockIndex + (int)(num + (uint)esasdq.repwcz(1))] << esasdq.repwcz(28)) | data[(int)(blockIndex + num)];
                num = (uint)((int)num + esasdq.repwcz(7));
            }
        }
        /// <summary>
        /// Returns a new array holding the message, padding bytes and a trailing field with the
        /// message length in bits. A remainder of zero is replaced by the full padding amount, so
        /// some padding is always added.
        /// </summary>
        private byte[] PadMessage()
        {
            int remainder = esasdq.repwcz(1058) - message.Length * esasdq.repwcz(28) % esasdq.repwcz(1059);
            uint padding = (uint)((remainder + esasdq.repwcz(1059)) % esasdq.repwcz(1059));
            if (padding == 0)
            {
                padding = (uint)esasdq.repwcz(1059);
            }
            uint totalLength = (uint)(message.Length + (long)(padding / (uint)esasdq.repwcz(28)) + esasdq.repwcz(28));
            ulong bitLength = (ulong)message.Length * (ulong)esasdq.repwcz(28);
            byte[] result = new byte[(int)totalLength];
            for (int j = esasdq.repwcz(0); j < message.Length; j += esasdq.repwcz(1))
            {
                result[j] = message[j];
            }
            // Marks the first byte after the message; the new array starts zeroed, so |= works the
            // same as assignment here.
            result[message.Length] |= (byte)esasdq.repwcz(1060);
            for (int k = esasdq.repwcz(28); k > esasdq.repwcz(0); k -= esasdq.repwcz(1))
            {
                // Writes the bit length into the last repwcz(28) bytes, low byte first, with each
                // byte masked by repwcz(675).
                result[totalLength - k] = (byte)((long)(bitLength >> (((esasdq.repwcz(28) - k) * esasdq.repwcz(28)) & esasdq.repwcz(500))) & esasdq.repwcz(675));
            }
            return result;
        }
    }
}
