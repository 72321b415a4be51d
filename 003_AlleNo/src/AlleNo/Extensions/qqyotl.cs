/*
 * Rounds an int up to a power of two: powers of two return unchanged, and other values start the
 * search at 4, so 3 gives 4, 5 gives 8 and 0 gives 4.
 */
namespace AlleNo.Extensions
{
    internal static class qqyotl
    {
        public static int NextPowerOfTwo(int value)
        {
            if ((value & value - 1) == 0 && value >= 1)
            {
                return value;
            }
            int num = 4;
            while (num < value)
            {
                num <<= 1;
            }
            return num;
        }
    }
}
