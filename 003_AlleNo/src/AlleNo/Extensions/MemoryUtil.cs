using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    /// <summary>Memory copy and fill routines.</summary>
    internal static class MemoryUtil
    {
        #region --------------- Class Methods and Internal call wrapper method  ---------------

        /// <summary>External execution of the memcpy function.</summary>
        [DllImport("ntdll.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
        private unsafe static extern byte* NativeMemcpy(byte* dest, byte* src, int count);

        /// <summary>External execution of the memset function.</summary>
        [DllImport("ntdll.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl)]
        private unsafe static extern byte* NativeMemset(byte* dest, int value, int count);

        /// <summary>
        /// Copies bytes from the source address to the destination 
        /// address.
        /// </summary>
        /// <param name="dest">A pointer to the destination.</param>
        /// <param name="src">A pointer to the source.</param>
        /// <param name="count">The number of bytes to be copied.</param>
        /// <returns>An IntPtr which is a pointer to the destination.</returns>
        public unsafe static IntPtr Copy(IntPtr dest, IntPtr src, int count)
        {
            Copy((byte*)dest.ToPointer(), (byte*)src.ToPointer(), count);
            return dest;
        }

        /// <summary>
        /// Copies bytes from the source address to the destination 
        /// address.
        /// </summary>
        /// <param name="dest">A pointer to the destination.</param>
        /// <param name="src">A pointer to the source.</param>
        /// <param name="count">The number of bytes to be copied.</param>
        /// <returns>A Byte* which is a pointer to the destination.</returns>
        public unsafe static byte* Copy(byte* dest, byte* src, int count)
        {
            // Use C memcpy native library?
            if (gfvgwh.gcukdm(gfvgwi.mder3rd))
                return NativeMemcpy(dest, src, count);
           else
            {
                // Use managed uint block copy version
                int i8 = (count >> gfviii.cnjjhw(4));

                uint* pi8Dest = (uint*)dest;
                uint* pi8Src = (uint*)src;

                while (i8-- != 0)
                {
                    *pi8Dest++ = *pi8Src++;
                }

                // To copy remainder bytes correctly
                byte* pi1Dest = (byte*)pi8Dest;
                byte* pi1Src = (byte*)pi8Src; int i = (count & gfviii.cnjjhw(5)); 

                while (i-- != 0)
                {
                    *pi1Dest++ = *pi1Src++;
                }
            }

            return dest;
        }

        /// <summary>
        /// Fills bytes at the destination address with a value.
        /// </summary>
        /// <param name="dest">A pointer to the destination.</param>
        /// <param name="value">The value to write into each byte.</param>
        /// <param name="count">The number of bytes to be filled.</param>
        /// <returns>An IntPtr which is a pointer to the destination.</returns>
        public unsafe static IntPtr Fill(IntPtr dest, int value, int count)
        {
            Fill((byte*)dest.ToPointer(), value, count);
            return dest;
        }

        /// <summary>
        /// Fills bytes at the destination address with a value.
        /// </summary>
        /// <param name="dest">A pointer to the destination.</param>
        /// <param name="value">The value to write into each byte.</param>
        /// <param name="count">The number of bytes to be filled.</param>
        /// <returns>A Byte* which is a pointer to the destination.</returns>
        public unsafe static byte* Fill(byte* dest, int value, int count)
        {
            // Use C memset native library?
            if (gfvgwh.gcukdm(gfvgwi.mder3rd))
                return NativeMemset(dest, value, count);
                else
            {
                // Use managed uint block fill version
                int i8 = (count >> gfviii.cnjjhw(4));

                uint* pi8Dest = (uint*)dest;
                byte cSrc1 = (byte)value;
                uint i8LSH = (uint)(value | (value << gfviii.cnjjhw(12)) | (value << gfviii.cnjjhw(36)));

                while (i8-- != 0)
                    *pi8Dest++ = i8LSH;

                // To fill remainder bytes correctly
                byte* pi1Dest = (byte*)pi8Dest;

                // Do last bytes
                for (int i = (count & gfviii.cnjjhw(5)); i-- != 0; )
                   *pi1Dest++ = cSrc1;
            }

            return dest;
        }
        #endregion
    }

}
