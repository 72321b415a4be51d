/*
 * Holds fixed integer ratio pairs, a public byte table and a one-comparison range check whose
 * bounds come from maflmq.lhgaqa; the members share no mutable state.
 */
using System.Runtime.CompilerServices;
using System.Numerics;

namespace AlleNo.Extensions
{
    internal static class mafkbi
    {
        /// <summary>
        /// Each numerator/denominator pair forms a ratio: these give 3/2, 5/4 and 10/8, so the last
        /// two both equal 1.25.
        /// </summary>
        public const int ScaleNumerator1 = 3;
        public const int ScaleDenominator1 = 4 - 2;
        public const int ScaleNumerator2 = 2 * 2 + 1;
        public const int ScaleDenominator2 = 3 + 1;
        public const int ScaleNumerator3 = 3 + 3 + 4;
        public const int ScaleDenominator3 = 8;

        /// <summary>
        /// 20/16 also reduces to 5/4.
        /// </summary>
        public const int ScaleNumerator4 = 0x14;
        public const int ScaleDenominator4 = 0x10;

        /// <summary>
        /// These repeat the first group's ratios; only 19/16 (1.1875) is new.
        /// </summary>
        public const int ScaleNumerator5 = 3;
        public const int ScaleDenominator5 = 2;
        public const int ScaleNumerator6 = 5;
        public const int ScaleDenominator6 = 4;
        public const int ScaleNumerator7 = 10;
        public const int ScaleDenominator7 = 8;
        public const int ScaleNumerator8 = 0x13;
        public const int ScaleDenominator8 = 0x10;


        public static readonly byte[] ScaleTable =
        {
            1,  0,  5,  0,  0,  0, 10,  0,  0,  0,  5,  0,  0,  0, 11,  0,  0, 0, 5, 0, 0, 0, 15,  0,  0,  0,  5,  0,  0,  0, 20, 0, 0, 0, 5, 0, 0, 0, 25, 0, 0, 0, 5, 0, 0, 0, 30, 0, 0, 0, 5, 0, 0, 0, 36, 0, 0, 0, 5, 0, 0, 0, 41, 0, 0, 0, 5, 0, 0, 0, 46, 0, 0, 0, 5, 0, 0, 0, 51,  0,  0,  0,  5,  0,  0,  0, 56, 0, 0, 0, 5, 0, 0, 0, 61, 0, 0, 0, 5, 0, 0, 0, 66, 0, 0, 0, 5, 0, 0, 0, 72, 0, 0,  0,  5,  0,  0,  0, 77,  0,  0,  0, 5, 0, 0, 0, 82, 0, 0, 0, 5, 0, 0, 0, 87, 0, 0, 0,  5,  0,  0,  0, 92,  0,  0,  0, 5, 0, 0, 0, 97, 0, 0, 0,  5,  0,  0,  0,
        };


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsInRange(int value)
        {
            // Casting the difference to uint makes values below the lower bound wrap to huge
            // numbers, so one comparison tests both ends; the resulting 1 or 0 is then matched
            // against lhgaqa(1).
            return ((uint)(value - maflmq.lhgaqa(31)) > (uint)maflmq.lhgaqa(26) ? 1 : 0) == maflmq.lhgaqa(1);
        }
    }
}
