/*
 * Next step of the void chain, using the same arithmetic with other table indices. The silent
 * return at the length test means no later step in the chain runs.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwe
    {
        internal static void bqfgpr(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(272);
            // Seeds at or above this bound skip both the XOR and the early return and go straight
            // to the next step.
            if (seed < (ulong)imdkgw.cmwfsg(273))
            {
                if (seed % (ulong)imdkgw.cmwfsg(274) < (ulong)imdkgw.cmwfsg(34))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(275);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(276);
                int hash = remainder.ToString(imdkgv.cmwfsd(13028)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13027)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwf.cidnkr(seed, licenseKey, context);
        }
    }
}
