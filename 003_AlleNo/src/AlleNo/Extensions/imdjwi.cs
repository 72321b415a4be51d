/*
 * Reduces the seed with this step's own table entries, then either ends the void chain or passes
 * the result to imdjwj.uhqykk.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwi
    {
        internal static void aqktks(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(292);
            if (seed < (ulong)imdkgw.cmwfsg(293))
            {
                if (seed % (ulong)imdkgw.cmwfsg(294) < (ulong)imdkgw.cmwfsg(5))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(295);
                }

                // The remainder comes from the seed after any XOR, so the XOR decides which text
                // gets hashed.
                ulong remainder = seed % (ulong)imdkgw.cmwfsg(296);
                int hash = remainder.ToString(imdkgv.cmwfsd(13659)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13640)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwj.uhqykk(seed, licenseKey, context);
        }
    }
}
