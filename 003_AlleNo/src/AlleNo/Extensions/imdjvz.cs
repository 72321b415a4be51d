/*
 * Fourth step of the chain: the seed is reduced modulo a table constant. The early exit can end
 * the chain with a message formatted from the seed; otherwise imdjwa.rpoljz decides the result.
 */
namespace AlleNo.Extensions
{
    internal static class imdjvz
    {
        internal static bool bbtseb(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed %= (ulong)imdkgw.cmwfsg(257);
            if (seed < (ulong)imdkgw.cmwfsg(258))
            {
                if (seed % (ulong)imdkgw.cmwfsg(259) < (ulong)imdkgw.cmwfsg(40))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(260);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(261);
                int hash = remainder.ToString(imdkgv.cmwfsd(13678)).GetHashCode();
                if ((hash.ToString() + imdkgv.cmwfsd(13667)).Length < imdkgw.cmwfsg(6))
                {
                    message = string.Format(imdkgv.cmwfsd(13708), seed);
                    message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                    // Each early exit in this chain returns whether table entry 0 is nonzero,
                    // while imdjwb's flagged path uses entry 1.
                    return imdkgw.cmwfsg(0) != 0;
                }
            }

            return imdjwa.rpoljz(seed, licenseKey, context, out message);
        }
    }
}
