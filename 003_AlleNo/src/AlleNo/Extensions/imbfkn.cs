/*
 * Starts the imbfko chain with a fixed looked-up seed for key and kind.
 */
namespace AlleNo.Extensions
{
    internal static class imbfkn
    {
        public static void dbyhjp(string key, imbfpe kind)
        {
            ulong seed = (ulong)imbfrd.jichoq(775);
            imbfko.inooes(seed, key, kind);
        }
    }
}
