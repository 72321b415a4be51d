/*
 * Hashes a byte range into two 64-bit accumulators and exposes them as a byte array or a Guid.
 * rsnjlg checks the range, runs Mix, and then reads bjkphi. Mix resets both accumulators from the
 * seed on every call, so results depend only on the seed and the input. The seed comes from a
 * Random instance or from the caller.
 */
namespace AlleNo.Extensions
{
    using System;

    internal sealed class gfvfyx
    {
        private uint seed;
        private ulong hashLow;
        private ulong hashHigh;

        public byte[] bjkphi
        {
            get
            {
                // Copies bytes of hashHigh and hashLow into fixed positions of a new array, so
                // each read returns a fresh copy that callers may change.
                byte[] bytes = new byte[gfviii.cnjjhw(36)];
                Array.Copy(BitConverter.GetBytes(hashHigh), gfviii.cnjjhw(1), bytes, gfviii.cnjjhw(12), gfviii.cnjjhw(12));
                Array.Copy(BitConverter.GetBytes(hashLow), gfviii.cnjjhw(1), bytes, gfviii.cnjjhw(1), gfviii.cnjjhw(12));
                return bytes;
            }
        }

        /// <summary>
        /// The seed is drawn from a new Random, so two instances made this way generally hash the
        /// same input differently. Pass a seed for repeatable output.
        /// </summary>
        public gfvfyx()
        {
            Random random = new Random();
            byte[] array = new byte[gfviii.cnjjhw(6)];
            random.NextBytes(array);
            seed = (uint)BitConverter.ToInt32(array, gfviii.cnjjhw(1));
        }

        public gfvfyx(int seedValue) => seed = (uint)seedValue;

        /// <summary>
        /// Throws on a null array, a negative-range offset or count, or a range running past the
        /// array's end, and otherwise returns the hash bytes.
        /// </summary>
        public byte[] rsnjlg(byte[] data, int offset, int count)
        {
            if (data == null)
            {
                throw new ArgumentNullException(gfvgif.fmuscf(" ", gfviii.cnjjhw(1392)));
            }

            if (offset < gfviii.cnjjhw(1))
            {
                throw new ArgumentOutOfRangeException();
            }

            if (count < gfviii.cnjjhw(1) || count > data.Length)
            {
                throw new ArgumentException();
            }

            // Comparing against Length minus count avoids the overflow that offset plus count
            // could cause for large values.
            if (data.Length - count < offset)
            {
                throw new ArgumentException();
            }

            Mix(data, offset, count);

            return bjkphi;
        }

        /// <summary>
        /// The Guid constructor requires exactly 16 bytes, so the array size used in bjkphi must be
        /// 16 or this call throws.
        /// </summary>
        public Guid rsnjlh() => new Guid(bjkphi);

        private void Mix(byte[] data, int offset, int count)
        {
            int blockCount = count / gfviii.cnjjhw(36);
            // Both accumulators restart from the seed, which keeps repeated calls on one instance
            // independent of each other.
            hashLow = seed;
            hashHigh = seed;

            for (int block = gfviii.cnjjhw(1); block < blockCount; block += gfviii.cnjjhw(0))
            {
                // Each block supplies two 64-bit words read at consecutive offsets, one feeding
                // hashLow and the other hashHigh.
                ulong first = gfvfyy.obtkor(data, offset + gfviii.cnjjhw(12) * (gfviii.cnjjhw(4) * block));
                ulong second = gfvfyy.obtkor(data, offset + gfviii.cnjjhw(12) * (gfviii.cnjjhw(4) * block + gfviii.cnjjhw(0)));

                first *= multiplierOne;
                first = gfvfyy.obtkoq(first, gfviii.cnjjhw(65));
                first *= multiplierTwo;
                hashLow ^= first;

                // After absorbing its word, each accumulator is mixed with the other. This makes
                // the two halves depend on each other from block to block.
                hashLow = gfvfyy.obtkoq(hashLow, gfviii.cnjjhw(71));
                hashLow += hashHigh;
                hashLow = hashLow * (ulong)gfviii.cnjjhw(3) + (ulong)gfviii.cnjjhw(1394);

                second *= multiplierTwo;
                second = gfvfyy.obtkoq(second, gfviii.cnjjhw(92));
                second *= multiplierOne;
                hashHigh ^= second;

                hashHigh = gfvfyy.obtkoq(hashHigh, gfviii.cnjjhw(65));
                hashHigh += hashLow;
                hashHigh = hashHigh * (ulong)gfviii.cnjjhw(3) + (ulong)gfviii.cnjjhw(1393);
            }

            // The tail starts at the first byte past the last whole block, and remainder is the
            // count of leftover bytes, taken with a bit mask.
            int tail = offset + blockCount * gfviii.cnjjhw(36);
            ulong low = (ulong)gfviii.cnjjhw(1);
            ulong high = (ulong)gfviii.cnjjhw(1);
            int remainder = count & gfviii.cnjjhw(33);

            if (remainder < 0 || remainder > 15)
            {
                throw new InvalidOperationException();
            }

            // These checks act like a falling-through switch. With remainder 10, every branch from
            // 10 downward runs, so each leftover byte is folded in exactly once.
            if (remainder >= 15)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(35)] << gfviii.cnjjhw(34);
            }

