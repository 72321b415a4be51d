/*
 * Starts the void check chain at imdjwd.opttku with a seed taken from table entry 267.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwc
    {
        public static void ohoypz(string licenseKey, imdkez context)
        {
            ulong seed = (ulong)imdkgw.cmwfsg(267);
            imdjwd.opttku(seed, licenseKey, context);
        }
    }
}
