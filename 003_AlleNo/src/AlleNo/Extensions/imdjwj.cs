/*
 * Step of the void chain that either ends it on a passing length test or hands the reduced seed,
 * key and context on to imdjwk.syetog.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwj
    {
        internal static void uhqykk(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(297);
            if (seed < (ulong)imdkgw.cmwfsg(298))
            {
                // The XOR applies only to seeds whose residue modulo one table value is below
                // another.
                if (seed % (ulong)imdkgw.cmwfsg(54) < (ulong)imdkgw.cmwfsg(19))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(299);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(300);
                int hash = remainder.ToString(imdkgv.cmwfsd(13624)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13623)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwk.syetog(seed, licenseKey, context);
        }
    }
}
