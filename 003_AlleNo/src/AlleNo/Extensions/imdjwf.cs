/*
 * Step of the void chain that reduces the seed and may XOR it. It then either stops or passes the
 * key, context and changed seed on to imdjwg.oncxcv.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwf
    {
        internal static void cidnkr(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(277);
            if (seed < (ulong)imdkgw.cmwfsg(278))
            {
                if (seed % (ulong)imdkgw.cmwfsg(279) < (ulong)imdkgw.cmwfsg(30))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(280);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(281);
                int hash = remainder.ToString(imdkgv.cmwfsd(13018)).GetHashCode();
                // The hash is taken from the remainder's text formatted with a table string, so
                // within one process equal remainders give equal hashes.
                if ((hash.ToString() + imdkgv.cmwfsd(13009)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwg.oncxcv(seed, licenseKey, context);
        }
    }
}
