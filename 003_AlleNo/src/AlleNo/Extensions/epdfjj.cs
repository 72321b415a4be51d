/*
 * jvbwny turns text into UTF-8 bytes and passes them to jvbwnz. jvbwnz runs PadMessage once, then
 * LoadBlock and TransformBlock for each block in turn, then writes the four state words into the
 * digest. The message field and the blockWords array carry data between these steps, so concurrent
 * calls on one instance would overwrite each other's data.
 */
using AlleNo.Extensions;
using System;
using System.Data;
using System.IO.Compression;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Computes a 128-bit digest by hand. Padding adds a marker byte and the bit length, then each
    /// block is mixed into four 32-bit state words. The state fields are restored after each call,
    /// so one instance can hash several messages.
    /// </summary>
    internal sealed class epdfjj
    {
        /// <summary>
        /// Per-step constants that TransformBlock adds, indexed by its step counter.
        /// </summary>
        private readonly uint[] roundConstants;

        /// <summary>
        /// Per-step rotation counts that TransformBlock reads.
        /// </summary>
        private readonly int[] shiftAmounts;

        /// <summary>
        /// stateA to stateD are the running state words. jvbwnz saves them before hashing and
        /// restores them afterwards, so whatever they hold before a call is the starting state for
        /// every message.
        /// </summary>
        private uint stateA;

        private uint stateB;

        private uint stateC;

        private uint stateD;

        /// <summary>
        /// Words of the block being processed. LoadBlock fills it, and TransformBlock reads it at
        /// the index num6 that each step computes.
        /// </summary>
        private readonly uint[] blockWords;

        /// <summary>
        /// Input of the current call. PadMessage reads it, and the field still refers to it after
        /// the call returns.
        /// </summary>
        private byte[] message;

        public byte[] jvbwny(string text)
        {
            return jvbwnz(Encoding.UTF8.GetBytes(text));
        }

        public byte[] jvbwnz(byte[] data)
        {
            message = data;
            uint startA = stateA, startB = stateB, startC = stateC, startD = stateD;
            byte[] array = PadMessage();
            // The block count comes from the padded length through the epdfne factors. Each block
            // is loaded and mixed before the next, so the result depends on block order.
            uint num = (uint)(array.Length * epdfne.vyicga(18)) / (uint)epdfne.vyicga(52);

            for (uint num2 = (uint)epdfne.vyicga(0); num2 < num / (uint)epdfne.vyicga(26); num2 += (uint)epdfne.vyicga(1))
            {
                LoadBlock(array, num2);
                TransformBlock();
            }

            // Each state word's bytes come from BitConverter and go to their own offset in the
            // digest, so the byte order follows the machine's endianness.
            byte[] digest = new byte[epdfne.vyicga(26)];
            Array.Copy(BitConverter.GetBytes(stateA), epdfne.vyicga(0), digest, epdfne.vyicga(0), epdfne.vyicga(7));
            Array.Copy(BitConverter.GetBytes(stateB), epdfne.vyicga(0), digest, epdfne.vyicga(7), epdfne.vyicga(7));
            Array.Copy(BitConverter.GetBytes(stateC), epdfne.vyicga(0), digest, epdfne.vyicga(18), epdfne.vyicga(7));
            Array.Copy(BitConverter.GetBytes(stateD), epdfne.vyicga(0), digest, epdfne.vyicga(22), epdfne.vyicga(7));
            stateA = startA; stateB = startB; stateC = startC; stateD = startD;
            return digest;
        }

        /// <summary>
        /// Works on local copies of the four state words. The range the counter falls in picks a
        /// mixing function and a block-word index. The function result, a round constant and the
        /// chosen word are added to the first copy, and the sum is rotated left. The copies are
        /// added back into the state only after the loop.
        /// </summary>
        private void TransformBlock()
        {
            uint num = stateA;
            uint num2 = stateB;
            uint num3 = stateC;
            uint num4 = stateD;
            uint num5 = (uint)epdfne.vyicga(0);
            int num6 = epdfne.vyicga(0);
            for (int i = epdfne.vyicga(0); i < epdfne.vyicga(15); i += epdfne.vyicga(1))
            {
                if (i >= epdfne.vyicga(0) && i <= epdfne.vyicga(25))
                {
                    num5 = ((num2 & num3) | (~num2 & num4));
                    num6 = i;
                }
                else if (i >= epdfne.vyicga(26) && i <= epdfne.vyicga(652))
                {
                    num5 = ((num2 & num4) | (num3 & ~num4));
                    num6 = (epdfne.vyicga(8) * i + epdfne.vyicga(1)) % epdfne.vyicga(26);
                }
                else if (i >= epdfne.vyicga(52) && i <= epdfne.vyicga(59))
                {
                    num5 = num2 ^ num3 ^ num4;
                    num6 = (epdfne.vyicga(6) * i + epdfne.vyicga(8)) % epdfne.vyicga(26);
                }
                else if (i >= epdfne.vyicga(54) && i <= epdfne.vyicga(495))
                {
                    num5 = num3 ^ (num2 | ~num4);
                    num6 = epdfne.vyicga(16) * i % epdfne.vyicga(26);
                }

                uint num7 = num4;
                uint num8 = num + num5 + roundConstants[i] + blockWords[num6];
                // Left rotation made by OR-ing a left shift with the matching right shift.
                num8 = num8 << (shiftAmounts[i] & epdfne.vyicga(652)) | num8 >> ((epdfne.vyicga(52) - shiftAmounts[i]) & epdfne.vyicga(652));
                // The old fourth copy becomes the new first, the others move down one place, and
                // the second gains the rotated sum.
                num4 = num3;
                num3 = num2;
                num2 += num8;
                num = num7;
            }

            stateA += num;
            stateB += num2;
            stateC += num3;
            stateD += num4;
        }

        /// <summary>
        /// Turns blockIndex into a byte offset. Each group of bytes is combined by shifts into one
        /// word, stored at the slot num shifted right, so byte groups in sequence fill words in
        /// sequence.
        /// </summary>
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            blockIndex = blockIndex << epdfne.vyicga(4);
            for (uint num = (uint)epdfne.vyicga(0); num < (uint)epdfne.vyicga(12); num += (uint)epdfne.vyicga(7))
            {
                blockWords[(int)(num >> epdfne.vyicga(5))] = (((uint)data[(int)(uint)((int)blockIndex + ((int)num + epdfne.vyicga(6)))] << epdfne.vyicga(33)) | ((uint)data[(int)(uint)((int)blockIndex + ((int)num + epdfne.vyicga(5)))] << epdfne.vyicga(26)) | ((uint)data[(int)(uint)((int)blockIndex + ((int)num + epdfne.vyicga(1)))] << epdfne.vyicga(18)) | data[(int)(blockIndex + num)]);
            }
        }

        /// <summary>
        /// Copies the message into a longer array, puts a marker byte straight after the data, and
        /// writes the length value into the last bytes. The padding count makes the total fill
        /// whole blocks, and a computed padding of zero becomes vyicga(1055), so the marker always
        /// has room.
        /// </summary>
        private byte[] PadMessage()
        {
            int num = epdfne.vyicga(1054) - message.Length * epdfne.vyicga(18) % epdfne.vyicga(1055);
            uint num2 = (uint)((num + epdfne.vyicga(1055)) % epdfne.vyicga(1055));
            if (num2 == 0)
            {
                num2 = (uint)epdfne.vyicga(1055);
            }

            uint num3 = (uint)(message.Length + (long)(num2 / (uint)epdfne.vyicga(18)) + epdfne.vyicga(18));
            byte[] array = new byte[(int)num3];
            ulong num4 = (ulong)message.Length * (ulong)epdfne.vyicga(18);

            for (int i = epdfne.vyicga(0); i < message.Length; i += epdfne.vyicga(1))
            {
                array[i] = message[i];
            }

            // The marker is OR-ed into the first byte after the data, which the new array already
            // holds as zero.
            ref byte reference = ref array[message.Length];
            reference = (byte)(reference | epdfne.vyicga(1056));

            // Writes the length value one byte per pass, taking successive shifts of num4, into
            // the tail of the array.
            for (int j = epdfne.vyicga(18); j > epdfne.vyicga(0); j -= epdfne.vyicga(1))
            {
                array[(long)num3 - j] = (byte)((long)(num4 >> ((epdfne.vyicga(18) - j) * epdfne.vyicga(18) & epdfne.vyicga(495))) & epdfne.vyicga(672));
            }

            return array;
        }
    }
}
