/*
 * Holds paired integer bounds, a shared byte table and an inlined range test whose limits come
 * from yexryu.qobowp calls, not from these constants.
 */
using System.Runtime.CompilerServices;
using IronXL.Exceptions;
using IronXL.Formatting;
using IronXL.Styles;
using n1JYG5jgCglweMHWmY;
namespace IronXL.Extensions
{
    internal static class RangeLimits
    {
        /// <summary>
        /// The bounds come in lower/upper pairs, and the last four pairs repeat the first four
        /// except that the final upper bound is 19, not 20.
        /// </summary>
        public const int UpperBound1 = 3;

        public const int LowerBound1 = 2;

        public const int UpperBound2 = 5;

        public const int LowerBound2 = 4;

        public const int UpperBound3 = 10;

        public const int LowerBound3 = 8;

        public const int UpperBound4 = 20;

        public const int LowerBound4 = 16;

        public const int UpperBound5 = 3;

        public const int LowerBound5 = 2;

        public const int UpperBound6 = 5;

        public const int LowerBound6 = 4;

        public const int UpperBound7 = 10;

        public const int LowerBound7 = 8;

        public const int UpperBound8 = 19;

        public const int LowerBound8 = 16;

        public static readonly byte[] Table;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsOutOfRange(int value)
        {
            // Casting the difference to uint makes values below the start wrap to huge numbers, so
            // one comparison checks both ends.
            return (!((uint)(value - yexryu.qobowp(32)) <= (uint)yexryu.qobowp(29)) ? 1u : 0u) == yexryu.qobowp(1);
        }
    }
}
