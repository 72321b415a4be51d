/*
 * Second step of the license-key chain: it takes the seed modulo its own table constant and may
 * XOR it with another. It then either returns early with a message built from the seed or forwards
 * the key, context and seed to imdjvy.yimivl.
 */
namespace AlleNo.Extensions
{
    internal static class imdjvx
    {
        internal static bool tqvgee(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed %= (ulong)imdkgw.cmwfsg(248);
            if (seed < (ulong)imdkgw.cmwfsg(249))
            {
                if (seed % (ulong)imdkgw.cmwfsg(250) < (ulong)imdkgw.cmwfsg(49))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(251);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(252);
                int hash = remainder.ToString(imdkgv.cmwfsd(13747)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13787)).Length < imdkgw.cmwfsg(6))
                {
                    message = string.Format(imdkgv.cmwfsd(13788), seed);
                    message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                    return imdkgw.cmwfsg(0) != 0;
                }
            }

            // The next step's result and message come back from this method unchanged.
            return imdjvy.yimivl(seed, licenseKey, context, out message);
        }
    }
}
