/*
 * Copies and fills raw unmanaged memory through pointers, and each IntPtr overload forwards to its
 * byte-pointer form. When hknzyt.pmklch(hknzyu.Windows) returns true, the byte-pointer methods
 * call the memcpy or memset exports of ntdll.dll. Otherwise they move four bytes at a time through
 * uint pointers, then handle the last count mod 4 bytes one by one.
 */
using System;
using System.Runtime.InteropServices;

namespace IronXL.Extensions
{
    static unsafe class MemoryUtil
    {
        [DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
        static extern unsafe byte* NativeMemcpy(byte* destination, byte* source, int count);

        public static unsafe IntPtr Copy(IntPtr destination, IntPtr source, int count)
        {
            // The byte-pointer result is discarded and the caller's own destination IntPtr is
            // returned instead.
            Copy((byte*)destination.ToPointer(), (byte*)source.ToPointer(), count);
            return destination;
        }

        public static unsafe byte* Copy(byte* destination, byte* source, int count)
        {
            if (hknzyt.pmklch(hknzyu.Windows))
                return NativeMemcpy(destination, source, count);

            // Example: count 10 gives 2 words (8 bytes) here and a remainder of 2 bytes below,
            // which are copied from the point where the word loop stopped.
            int words = count >> 2;
            uint* target = (uint*)destination;
            uint* origin = (uint*)source;
            while (words-- != 0)
            {
                *target++ = *origin++;
            }

            byte* targetBytes = (byte*)target;
            byte* originBytes = (byte*)origin;

            int remainder = count & 3;
            while (remainder-- != 0)
            {
                *targetBytes++ = *originBytes++;
            }

            return destination;
        }

        public static unsafe IntPtr Fill(IntPtr destination, int value, int count)
        {
            Fill((byte*)destination.ToPointer(), value, count);
            return destination;
        }

        [DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
        static extern unsafe byte* NativeMemset(byte* destination, int value, int count);

        public static unsafe byte* Fill(byte* destination, int value, int count)
        {
            if (hknzyt.pmklch(hknzyu.Windows))
                return NativeMemset(destination, value, count);

            int words = count >> 2;

            byte fillByte = (byte)value;
            // Repeats the value in all four bytes of a word, so value 0x2A gives 0x2A2A2A2A and
            // the word loop writes the same bytes as the byte loop.
            uint pattern = (uint)(value | (value << 8) | (value << 16) | (value << 24));

            uint* target = (uint*)destination;
            while (words-- != 0)
            {
                *target++ = pattern;
            }

            byte* targetBytes = (byte*)target;
            int remainder = count & 3;
            while (remainder-- != 0)
            {
                *targetBytes++ = fillByte;
            }

            return destination;
        }
    }
}
