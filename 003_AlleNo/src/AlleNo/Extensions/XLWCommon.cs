/*
 * Throws ArgumentException with a fixed message, either a generic one or one for a header index
 * out of range; neither helper returns normally.
 */
using IronXL;
using System;
using System.Linq.Expressions;

namespace AlleNo.Extensions
{
    internal static class XLWCommon
    {
        public static void ThrowArgumentExceptionFor()
        {
            throw new ArgumentException("Invalid argument.");
        }

        public static void ThrowHeaderOutOfRangeExceptionFor()
        {
            throw new ArgumentException("Header index is out of range.");
        }
    }
}
