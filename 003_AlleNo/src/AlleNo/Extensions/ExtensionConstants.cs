/*
 * Shared constants, a byte lookup table and an inlined integer range check used by the extension
 * code.
 */
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class ExtensionConstants
    {
        /// <summary>
        /// Readonly fixes only the array reference, so the table's bytes can still be written.
        /// </summary>
        public static readonly byte[] Table;

        /// <summary>
        /// Subtracting the lower bound and casting to uint wraps values below it to large numbers,
        /// so one unsigned comparison checks both ends; the result becomes 1 or 0 and is compared
        /// with fkgozg.fmodpn(1).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsOutsideRange(int value) => (((uint)(value - fkgozg.fmodpn(31)) > (uint)fkgozg.fmodpn(26)) ? 1 : 0) == fkgozg.fmodpn(1);

        /// <summary>
        /// Both sets hold the same values except their G entries, 0x14 versus 0x13.
        /// </summary>
        public const int FirstSetA = 0x3;
        public const int FirstSetB = 0x2;
        public const int FirstSetC = 0x5;
        public const int FirstSetD = 0x4;
        public const int FirstSetE = 0xA;
        public const int FirstSetF = 0x8;
        public const int FirstSetG = 0x14;
        public const int FirstSetH = 0x10;
        public const int SecondSetA = 0x3;
        public const int SecondSetB = 0x2;
        public const int SecondSetC = 0x5;
        public const int SecondSetD = 0x4;
        public const int SecondSetE = 0xA;
        public const int SecondSetF = 0x8;
        public const int SecondSetG = 0x13;
        public const int SecondSetH = 0x10;
    }
}
