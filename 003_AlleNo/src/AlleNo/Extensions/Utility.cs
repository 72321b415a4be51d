/*
 * Computes a seeded 128-bit-state hash over a byte range, held in the two 64-bit fields hash1 and
 * hash2. Input is consumed in 16-byte blocks, each split into two 64-bit lanes that are
 * multiplied, rotated and cross-mixed. A 1–15 byte tail is folded in afterward, followed by a
 * length-dependent finalization. HashBitOperations supplies the rotation and the 8-byte reads.
 * Each Compute call restarts from the seed, so one instance can hash many buffers one after
 * another.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed partial class HashCalculator
    {
        /// <summary>
        /// Seed survives across calls; hash1 and hash2 are overwritten at the start of every
        /// Compute, so they reflect only the latest buffer.
        /// </summary>
        private uint seed;
        private ulong hash1;
        private ulong hash2;
        private static ulong multiplier1 = (ulong)fkgozg.fmodpo(2);
        private static ulong multiplier2 = (ulong)fkgozg.fmodpo(3);

        public HashCalculator()
        {
            byte[] data = new byte[4];
            // A random seed makes two default instances hash the same bytes differently; use the
            // int constructor for repeatable output.
            new Random().NextBytes(data);
            this.seed = (uint)BitConverter.ToInt32(data, 0);
        }

        /// <summary>
        /// Negative seeds wrap to their unsigned form, e.g. -1 becomes 4294967295.
        /// </summary>
        public HashCalculator(int seed) => this.seed = (uint)seed;

        public byte[] ComputeHash(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
                throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(78145), fkgozg.fmodpn(1911)));
            if (offset < 0)
                throw new ArgumentOutOfRangeException();
            if (count < 0 || count > buffer.Length)
                throw new ArgumentException();
            // Same check as offset + count > Length, but subtraction cannot overflow int. Example:
            // Length 10, count 4, offset 7 gives 6 < 7 and throws.
            if (buffer.Length - count < offset)
                throw new ArgumentException();
            Compute(buffer, offset, count);
            return this.uayfqt;
        }

        public Guid ToGuid() => new Guid(this.uayfqt);

        private void Compute(byte[] source, int offset, int length)
        {
            // Example: length 37 gives 2 blocks over bytes 0–31, remainder 37 & 15 = 5, and
            // tailStart = offset + 32. Length 0 runs neither loop nor tail, leaving only the
            // finalization applied to the seed.
            int blockCount = length / 16;
            this.hash1 = this.seed;
            this.hash2 = this.seed;

            for (int block = 0; block < blockCount; block++)
            {
                // Block i reads lane one at byte 16i and lane two at 16i + 8; BitConverter uses
                // the machine's byte order.
                ulong key1 = HashBitOperations.ReadUInt64(source, offset + 8 * (2 * block));
                ulong key2 = HashBitOperations.ReadUInt64(source, offset + 8 * (2 * block + 1));

                key1 *= multiplier1;
                key1 = HashBitOperations.RotateLeft(key1, fkgozg.fmodpn(855));
                key1 *= multiplier2;
                this.hash1 ^= key1;
                this.hash1 = HashBitOperations.RotateLeft(this.hash1, fkgozg.fmodpn(427));
                this.hash1 += this.hash2;
                this.hash1 = this.hash1 * 5UL + (ulong)fkgozg.fmodpn(1912);

                key2 *= multiplier2;
                key2 = HashBitOperations.RotateLeft(key2, fkgozg.fmodpn(1264));
                key2 *= multiplier1;
                this.hash2 ^= key2;
                this.hash2 = HashBitOperations.RotateLeft(this.hash2, fkgozg.fmodpn(855));
                this.hash2 += this.hash1;
                this.hash2 = this.hash2 * 5UL + (ulong)fkgozg.fmodpn(1913);
            }

            int tailStart = offset + blockCount * 16;
            // For non-negative length, & 15 equals length % 16.
            int remainder = length & 15;
            ulong tail1 = 0UL;
            ulong tail2 = 0UL;

            // Each test adds one more byte, so remainder r includes every tail byte below r. Bytes
            // 8–14 go into tail2 and bytes 0–7 into tail1, little-endian by shift.
            if (remainder > 8)
            {
                if (remainder >= 15)
                    tail2 ^= (ulong)source[tailStart + 14] << 48;
                if (remainder >= 14)
                    tail2 ^= (ulong)source[tailStart + 13] << 40;
                if (remainder >= 13)
                    tail2 ^= (ulong)source[tailStart + 12] << 32;
                if (remainder >= 12)
                    tail2 ^= (ulong)source[tailStart + 11] << 24;
                if (remainder >= 11)
                    tail2 ^= (ulong)source[tailStart + 10] << 16;
                if (remainder >= 10)
                    tail2 ^= (ulong)source[tailStart + 9] << 8;
                tail2 ^= source[tailStart + 8];
                tail2 *= multiplier2;
                tail2 = HashBitOperations.RotateLeft(tail2, fkgozg.fmodpn(1264));
                tail2 *= multiplier1;
                this.hash2 ^= tail2;
            }

            if (remainder > 0)
            {
                if (remainder >= 8)
                    tail1 ^= (ulong)source[tailStart + 7] << 56;
                if (remainder >= 7)
                    tail1 ^= (ulong)source[tailStart + 6] << 48;
                if (remainder >= 6)
                    tail1 ^= (ulong)source[tailStart + 5] << 40;
                if (remainder >= 5)
                    tail1 ^= (ulong)source[tailStart + 4] << 32;
                if (remainder >= 4)
                    tail1 ^= (ulong)source[tailStart + 3] << 24;
                if (remainder >= 3)
                    tail1 ^= (ulong)source[tailStart + 2] << 16;
                if (remainder >= 2)
                    tail1 ^= (ulong)source[tailStart + 1] << 8;
                tail1 ^= source[tailStart];
                tail1 *= multiplier1;
                tail1 = HashBitOperations.RotateLeft(tail1, fkgozg.fmodpn(855));
                tail1 *= multiplier2;
                this.hash1 ^= tail1;
            }

            // Mixing in the length keeps inputs that differ only by trailing zero bytes apart.
            // Each cross-add uses the value just updated, so hash2 sees the new hash1.
            this.hash1 ^= (ulong)length;
            this.hash2 ^= (ulong)length;
            this.hash1 += this.hash2;
            this.hash2 += this.hash1;
            this.hash1 = xklytc(this.hash1);
            this.hash2 = xklytc(this.hash2);
            this.hash1 += this.hash2;
            this.hash2 += this.hash1;
        }
    }

    internal static class HashBitOperations
    {
        public static ulong RotateLeft(ulong value, int count)
        {
            // Because - binds tighter than &, the right shift is (64 - count) & 63. Example: count
            // 8 gives << 8 | >> 56. Count 0 gives value | value, the value unchanged.
            return value << (count & 63) | value >> (64 - count & 63);
        }

        public static ulong ReadUInt64(byte[] buffer, int offset) => BitConverter.ToUInt64(buffer, offset);
    }
}
