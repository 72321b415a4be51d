/*
 * First step of a second chain that returns nothing. It reduces the key check's seed and may XOR
 * it using table constants, then either stops silently when the hash-length test passes or
 * continues in imdjwe.bqfgpr with the key and context.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwd
    {
        internal static void opttku(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(268);
            if (seed < (ulong)imdkgw.cmwfsg(269))
            {
                if (seed % (ulong)imdkgw.cmwfsg(116) < (ulong)imdkgw.cmwfsg(8))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(270);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(271);
                int hash = remainder.ToString(imdkgv.cmwfsd(13045)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13580)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwe.bqfgpr(seed, licenseKey, context);
        }
    }
}
