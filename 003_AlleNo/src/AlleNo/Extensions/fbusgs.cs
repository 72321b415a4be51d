/*
 * Computes a fixed-size digest of a byte sequence, using four 32-bit chaining words and the same
 * boolean mixing functions and rotate-and-add update as MD5. pvxyoq stores the input in a field
 * and pads it through PadMessage. For each block, DecodeBlock fills blockWords and then
 * TransformBlock folds those words into the state words. The state words are put back after every
 * digest, so each call starts from the same values. Because message, blockWords and the state live
 * in fields, overlapping calls on one instance would interleave on them.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class fbusgs
    {
        readonly uint[] sineTable;
        readonly int[] shiftAmounts;
        uint stateA, stateB, stateC, stateD;
        readonly uint[] blockWords;
        byte[] message;
        /// <summary>
        /// Hashes the UTF-8 bytes of the text, so the result does not depend on the platform's
        /// default encoding.
        /// </summary>
        public byte[] pvxyop(string text)
        {
            return pvxyoq(System.Text.Encoding.UTF8.GetBytes(text));
        }
        public byte[] pvxyoq(byte[] data)
        {
            // PadMessage reads this field rather than taking a parameter, so it has to be set
            // before padding.
            message = data;
            // Saved so the state can be restored at the end; without that, a second call would
            // continue from the first call's result.
            uint startA = stateA, startB = stateB, startC = stateC, startD = stateD;

            byte[] padded = PadMessage();
            uint wordCount = (uint)(padded.Length * fbusjz.bbmefm(19)) / (uint)fbusjz.bbmefm(17);
            uint blockIndex = (uint)fbusjz.bbmefm(0);
            // The word count divided by words per block gives the block count, and the padding
            // makes the length a whole number of blocks, so nothing is left over.
            for (; blockIndex < wordCount / (uint)fbusjz.bbmefm(51); blockIndex += (uint)fbusjz.bbmefm(1))
            {
                DecodeBlock(padded, blockIndex);
                TransformBlock();
            }

            byte[] digest = new byte[fbusjz.bbmefm(51)];
            // Each state word is written in turn through BitConverter, so the digest's byte order
            // follows the machine's endianness (BitConverter.IsLittleEndian).
            System.Array.Copy(System.BitConverter.GetBytes(stateA), fbusjz.bbmefm(0), digest, fbusjz.bbmefm(0), fbusjz.bbmefm(7));
            System.Array.Copy(System.BitConverter.GetBytes(stateB), fbusjz.bbmefm(0), digest, fbusjz.bbmefm(7), fbusjz.bbmefm(7));
            System.Array.Copy(System.BitConverter.GetBytes(stateC), fbusjz.bbmefm(0), digest, fbusjz.bbmefm(19), fbusjz.bbmefm(7));
            System.Array.Copy(System.BitConverter.GetBytes(stateD), fbusjz.bbmefm(0), digest, fbusjz.bbmefm(49), fbusjz.bbmefm(7));
            stateA = startA; stateB = startB; stateC = startC; stateD = startD;
            return digest;
        }
        /// <summary>
        /// Runs every round on local copies of the state, then adds the results back into the
        /// state.
        /// </summary>
        void TransformBlock()
        {
            uint sum;
            uint a = stateA, b = stateB, c = stateC, d = stateD;
            uint mixed = (uint)fbusjz.bbmefm(0);
            int wordIndex = fbusjz.bbmefm(0);
            int round;
            // The round number decides which of four boolean functions mixes b, c and d. It also
            // picks which block word is read: the first range reads the words in order, and the
            // later ranges step through them by a multiply-and-add modulo the words per block.
            for (round = fbusjz.bbmefm(0); round < fbusjz.bbmefm(13); round += fbusjz.bbmefm(1))
            {
                if (round >= fbusjz.bbmefm(0) && round <= fbusjz.bbmefm(48))
                {
                    mixed = b & c | ~b & d;
                    wordIndex = round;
                }
                else if (round >= fbusjz.bbmefm(51) && round <= fbusjz.bbmefm(653))
                {
                    mixed = b & d | c & ~d;
                    wordIndex = (fbusjz.bbmefm(8) * round + fbusjz.bbmefm(1)) % fbusjz.bbmefm(51);
                }
                else if (round >= fbusjz.bbmefm(17) && round <= fbusjz.bbmefm(43))
                {
                    mixed = b ^ c ^ d;
                    wordIndex = (fbusjz.bbmefm(6) * round + fbusjz.bbmefm(8)) % fbusjz.bbmefm(51);
                }
                else if (round >= fbusjz.bbmefm(15) && round <= fbusjz.bbmefm(498))
                {
                    mixed = c ^ (b | ~d);
                    wordIndex = fbusjz.bbmefm(30) * round % fbusjz.bbmefm(51);
                }

                uint previousD = d;
                sum = a + mixed + sineTable[round] + blockWords[wordIndex];
                // A left rotate: the left shift by the round's amount is ORed with the right shift
                // by its complement, and masking keeps both shift counts in range.
                sum = sum << (shiftAmounts[round] & fbusjz.bbmefm(653)) | sum >> (fbusjz.bbmefm(17) - shiftAmounts[round] & fbusjz.bbmefm(653));
                // Register rotation: d takes c, c takes b, b gains the rotated sum, and a takes
                // the old d.
                d = c;
                c = b;
                b += sum;
                a = previousD;
            }

            // The block result is added to the state rather than replacing it, so each block's
            // output depends on every block before it.
            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }
        void DecodeBlock(byte[] data, uint blockIndex)
        {
            // Turns the block number into the byte offset where that block starts in data.
            blockIndex = blockIndex << fbusjz.bbmefm(4);
            uint offset = (uint)fbusjz.bbmefm(0);
            while (offset < (uint)fbusjz.bbmefm(1051))
            {
                // Packs consecutive bytes into one word, with the byte at the lowest offset
                // supplying the lowest bits.
                blockWords[(int)(offset >> fbusjz.bbmefm(5))] = (uint)data[(int)blockIndex + ((int)offset + fbusjz.bbmefm(6))] << fbusjz.bbmefm(124) | (uint)data[(int)blockIndex + ((int)offset + fbusjz.bbmefm(5))] << fbusjz.bbmefm(51) | (uint)data[(int)blockIndex + ((int)offset + fbusjz.bbmefm(1))] << fbusjz.bbmefm(19) | data[(int)(blockIndex + offset)];
                offset += (uint)fbusjz.bbmefm(7);
            }
        }
        byte[] PadMessage()
        {
            // Works out how many padding bits bring the message's bit length to the point that
            // leaves room for the trailing length field; the added modulus keeps the result
            // non-negative.
            int remainder = fbusjz.bbmefm(1056) - message.Length * fbusjz.bbmefm(19) % fbusjz.bbmefm(1057);
            uint paddingBits = (uint)((remainder + fbusjz.bbmefm(1057)) % fbusjz.bbmefm(1057));
            // If the message already ends exactly at that point, a full period of padding is used
            // instead, so there is always room for the marker byte.
            if (paddingBits == 0)
            {
                paddingBits = (uint)fbusjz.bbmefm(1057);
            }

            uint paddedLength = (uint)(message.Length + paddingBits / (uint)fbusjz.bbmefm(19) + fbusjz.bbmefm(19));

            // New arrays are zero-filled, so every byte between the marker and the length field is
            // zero.
            byte[] padded = new byte[(int)paddedLength];
            int index = fbusjz.bbmefm(0);
            ulong bitLength = (ulong)message.Length * (ulong)fbusjz.bbmefm(19);

            for (; index < message.Length; index += fbusjz.bbmefm(1))
            {
                padded[index] = message[index];
            }

            // The marker is ORed into the first byte after the message, which is the first padding
            // byte.
            ref byte marker = ref padded[message.Length];
            marker = (byte)(marker | fbusjz.bbmefm(1058));

            // Writes bitLength into the last bytes, low-order byte first: position counts down, so
            // the target index rises while the shift grows.
            for (int position = fbusjz.bbmefm(19); position > fbusjz.bbmefm(0); position -= fbusjz.bbmefm(1))
            {
                padded[(long)paddedLength - position] = (byte)((long)(bitLength >> ((fbusjz.bbmefm(19) - position) * fbusjz.bbmefm(19) & fbusjz.bbmefm(498))) & fbusjz.bbmefm(673));
            }

            return padded;
        }
    }
}
