/*
 * Continues the void chain toward imdjwh.hlfbwk. Like the other steps it writes no state of its
 * own, so its only effect is whether the chain goes on and with what seed.
 */
namespace AlleNo.Extensions
{
    internal static class imdjwg
    {
        internal static void oncxcv(ulong seed, string licenseKey, imdkez context)
        {
            seed %= (ulong)imdkgw.cmwfsg(282);
            // When the seed is at or above this table bound, the step forwards it without the XOR
            // or the length test.
            if (seed < (ulong)imdkgw.cmwfsg(283))
            {
                if (seed % (ulong)imdkgw.cmwfsg(284) < (ulong)imdkgw.cmwfsg(39))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(285);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(286);
                int hash = remainder.ToString(imdkgv.cmwfsd(13701)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13707)).Length < imdkgw.cmwfsg(6))
                {
                    return;
                }
            }

            imdjwh.hlfbwk(seed, licenseKey, context);
        }
    }
}
