/*
 * Computes a seeded 128-bit style hash of a byte range as two 64-bit lanes, exposed as a byte
 * array or a Guid. ComputeHash checks the range and hands it to HashCore. HashCore resets both
 * lanes from the seed, mixes whole blocks of two words each, folds the leftover bytes in, then
 * finalizes. The lanes are instance state, so Hash and ToGuid return whatever the most recent
 * ComputeHash on this instance produced.
 */
using System;

namespace AlleNo.Extensions
{
    sealed class MurmurHash128
    {
        /// <summary>
        /// Starting value for both lanes on every hash, so equal input and equal seed give equal
        /// output.
        /// </summary>
        private uint seed;
        /// <summary>
        /// The two lanes hold the last result between ComputeHash and a later read of Hash; before
        /// any hash they are zero.
        /// </summary>
        private ulong h1;
        private ulong h2;

        /// <summary>
        /// The two multipliers are applied in opposite order for the first and second word of each
        /// block.
        /// </summary>
        private static ulong C1 = (ulong)qqytdz.bvtfwi(2);
        private static ulong C2 = (ulong)qqytdz.bvtfwi(3);

        /// <summary>
        /// The seed comes from System.Random, so two instances built this way will usually hash the
        /// same input differently.
        /// </summary>
        public MurmurHash128()
        {
            Random random = new Random();
            byte[] seedBytes = new byte[qqytdz.bvtfwh(7)];
            random.NextBytes(seedBytes);
            seed = (uint)BitConverter.ToInt32(seedBytes, qqytdz.bvtfwh(1));
        }

        public MurmurHash128(int seed)
        {
            this.seed = (uint)seed;
        }

        public byte[] ComputeHash(byte[] input, int offset, int count)
        {
            if (input == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(98076), qqytdz.bvtfwh(1901)));
            }
            if (offset < qqytdz.bvtfwh(1))
            {
                throw new ArgumentOutOfRangeException();
            }
            if (count < qqytdz.bvtfwh(1) || count > input.Length)
            {
                throw new ArgumentException();
            }
            // Rejects a range that runs past the end of the array, so HashCore can index without
            // bounds checks of its own.
            if (input.Length - count < offset)
            {
                throw new ArgumentException();
            }

