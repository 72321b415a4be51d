/*
 * Raises ArgumentException for invalid row or column indexes, so callers share one message per
 * case.
 */
using System;

namespace IronXL.Extensions
{
    internal static class ThrowHelper
    {
        public static void ThrowRowIndexOutOfRangeException()
        {
            throw new ArgumentException("Row index is non-zero based!");
        }

        public static void ThrowColumnIndexOutOfRangeException()
        {
            throw new ArgumentException("Column index is non-zero based!");
        }
    }
}