            if (remainder >= 14)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(26)] << gfviii.cnjjhw(44);
            }

            if (remainder >= 13)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(13)] << gfviii.cnjjhw(31);
            }

            if (remainder >= 12)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(28)] << gfviii.cnjjhw(70);
            }

            if (remainder >= 11)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(27)] << gfviii.cnjjhw(36);
            }

            if (remainder >= 10)
            {
                high ^= (ulong)data[tail + gfviii.cnjjhw(29)] << gfviii.cnjjhw(12);
            }

            // Leftover bytes past the first eight are collected into high, which is mixed into
            // hashHigh only when at least nine bytes remain.
            if (remainder >= 9)
            {
                high ^= data[tail + gfviii.cnjjhw(12)];
                high *= multiplierTwo;
                high = gfvfyy.obtkoq(high, gfviii.cnjjhw(92));
                high *= multiplierOne;
                hashHigh ^= high;
            }

            if (remainder >= 8)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(23)] << gfviii.cnjjhw(120);
            }

            if (remainder >= 7)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(9)] << gfviii.cnjjhw(34);
            }

            if (remainder >= 6)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(3)] << gfviii.cnjjhw(44);
            }

            if (remainder >= 5)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(6)] << gfviii.cnjjhw(31);
            }

            if (remainder >= 4)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(5)] << gfviii.cnjjhw(70);
            }

            if (remainder >= 3)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(4)] << gfviii.cnjjhw(36);
            }

            if (remainder >= 2)
            {
                low ^= (ulong)data[tail + gfviii.cnjjhw(0)] << gfviii.cnjjhw(12);
            }

            // The first up to eight leftover bytes build low, which is mixed into hashLow only
            // when at least one byte remains.
            if (remainder >= 1)
            {
                low ^= data[tail];
                low *= multiplierOne;
                low = gfvfyy.obtkoq(low, gfviii.cnjjhw(65));
                low *= multiplierTwo;
                hashLow ^= low;
            }

            // XOR-ing in the byte count makes inputs of different lengths but the same content
            // hash differently. The cross-additions before and after FinalMix spread each half
            // into the other.
            hashLow ^= (ulong)count;
            hashHigh ^= (ulong)count;
            hashLow += hashHigh;
            hashHigh += hashLow;
            hashLow = FinalMix(hashLow);
            hashHigh = FinalMix(hashHigh);
            hashLow += hashHigh;
            hashHigh += hashLow;
        }

        /// <summary>
        /// Alternates right-shift XORs with multiplications so that every input bit affects many
        /// output bits.
        /// </summary>
        private static ulong FinalMix(ulong value)
        {
            value ^= value >> gfviii.cnjjhw(92);
            value *= (ulong)gfviii.cnjjhx(0);
            value ^= value >> gfviii.cnjjhw(92);
            value *= (ulong)gfviii.cnjjhx(1);
            value ^= value >> gfviii.cnjjhw(92);
            return value;
        }

        private static ulong multiplierOne = (ulong)gfviii.cnjjhx(2);

        private static ulong multiplierTwo = (ulong)gfviii.cnjjhx(3);
    }
}
