/*
 * Holds two sets of integer limit constants, a shared byte table and a single-comparison range
 * test whose bounds come from qqytdz.bvtfwh.
 */
namespace AlleNo.Extensions {
           internal static class RangeHelper {

          public const int FirstLimitA = 3;

          public const int FirstLimitB = 2;

          public const int FirstLimitC = 5;

          public const int FirstLimitD = 4;

          public const int FirstLimitE = 10;

          public const int FirstLimitF = 8;

          public const int FirstLimitG = 20;

          public const int FirstLimitH = 16;

          public const int SecondLimitA = 3;

          public const int SecondLimitB = 2;

          public const int SecondLimitC = 5;

          public const int SecondLimitD = 4;

          public const int SecondLimitE = 10;

          public const int SecondLimitF = 8;

          public const int SecondLimitG = 19;

          public const int SecondLimitH = 16;

          /// <summary>
          /// Readonly fixes only the field's reference, so callers share one array and can still
          /// change its elements.
          /// </summary>
          public static readonly byte[] LookupTable = new byte[] { 12,13,11,14,9,18,16,19,6,20,1,22,10,7,5,3,7,26,15,6,21,24,10,13,8,17,4,22 };

          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
          public static bool IsOutsideRange(int value) {
                     // Subtracting the lower bound and casting to uint turns values below it
                     // negative, for example -1 becomes 4294967295, which exceeds any width, so
                     // one unsigned comparison checks both ends; the resulting 0 or 1 flag is then
                     // matched against bvtfwh(1).
                     return ((uint)(value - qqytdz.bvtfwh(27)) > (uint)qqytdz.bvtfwh(22) ? 1 : 0) == qqytdz.bvtfwh(1) ;
                     }
          }
}
