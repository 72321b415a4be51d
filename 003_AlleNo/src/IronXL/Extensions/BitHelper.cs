/*
 * Supplies two 64-bit helpers for Hash128: a rotation built from two opposite shifts, and a read
 * of eight bytes as one ulong.
 */
using System;

namespace IronXL.Extensions
{
    internal static class BitHelper
    {
        public static ulong RotateLeft(ulong value, int count)
        {
            return value << (count & yexryu.qobowp(299)) | value >> (yexryu.qobowp(24) - count & yexryu.qobowp(299));
        }

        public static ulong ReadUInt64(byte[] buffer, int offset)
        {
            return BitConverter.ToUInt64(buffer, offset);
        }
    }
}
