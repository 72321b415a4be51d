/*
 * Provides the bit-combining and 64-bit word-reading helpers used by the hash in gfvfyx.
 */
namespace AlleNo.Extensions
{
    using System;

    internal static class gfvfyy
    {
        /// <summary>
        /// ORs together a left shift by shift and a right shift by a constant minus shift, with
        /// both amounts masked by the same constant.
        /// </summary>
        public static ulong obtkoq(ulong value, int shift) => value << (shift & gfviii.cnjjhw(123)) | value >> (gfviii.cnjjhw(25) - shift & gfviii.cnjjhw(123));

        /// <summary>
        /// Reads eight bytes in the machine's byte order and throws if fewer than eight bytes
        /// remain from index onward.
        /// </summary>
        public static ulong obtkor(byte[] data, int index) => BitConverter.ToUInt64(data, index);
    }
}
