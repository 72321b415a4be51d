/*
 * Looks up restriction providers by type and caches them, and computes a seeded 128-bit hash of a
 * byte range. GetRestriction checks the static caches, creates and caches a provider on a miss,
 * and asks it for a Restriction. SeededHash128 runs 16-byte blocks and then the leftover tail
 * bytes through two 64-bit lanes. It then mixes in the length and cross-adds the lanes, leaning on
 * HashBits for rotation and little reads.
 */
using System;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class LicenseRestrictionProviderCache
    {
        /// <summary>
        /// Maps each requested type to its provider. A null value is stored on purpose, so a type
        /// that got no provider is not looked up again.
        /// </summary>
        private static Dictionary<Type, object> providersByType;
        /// <summary>
        /// Keyed by the provider's runtime type, not the requested type. GetProviderInstance
        /// therefore reuses an instance only when an earlier provider's own type equals the type
        /// now requested.
        /// </summary>
        private static Dictionary<Type, LicenseRestrictionProvider> providerInstances;

        private static LicenseRestrictionProvider GetCachedProvider(Type providerType)
        {
            object provider;
            if (providersByType != null && providersByType.TryGetValue(providerType, out provider))
            {
                return (LicenseRestrictionProvider)provider;
            }
            return null;
        }

        /// <summary>
        /// Separates "cached as null" from "never seen", which GetCachedProvider alone cannot do,
        /// since both return null.
        /// </summary>
        private static bool IsCached(Type providerType)
        {
            if (providersByType != null)
            {
                return providersByType.ContainsKey(providerType);
            }
            return false;
        }

        private static LicenseRestrictionProvider GetProviderInstance(Type providerType)
        {
            LicenseRestrictionProvider provider;
            if (providerInstances != null && providerInstances.TryGetValue(providerType, out provider))
            {
                return provider;
            }
            return null;
        }

        private static void CacheProvider(Type providerType, LicenseRestrictionProvider provider)
        {
            if (providersByType == null)
            {
                providersByType = new Dictionary<Type, object>();
            }
            // Stored before the null check, so a failed lookup is remembered as well.
            providersByType[providerType] = provider;
            if (provider == null)
            {
                return;
            }
            if (providerInstances == null)
            {
                providerInstances = new Dictionary<Type, LicenseRestrictionProvider>();
            }
            providerInstances[provider.GetType()] = provider;
        }

        /// <summary>
        /// Returns null when no provider could be found or created for providerType.
        /// </summary>
        public static Restriction GetRestriction(string productCode, ILicenseContext context, Type providerType, object optionalData)
        {
            LicenseRestrictionProvider provider = GetCachedProvider(providerType);
            // A cached null makes this false, so a type that already failed skips the lookup below
            // and the method returns null.
            if (provider == null && !IsCached(providerType))
            {
                // If this result is null, provider stays null and is cached that way at the
                // CacheProvider call below.
                LicenseRestrictionProviderAttribute attribute = (LicenseRestrictionProviderAttribute)maffpo.kxbqrx(providerType, typeof(LicenseRestrictionProviderAttribute), false);
                if (attribute != null)
                {
                    provider = GetProviderInstance(providerType);
                    if (provider == null)
                    {
                        provider = (LicenseRestrictionProvider)maffpo.kxbqrv(providerType);
                    }
                }
                // Runs for hits and misses alike, so each providerType goes through the lookup
                // above at most once.
                CacheProvider(providerType, provider);
            }

            Restriction result = null;
            if (provider != null)
            {
                result = provider.GetLicenseRestriction(productCode, providerType, optionalData);
            }
            return result;
        }
    }

    internal sealed class SeededHash128
    {
        private uint seed;
        private ulong hashLow;
        private ulong hashHigh;

        /// <summary>
        /// Bytes 0-7 hold hashLow and bytes 8-15 hold hashHigh, each in BitConverter byte order.
        /// The array is new on each read.
        /// </summary>
        public byte[] Hash
        {
            get
            {
                byte[] array = new byte[16];
                Array.Copy(BitConverter.GetBytes(hashHigh), 0, array, 8, 8);
                Array.Copy(BitConverter.GetBytes(hashLow), 0, array, 0, 8);
                return array;
            }
        }

        public SeededHash128(int initialSeed)
        {
            seed = (uint)initialSeed;
        }

        /// <summary>
        /// Draws a seed from Random, so two instances made this way usually give different hashes
        /// for the same input.
        /// </summary>
        public SeededHash128()
        {
            Random random = new Random();
            byte[] array = new byte[4];
            random.NextBytes(array);
            seed = (uint)BitConverter.ToInt32(array, 0);
        }

        public byte[] ComputeHash(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(81412), maflmq.lhgaqa(1852)));
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            // These checks together require offset + count <= buffer.Length. For example, with
            // length 10 and count 4, an offset of 7 fails because 10 - 4 = 6 < 7.
            if (count < 0 || count > buffer.Length)
            {
                throw new ArgumentException();
            }
            if (buffer.Length - count < offset)
            {
                throw new ArgumentException();
            }
            HashCore(buffer, offset, count);
            // HashCore resets both lanes from seed, so each call hashes only its own range and
            // carries nothing over from earlier calls.
            return Hash;
        }

        public Guid ToGuid()
        {
            return new Guid(Hash);
        }

        /// <summary>
        /// For a length of 37, blockCount is 2 and the blocks cover bytes 0-31. The tail starts at
        /// offset + 32 with tailLength 37 &amp; 15 = 5, so only the low-lane tail branch runs.
        /// </summary>
        private void HashCore(byte[] data, int offset, int length)
        {
            int blockCount = length / 16;
            hashLow = seed;
            hashHigh = seed;

            for (int block = 0; block < blockCount; block++)
            {
                // Each block feeds its first 8 bytes to the low lane and its next 8 bytes to the
                // high lane.
                ulong low = HashBits.ReadUInt64(data, offset + 8 * (2 * block));
                ulong high = HashBits.ReadUInt64(data, offset + 8 * (2 * block + 1));

                low *= multiplierA;
                low = HashBits.RotateLeft(low, maflmq.lhgaqa(310));
                low *= multiplierB;
                hashLow ^= low;
                hashLow = HashBits.RotateLeft(hashLow, maflmq.lhgaqa(316));
                // Adding the other lane couples the two halves, so the lanes must be updated in
                // this order: low, then high.
                hashLow += hashHigh;
                hashLow = hashLow * 5UL + (ulong)maflmq.lhgaqa(1854);

                high *= multiplierB;
                high = HashBits.RotateLeft(high, maflmq.lhgaqa(301));
                high *= multiplierA;
                hashHigh ^= high;
                hashHigh = HashBits.RotateLeft(hashHigh, maflmq.lhgaqa(310));
                hashHigh += hashLow;
                hashHigh = hashHigh * 5UL + (ulong)maflmq.lhgaqa(1853);
            }

            int tail = offset + blockCount * 16;
            int tailLength = length & 15;
            ulong tailLow = 0UL;
            ulong tailHigh = 0UL;

            // Tail bytes 8 to 14 belong to the high lane, so this branch runs only when more than
            // 8 bytes are left over.
            if (tailLength > 8)
            {
                // The chained ifs work as a fall-through: a tail of n bytes XORs in every byte
                // from index n-1 down to 8, each shifted by 8 bits per position.
                if (tailLength >= 15)
                {
                    tailHigh ^= (ulong)data[tail + 14] << 48;
                }
                if (tailLength >= 14)
                {
                    tailHigh ^= (ulong)data[tail + 13] << 40;
                }
                if (tailLength >= 13)
                {
                    tailHigh ^= (ulong)data[tail + 12] << 32;
                }
                if (tailLength >= 12)
                {
                    tailHigh ^= (ulong)data[tail + 11] << 24;
                }
                if (tailLength >= 11)
                {
                    tailHigh ^= (ulong)data[tail + 10] << 16;
                }
                if (tailLength >= 10)
                {
                    tailHigh ^= (ulong)data[tail + 9] << 8;
                }
                tailHigh ^= data[tail + 8];
                tailHigh *= multiplierB;
                tailHigh = HashBits.RotateLeft(tailHigh, maflmq.lhgaqa(301));
                tailHigh *= multiplierA;
                hashHigh ^= tailHigh;
            }

            // Tail bytes 0 to 7 go to the low lane by the same fall-through pattern. Byte 0 is
            // always included once any tail exists.
            if (tailLength > 0)
            {
                if (tailLength >= 8)
                {
                    tailLow ^= (ulong)data[tail + 7] << 56;
                }
                if (tailLength >= 7)
                {
                    tailLow ^= (ulong)data[tail + 6] << 48;
                }
                if (tailLength >= 6)
                {
                    tailLow ^= (ulong)data[tail + 5] << 40;
                }
                if (tailLength >= 5)
                {
                    tailLow ^= (ulong)data[tail + 4] << 32;
                }
                if (tailLength >= 4)
                {
                    tailLow ^= (ulong)data[tail + 3] << 24;
                }
                if (tailLength >= 3)
                {
                    tailLow ^= (ulong)data[tail + 2] << 16;
                }
                if (tailLength >= 2)
                {
                    tailLow ^= (ulong)data[tail + 1] << 8;
                }
                tailLow ^= data[tail];
                tailLow *= multiplierA;
                tailLow = HashBits.RotateLeft(tailLow, maflmq.lhgaqa(310));
                tailLow *= multiplierB;
                hashLow ^= tailLow;
            }

            // Mixing in the length makes inputs that differ only in trailing zero bytes hash
            // differently.
            hashLow ^= (ulong)length;
            hashHigh ^= (ulong)length;
            hashLow += hashHigh;
            hashHigh += hashLow;
            hashLow = FinalMix(hashLow);
            hashHigh = FinalMix(hashHigh);
            // The final cross-add makes both output halves depend on both lanes after mixing.
            hashLow += hashHigh;
            hashHigh += hashLow;
        }

        /// <summary>
        /// Alternates xor-shift and multiply steps so that high bits spread into low bits and back.
        /// </summary>
        private static ulong FinalMix(ulong value)
        {
            value ^= value >> maflmq.lhgaqa(301);
            value *= (ulong)maflmq.lhgaqb(0);
            value ^= value >> maflmq.lhgaqa(301);
            value *= (ulong)maflmq.lhgaqb(1);
            value ^= value >> maflmq.lhgaqa(301);
            return value;
        }

        /// <summary>
        /// Static initializers run before any hash is computed, so both multipliers are set before
        /// HashCore uses them.
        /// </summary>
        private static ulong multiplierA = (ulong)maflmq.lhgaqb(2);

        private static ulong multiplierB = (ulong)maflmq.lhgaqb(3);
    }

    internal static class HashBits
    {
        public static ulong RotateLeft(ulong value, int count)
        {
            // Minus binds tighter than &, so the right shift is (64 - count) & 63. For count 3
            // that means shifting left by 3 and right by 61. For count 0 both shifts are 0 and the
            // value comes back unchanged.
            return value << (count & 63) | value >> (64 - count & 63);
        }

        public static ulong ReadUInt64(byte[] buffer, int offset)
        {
            // Reads 8 bytes in platform byte order and throws if fewer than 8 bytes remain after
            // offset.
            return BitConverter.ToUInt64(buffer, offset);
        }
    }
}
