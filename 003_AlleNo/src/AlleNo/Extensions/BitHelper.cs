/*
 * Supplies the 64-bit rotation and 8-byte reads that the hashing in LicenseServer builds on.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class BitHelper
    {
        public static UInt64 RotateLeft(UInt64 value, Int32 count)
        {
            // Masking with 0x3F keeps both shift counts between 0 and 63. For count 0 the right
            // shift is also 0, so the value comes back unchanged, and
            // RotateLeft(0x8000000000000001, 1) gives 0x3.
            return (value << (count & 0x3F)) | (value >> (((sizeof(UInt64) * 8) - count) & 0x3F));
        }

        public static UInt64 ReadUInt64(Byte[] buffer, Int32 offset)
        {
            return BitConverter.ToUInt64(buffer, offset);
        }
    }
}
