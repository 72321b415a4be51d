/*
 * Starts the void chain by passing a seed from aetypt.alufbp(272) to aetyej.dvdexi.
 */
namespace AlleNo.Extensions
{
    internal static class aetyei
    {
        public static void emsxmt(string oekuxd, aetynu oekuxe)
        {
            ulong a = (ulong)aetypt.alufbp(272);
            aetyej.dvdexi(a, oekuxd, oekuxe);
        }
    }
}
