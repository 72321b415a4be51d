using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Provides an MD5 digest computation.
    /// </summary>
    internal sealed class nknusf
    {
        private readonly uint[] roundConstants;

        private readonly int[] shiftAmounts;
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;

        private readonly uint[] blockWords;

        private byte[] message;

        #region Routines

        /// <summary>
        /// Provides an md5 digest computation based on certain rules.
        /// </summary>
        /// <param name="text">A string used to compute the hash value.</param>
        /// <returns>
        /// The md5 computed hash value.
        /// </returns>
        public byte[] vxlwgl(string text)
        {
            return vxlwgm(System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Provides an md5 digest computation based on certain rules.
        /// </summary>
        /// <param name="data">A byte used to compute the hash value.</param>
        /// <returns>
        /// The md5 computed hash value.
        /// </returns>
        public byte[] vxlwgm(byte[] data)
        {
            // The input is kept in a field, and the four state words are put back to their
            // starting values after each call.
            message = data;
            uint startA = stateA, startB = stateB, startC = stateC, startD = stateD;
            var padded = PadMessage();
            // Each 64-byte block gives 16 words, so the loop runs once for each block.
            var wordCount = (uint)(padded.Length * 8 / 32);
            var digest = new byte[16];
            for (uint i = 0; i < wordCount / 16; i++)
            {
                LoadBlock(padded, i);
                ProcessBlock();
            }

            // Each state word is written in BitConverter order, little-endian on common platforms.
            Array.Copy(BitConverter.GetBytes(stateA), 0, digest, 0, 4);
            Array.Copy(BitConverter.GetBytes(stateB), 0, digest, 4, 4);
            Array.Copy(BitConverter.GetBytes(stateC), 0, digest, 8, 4);
            Array.Copy(BitConverter.GetBytes(stateD), 0, digest, 12, 4);
            stateA = startA; stateB = startB; stateC = startC; stateD = startD;
            return digest;
        }

        private void ProcessBlock()
        {
            uint a, b, c, d, e, x;
            a = stateA;
            b = stateB;
            c = stateC;
            d = stateD;
            e = 0;
            var z = 0;
            // Rounds run in four groups of 16, each with its own mixing function and word order.
            for (var i = 0; i < 64; i++)
            {
                if (i >= 0 && i <= 15)
                {
                    e = b & c | ~b & d;
                    z = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    e = b & d | c & ~d;
                    // Steps through the words as 1, 6, 11 and so on, modulo 16.
                    z = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    e = b ^ c ^ d;
                    z = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    e = c ^ (b | ~d);
                    z = 7 * i % 16;
                }

                x = d;
                var f = a + e + roundConstants[i] + blockWords[z];
                a = x;
                d = c;
                c = b;
                // Rotates left by the round's shift; masking with 31 keeps both shift counts in
                // the range 0 to 31.
                f = f << (shiftAmounts[i] & 31) | f >> (32 - shiftAmounts[i] & 31);
                b += f;
            }

            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        private void LoadBlock(byte[] data, uint block)
        {
            // Converts the block number to a byte offset: block 2 starts at byte 128.
            block = block << 6;
            for (uint x = 0; x < 64; x += 4)
                blockWords[x >> 2] = (uint)data[(int)block + ((int)x + 3)] << 24 |
                                (uint)data[(int)block + ((int)x + 2)] << 16 | (uint)data[(int)block + ((int)x + 1)] << 8 |
                                data[(int)(block + x)];
        }

        private byte[] PadMessage()
        {
            // The padding brings the bit length to 448 mod 512. A 55-byte message needs 8 bits,
            // giving 64 bytes in all.
            var padding = 448 - message.Length * 8 % 512;
            uint amount = (uint)((padding + 512) % 512);
            // When no padding would be needed, a full 512 bits is added, because the marker byte
            // must always fit. A 56-byte message becomes 128 bytes.
            if (amount == 0) amount = 512;
            var size = (uint)((long)message.Length + amount / 8 + 8);
            ulong bitLength = ((ulong)message.Length) * 8;
            var index = 0;
            var padded = new byte[size];

            for (; index < message.Length; index++) padded[index] = message[index];

            // The marker bit goes right after the data; the padding always leaves room for it.
            padded[message.Length] = (byte)(padded[message.Length] | 128);

            // The bit length fills the last 8 bytes, lowest byte first.
            for (var i = 8; i > 0; i--) padded[size - i] = (byte)((long)(bitLength >> ((8 - i) * 8 & 63)) & 255);

            return padded;
        }

        #endregion
    }
}
