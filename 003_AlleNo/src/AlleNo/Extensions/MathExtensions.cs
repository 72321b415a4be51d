/*
 * Declares a shared constant limit and two volatile static counters, both starting at zero.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class MathExtensions
    {
        private const int Limit = 30000;
        private static volatile int firstCounter = 0;
        private static volatile int secondCounter = 0;
    }
}
