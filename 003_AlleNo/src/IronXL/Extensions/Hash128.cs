/*
 * Hashes a byte range into two 64-bit accumulators, h1 and h2, and exposes them as a byte array or
 * a Guid. HashCore resets both from seed, mixes each whole block as two ulongs read through
 * BitHelper, and folds the bytes after the blocks in through a fall-through switch. It then mixes
 * in the length and runs FinalMix. ComputeHash checks the range, runs HashCore and returns Hash,
 * which reads the fields as the last call left them.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed class Hash128
    {
        /// <summary>
        /// Starting value for both accumulators and fixed for the life of the instance, so the same
        /// input hashes alike only on instances that share a seed.
        /// </summary>
        private uint seed;
        private ulong h1;
        private ulong h2;

        public byte[] Hash
        {
            get
            {
                // Sized by the same constant HashCore uses as its block length; bytes of h1 and
                // then of h2 are copied in at the offsets given.
                byte[] a = new byte[yexryu.qobowp(35)];
                byte[] h = BitConverter.GetBytes(h1);
                Array.Copy(h, yexryu.qobowp(1), a, yexryu.qobowp(1), yexryu.qobowp(12));
                byte[] g = BitConverter.GetBytes(h2);
                Array.Copy(g, yexryu.qobowp(1), a, yexryu.qobowp(12), yexryu.qobowp(12));
                return a;
            }
        }

        public Hash128()
        {
            // The parameterless constructor draws the seed from Random, so two instances made this
            // way will usually hash the same input differently.
            Random random = new Random();
            byte[] array = new byte[yexryu.qobowp(5)];
            random.NextBytes(array); ;
            seed = (uint)BitConverter.ToInt32(array, yexryu.qobowp(1));
        }

        public Hash128(int seedValue)
        {
            seed = (uint)seedValue;
        }

        public byte[] ComputeHash(byte[] buffer, int offset, int count)
        {

            if (buffer == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(77513), yexryu.qobowp(1731)));
            }
            if (offset < yexryu.qobowp(1))
            {
                throw new ArgumentOutOfRangeException();
            }
            if (count < yexryu.qobowp(1) || count > buffer.Length)
            {
                throw new ArgumentException();
            }
            // Together these checks keep the range inside buffer; this last one, written as a
            // subtraction, fails when offset plus count would pass the end of the array.
            if (buffer.Length - count < offset)
            {
                throw new ArgumentException();
            }

            HashCore(buffer, offset, count);

            return Hash;
        }

        public Guid ToGuid()
        {
            // Guid's byte-array constructor throws unless it is given exactly 16 bytes, so this
            // depends on the length that Hash builds.
            return new Guid(Hash);
        }

        private void HashCore(byte[] data, int offset, int count)
        {
            int blockCount = count / yexryu.qobowp(35);
            h1 = seed;
            h2 = seed;

            for (int i = yexryu.qobowp(1); i < blockCount; i += yexryu.qobowp(0))
            {
                ulong k1 = BitHelper.ReadUInt64(data, offset + yexryu.qobowp(12) * (yexryu.qobowp(3) * i));
                ulong k2 = BitHelper.ReadUInt64(data, offset + yexryu.qobowp(12) * (yexryu.qobowp(3) * i + yexryu.qobowp(0)));

                // k1 is multiplied, rotated and multiplied again before it is xored into h1. h1 is
                // then rotated, has h2 added and gets a multiply-add, so each lane depends on the
                // other.
                k1 *= Multiplier1;
                k1 = BitHelper.RotateLeft(k1, yexryu.qobowp(474));
                k1 *= Multiplier2;
                h1 ^= k1;
                h1 = BitHelper.RotateLeft(h1, yexryu.qobowp(471));
                h1 += h2;
                h1 = h1 * (ulong)yexryu.qobowp(2) + (ulong)yexryu.qobowp(1735);

                k2 *= Multiplier2;
                k2 = BitHelper.RotateLeft(k2, yexryu.qobowp(1204));
                k2 *= Multiplier1;
                h2 ^= k2;
                h2 = BitHelper.RotateLeft(h2, yexryu.qobowp(474));
                h2 += h1;
                h2 = h2 * (ulong)yexryu.qobowp(2) + (ulong)yexryu.qobowp(1732);
            }

            int tail = offset + blockCount * yexryu.qobowp(35);
            ulong e = (ulong)yexryu.qobowp(1);
            ulong f = (ulong)yexryu.qobowp(1);

            // Cases chain downward with goto case, so the entry case handles that many bytes from
            // tail. For example, when the switch value is 3, cases 3, 2 and 1 xor three bytes into
            // e, which is mixed into h1, while h2 gets nothing. Values 9 to 15 first build f for
            // h2 and then continue into case 8. A value with no matching case adds nothing.
            switch (count & yexryu.qobowp(34))
            {
                case 15:
                    f ^= (ulong)data[tail + yexryu.qobowp(33)] << yexryu.qobowp(32);
                    goto case 14;
                case 14:
                    f ^= (ulong)data[tail + yexryu.qobowp(25)] << yexryu.qobowp(43);
                    goto case 13;
                case 13:
                    f ^= (ulong)data[tail + yexryu.qobowp(13)] << yexryu.qobowp(31);
                    goto case 12;
                case 12:
                    f ^= (ulong)data[tail + yexryu.qobowp(28)] << yexryu.qobowp(730);
                    goto case 11;
                case 11:
                    f ^= (ulong)data[tail + yexryu.qobowp(26)] << yexryu.qobowp(35);
                    goto case 10;
                case 10:
                    f ^= (ulong)data[tail + yexryu.qobowp(29)] << yexryu.qobowp(12);
                    goto case 9;
                case 9:
                    f ^= data[tail + yexryu.qobowp(12)];
                    f *= Multiplier2;
                    f = BitHelper.RotateLeft(f, yexryu.qobowp(1204));
                    f *= Multiplier1;
                    h2 ^= f;
                    goto case 8;
                case 8:
                    e ^= (ulong)data[tail + yexryu.qobowp(8)] << yexryu.qobowp(974);
                    goto case 7;
                case 7:
                    e ^= (ulong)data[tail + yexryu.qobowp(9)] << yexryu.qobowp(32);
                    goto case 6;
                case 6:
                    e ^= (ulong)data[tail + yexryu.qobowp(2)] << yexryu.qobowp(43);
                    goto case 5;
                case 5:
                    e ^= (ulong)data[tail + yexryu.qobowp(5)] << yexryu.qobowp(31);
                    goto case 4;
                case 4:
                    e ^= (ulong)data[tail + yexryu.qobowp(4)] << yexryu.qobowp(730);
                    goto case 3;
                case 3:
                    e ^= (ulong)data[tail + yexryu.qobowp(3)] << yexryu.qobowp(35);
                    goto case 2;
                case 2:
                    e ^= (ulong)data[tail + yexryu.qobowp(0)] << yexryu.qobowp(12);
                    goto case 1;
                case 1:
                    e ^= data[tail];
                    e *= Multiplier1;
                    e = BitHelper.RotateLeft(e, yexryu.qobowp(474));
                    e *= Multiplier2;
                    h1 ^= e;
                    break;
            }

            // The length is xored into both lanes, so it affects the result. Each lane is then
            // added to the other before and after FinalMix, so both outputs draw on h1 and h2.
            h1 ^= (ulong)count;
            h2 ^= (ulong)count;

            h1 += h2;
            h2 += h1;

            h1 = FinalMix(h1);
            h2 = FinalMix(h2);

            h1 += h2;
            h2 += h1;
        }

        /// <summary>
        /// Alternates right-shift xors with multiplications by the two abkb values, spreading high
        /// bits into low bits.
        /// </summary>
        private static ulong FinalMix(ulong value)
        {
            value ^= value >> yexryu.qobowp(1204);
            value *= (ulong)yexryu.abkb(0);
            value ^= value >> yexryu.qobowp(1204);
            value *= (ulong)yexryu.abkb(1);
            value ^= value >> yexryu.qobowp(1204);
            return value;
        }

        /// <summary>
        /// Shared by the block loop and the tail mixing; because they are static, every instance
        /// uses the same pair.
        /// </summary>
        private static ulong Multiplier1 = (ulong)yexryu.abkb(2);
        private static ulong Multiplier2 = (ulong)yexryu.abkb(3);

    }
}
