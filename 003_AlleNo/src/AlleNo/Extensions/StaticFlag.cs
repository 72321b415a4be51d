/*
 * A static flag, false until the internal setter or private Set raises it.
 */
namespace AlleNo.Extensions
{
    internal class StaticFlag
    {
        public static bool IsSet { get; internal set; }

        private static void Set()
        {
            IsSet = true;
        }
    }
}