            HashCore(input, offset, count);
            return Hash;
        }

        /// <summary>
        /// Builds a new array on each read, with h1's bytes followed by h2's bytes in
        /// BitConverter's platform byte order.
        /// </summary>
        public byte[] Hash
        {
            get
            {
                byte[] result = new byte[qqytdz.bvtfwh(30)];
                Array.Copy(BitConverter.GetBytes(h1), qqytdz.bvtfwh(1), result, qqytdz.bvtfwh(1), qqytdz.bvtfwh(9));
                Array.Copy(BitConverter.GetBytes(h2), qqytdz.bvtfwh(1), result, qqytdz.bvtfwh(9), qqytdz.bvtfwh(9));
                return result;
            }
        }

        public Guid ToGuid()
        {
            return new Guid(Hash);
        }

        /// <summary>
        /// The lanes are overwritten here, so no earlier call affects the result.
        /// </summary>
        private void HashCore(byte[] data, int offset, int length)
        {
            ulong k1 = 0;
            ulong k2 = 0;

            int blockCount = length / qqytdz.bvtfwh(30);

            h1 = seed;
            h2 = seed;

            // Each iteration reads a pair of words and mixes one into each lane, and each lane
            // also absorbs the other.
            for (int i = qqytdz.bvtfwh(1); i < blockCount; i += qqytdz.bvtfwh(0))
            {
                ulong first = HashBits.ReadUInt64(data, offset + qqytdz.bvtfwh(9) * (qqytdz.bvtfwh(5) * i));
                ulong second = HashBits.ReadUInt64(data, offset + qqytdz.bvtfwh(9) * (qqytdz.bvtfwh(5) * i + qqytdz.bvtfwh(0)));

                first *= C1;
                first = HashBits.RotateLeft(first, qqytdz.bvtfwh(846));
                first *= C2;
                h1 ^= first;

                h1 = HashBits.RotateLeft(h1, qqytdz.bvtfwh(418));
                h1 += h2;
                h1 = h1 * (ulong)qqytdz.bvtfwh(4) + (ulong)qqytdz.bvtfwh(1902);

                second *= C2;
                second = HashBits.RotateLeft(second, qqytdz.bvtfwh(1255));
                second *= C1;
                h2 ^= second;

                h2 = HashBits.RotateLeft(h2, qqytdz.bvtfwh(846));
                h2 += h1;
                h2 = h2 * (ulong)qqytdz.bvtfwh(4) + (ulong)qqytdz.bvtfwh(1903);
            }

            // tail points at the first byte after the last whole block, and remainder is the count
            // of leftover bytes.
            int tail = offset + blockCount * qqytdz.bvtfwh(30);
            int remainder = length & qqytdz.bvtfwh(26);
            // The cases fall through on purpose, so a remainder of n folds in every leftover byte
            // from index n-1 down to 0. Bytes past the first word go into k2 and h2, and the rest
            // go into k1 and h1.
            switch (remainder)
            {
                case 15:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(29)] << qqytdz.bvtfwh(27);
                    goto case 14;
                case 14:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(17)] << qqytdz.bvtfwh(38);
                    goto case 13;
                case 13:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(28)] << qqytdz.bvtfwh(24);
                    goto case 12;
                case 12:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(21)] << qqytdz.bvtfwh(383);
                    goto case 11;
                case 11:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(18)] << qqytdz.bvtfwh(30);
                    goto case 10;
                case 10:
                    k2 ^= (ulong)data[tail + qqytdz.bvtfwh(22)] << qqytdz.bvtfwh(9);
                    goto case 9;
                case 9:
                    k2 ^= data[tail + qqytdz.bvtfwh(9)];
                    k2 *= C2;
                    k2 = HashBits.RotateLeft(k2, qqytdz.bvtfwh(1255));
                    k2 *= C1;
                    h2 ^= k2;
                    goto case 8;
                case 8:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(16)] << qqytdz.bvtfwh(368);
                    goto case 7;
                case 7:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(8)] << qqytdz.bvtfwh(27);
                    goto case 6;
                case 6:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(4)] << qqytdz.bvtfwh(38);
                    goto case 5;
                case 5:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(7)] << qqytdz.bvtfwh(24);
                    goto case 4;
                case 4:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(6)] << qqytdz.bvtfwh(383);
                    goto case 3;
                case 3:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(5)] << qqytdz.bvtfwh(30);
                    goto case 2;
                case 2:
                    k1 ^= (ulong)data[tail + qqytdz.bvtfwh(0)] << qqytdz.bvtfwh(9);
                    goto case 1;
                case 1:
                    k1 ^= data[tail];
                    k1 *= C1;
                    k1 = HashBits.RotateLeft(k1, qqytdz.bvtfwh(846));
                    k1 *= C2;
                    h1 ^= k1;
                    break;
                case 0:
                    break;
                // Remainder is a masked value, so reaching this branch means it fell outside the
                // cases 0 to 15.
                default:
                    throw new InvalidOperationException();
            }

            // Mixing in the length keeps inputs that differ only by trailing bytes that fold to
            // the same words from colliding.
            h1 ^= (ulong)length;
            h2 ^= (ulong)length;

            h1 += h2;
            h2 += h1;

            h1 = FinalMix(h1);
            h2 = FinalMix(h2);

            h1 += h2;
            h2 += h1;
        }

        /// <summary>
        /// Alternating xor-shifts and multiplies spread each input bit across the whole word.
        /// </summary>
        private static ulong FinalMix(ulong k)
        {
            k ^= k >> qqytdz.bvtfwh(1255);
            k *= (ulong)qqytdz.bvtfwi(0);
            k ^= k >> qqytdz.bvtfwh(1255);
            k *= (ulong)qqytdz.bvtfwi(1);
            k ^= k >> qqytdz.bvtfwh(1255);
            return k;
        }
    }

    static class HashBits
    {

        public static ulong RotateLeft(ulong value, int count)
        {
            // The count is masked on both shifts, so neither shift amount goes out of range and
            // the bits pushed out on the left come back in on the right.
            return (value << (count & qqytdz.bvtfwh(369))) | (value >> (qqytdz.bvtfwh(19) - count & qqytdz.bvtfwh(369)));
        }

        public static ulong ReadUInt64(byte[] buffer, int index)
        {
            // BitConverter uses the machine's byte order, so results can differ between little-
            // and big-endian platforms.
            return BitConverter.ToUInt64(buffer, index);
        }
    }
}
