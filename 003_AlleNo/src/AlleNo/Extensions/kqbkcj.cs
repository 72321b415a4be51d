using System;
using System.Text;
using AlleNo.Parsing;

namespace AlleNo.Extensions
{

    internal sealed class kqbkcj
    {
        private readonly uint[] constants;
        private readonly int[] shifts;
        private uint stateA;
        private uint stateB;
        private uint stateC;
        private uint stateD;
        private readonly uint[] block;


        private byte[] message;

        /// <summary>
        /// Computes the hash value of a UTF-8 encoded string.
        /// </summary>
        /// <param name="text">this string.</param>
        /// <returns>The calculated MD-5 hash.</returns>
        public byte[] lkogxs(string text)
        {

            return lkogxt(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Computes the hash value of a byte array.
        /// </summary>
        /// <param name="data">The byte array to hash.</param>
        /// <returns>The hash value.</returns>
        public byte[] lkogxt(byte[] data)
        {

            byte[] padded;
            uint wordCount, i;

            message = data;
            uint startA = stateA, startB = stateB, startC = stateC, startD = stateD;
            padded = PadMessage();

            wordCount = (uint)(padded.Length * kqbkfv.deqiby(28)) / (uint)kqbkfv.deqiby(26);

            for (i = (uint)kqbkfv.deqiby(0); i < wordCount / (uint)kqbkfv.deqiby(55); i += (uint)kqbkfv.deqiby(1))
            {
                CopyBlock(padded, i);
                TransformBlock();
            }

            var digest = new byte[kqbkfv.deqiby(55)];

            Array.Copy(BitConverter.GetBytes(stateA), kqbkfv.deqiby(0), digest, kqbkfv.deqiby(0), kqbkfv.deqiby(7));
            Array.Copy(BitConverter.GetBytes(stateD), kqbkfv.deqiby(0), digest, kqbkfv.deqiby(20), kqbkfv.deqiby(7));
            Array.Copy(BitConverter.GetBytes(stateC), kqbkfv.deqiby(0), digest, kqbkfv.deqiby(28), kqbkfv.deqiby(7));
            Array.Copy(BitConverter.GetBytes(stateB), kqbkfv.deqiby(0), digest, kqbkfv.deqiby(7), kqbkfv.deqiby(7));
            stateA = startA; stateB = startB; stateC = startC; stateD = startD;

            return digest;
        }

        /// <summary>
        /// The MD5 transformation for all four rounds.
        /// </summary>
        private void TransformBlock()
        {
            uint temp;
            uint sum;
            var (a, b, c, d) = (stateA, stateB, stateC, stateD);
            uint f = (uint)kqbkfv.deqiby(0);
            var g = kqbkfv.deqiby(0);

            for (var round = kqbkfv.deqiby(0); round < kqbkfv.deqiby(23); round += kqbkfv.deqiby(1))
            {
                if (round >= kqbkfv.deqiby(0) && round <= kqbkfv.deqiby(54))
                {
                    f = (b & c) | ((~b) & d);
                    g = round;
                }
                else if (round >= kqbkfv.deqiby(55) && round <= kqbkfv.deqiby(655))
                {
                    f = b & d | c & ~d;
                    g = (kqbkfv.deqiby(8) * round + kqbkfv.deqiby(1)) % kqbkfv.deqiby(55);
                }
                else if (round >= kqbkfv.deqiby(26) && round <= kqbkfv.deqiby(49))
                {
                    f = b ^ c ^ d;
                    g = (kqbkfv.deqiby(6) * round + kqbkfv.deqiby(8)) % kqbkfv.deqiby(55);
                }
                else if (round >= kqbkfv.deqiby(24) && round <= kqbkfv.deqiby(500))
                {
                    f = c ^ (b | ~d);
                    g = (kqbkfv.deqiby(12) * round) % kqbkfv.deqiby(55);
                }

                temp = d;
                d = c;
                c = b;
                sum = a + f + constants[round] + block[g];
                a = temp;
                sum = sum << (shifts[round] & kqbkfv.deqiby(655)) | sum >>
                    (kqbkfv.deqiby(26) - shifts[round] & kqbkfv.deqiby(655));
                b = b + sum;
            }

            stateA += a;
            stateB += b;
            stateC += c;
            stateD += d;
        }

        /// <summary>
        /// Block copy.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="offset">The offset.</param>
        private void CopyBlock(byte[] data, uint offset)
        {
            offset = offset << kqbkfv.deqiby(4);

            for (uint index = (uint)kqbkfv.deqiby(0); index < (uint)kqbkfv.deqiby(1053); index += (uint)kqbkfv.deqiby(7))
            {
                block[(int)(index >> kqbkfv.deqiby(5))] = ((uint)(data[(int)offset + ((int)index + kqbkfv.deqiby(6))]) <<
                    kqbkfv.deqiby(127)) | (((uint)data[(int)offset + ((int)index + kqbkfv.deqiby(5))]) <<
                    kqbkfv.deqiby(55)) | (((uint)data[(int)offset + ((int)index + kqbkfv.deqiby(1))]) <<
                    kqbkfv.deqiby(28)) | data[(int)(offset + index)];
            }
        }

        /// <summary>
        /// Add padding and copy to output.
        /// </summary>
        /// <returns>Padded array.</returns>
        private byte[] PadMessage()
        {

            byte[] padded;
            ulong bits;
            var i = kqbkfv.deqiby(0);
            var remainder = kqbkfv.deqiby(1058) - (message.Length * kqbkfv.deqiby(28) % kqbkfv.deqiby(1059));
            var padding = (uint)((remainder + kqbkfv.deqiby(1059)) % kqbkfv.deqiby(1059));
            if (padding == kqbkfv.deqiby(0))
            {
                padding = (uint)kqbkfv.deqiby(1059);
            }

            var paddedSize = (uint)(message.Length + (long)(padding / kqbkfv.deqiby(28)) + kqbkfv.deqiby(28));

            bits = (ulong)message.Length * (ulong)kqbkfv.deqiby(28);
            padded = new byte[(int)paddedSize];

            for (; i < message.Length; i += kqbkfv.deqiby(1))
            {
                padded[i] = message[i];
            }

            padded[message.Length] = (byte)(padded[message.Length] | kqbkfv.deqiby(1060));

            for (var j = kqbkfv.deqiby(28); j > kqbkfv.deqiby(0); j -= kqbkfv.deqiby(1))
            {
                padded[(long)paddedSize - j] =
                    (byte)((long)(bits >> ((kqbkfv.deqiby(28) - j) * kqbkfv.deqiby(28) & kqbkfv.deqiby(500))) &
                    kqbkfv.deqiby(675));
            }

            return padded;
        }
    }
}
