/*
 * Step of the void chain before imdjwi.aqktks: the seed is taken modulo a table constant. The XOR
 * and hash-length test run only when the result is under a second bound.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwh
    {
        internal static void hlfbwk(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(287);
            if (seed < (ulong)imdkgw.cmwfsg(288))
            {
                if (seed % (ulong)imdkgw.cmwfsg(289) < (ulong)imdkgw.cmwfsg(34))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(290);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(291);
                int hash = remainder.ToString(imdkgv.cmwfsd(13676)).GetHashCode();
                // Returning here ends the whole void chain, since no step calls back to an earlier
                // one.
                if ((hash.ToString() + imdkgv.cmwfsd(13669)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwi.aqktks(seed, licenseKey, context);
        }
    }
}
