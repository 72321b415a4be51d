/*
 * Copies and fills raw memory blocks. On Windows both operations call the C runtime memcpy and
 * memset exported by ntdll.dll. On other platforms they fall back to pointer loops that move four
 * bytes at a time and then the leftover bytes. The IntPtr overloads convert to byte pointers and
 * return the destination they were given.
 */
using System;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal static class MemoryUtils
    {
        [DllImport("ntdll.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern unsafe byte* memcpy(byte* dst, byte* src, int count);

        [DllImport("ntdll.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern unsafe byte* memset(byte* dst, int what, int count);
        
        public static unsafe IntPtr Copier(IntPtr dst, IntPtr src, int count)
        {
            Copier((byte*)dst.ToPointer(), (byte*)src.ToPointer(), count);
            return dst;
        }

        public static unsafe byte* Copier(byte* dst, byte* src, int count)
        {

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                {
                    return memcpy(dst, src, count);
                }
            }

            // Split count into whole four-byte words and a remainder; 11 gives 2 words (8 bytes)
            // and 3 trailing bytes.
            int n = count >> 2;
            int c = count & 0x3;

            uint* xd = (uint*)dst;
            uint* xs = (uint*)src;
            while (n-- != 0)
            {
                *xd++ = *xs++;
            }
            // Carry on byte by byte from where the word loop stopped.
            byte* cd = (byte*)xd;
            byte* cs = (byte*)xs;
            while (c-- != 0)
                *cd++ = *cs++;
            return dst;
        }

        public static unsafe IntPtr Initialiser(IntPtr dst, int n, int count)
        {
            Initialiser((byte*)dst.ToPointer(), n, count);
            return dst;
        }

        public static unsafe byte* Initialiser(byte* dst, int n, int count)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return memset(dst, n, count);
            }

            int nn = count >> 2;
            int c = count & 0x3;

            // Trailing bytes take only the low 8 bits of n, as memset does.
            byte x = (byte)(n & 0xFF);
            uint cd = (uint)(n | (n << 8) | (n << 16));

            uint* xd = (uint*)dst;
            while (nn-- != 0)
                *xd++ = cd;
            byte* y = (byte*)xd;

            while (c-- != 0)
                *y++ = x;

            return dst;
        }
    }
}
