/*
 * Extends the pointer check to nullable pointers, treating null as IntPtr.Zero.
 */
using System;

namespace IronPdf.Pdfium.Domain.Helpers
{
    internal static partial class IntPtrHelper
    {
        public static bool ValidPointer(this IntPtr? pointer)
        {
            return pointer.GetValueOrDefault().ValidPointer();
        }
    }
}
