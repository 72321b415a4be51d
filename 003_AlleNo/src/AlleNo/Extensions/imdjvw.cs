/*
 * Checks a license key for a context as the first step of a chain of calls. It reduces the seed by
 * constants looked up in imdkgw.cmwfsg and either returns early with a message built from the
 * seed, or passes the key, context and reduced seed on to imdjvx.tqvgee.
 */
namespace AlleNo.Extensions
{
    internal static class imdjvw
    {
        internal static bool ghvqer(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed %= (ulong)imdkgw.cmwfsg(244);
            if (seed < (ulong)imdkgw.cmwfsg(245))
            {
                if (seed % (ulong)imdkgw.cmwfsg(60) < (ulong)imdkgw.cmwfsg(7))
                {
                    seed ^= (ulong)imdkgw.cmwfsg(246);
                }

                ulong remainder = seed % (ulong)imdkgw.cmwfsg(247);
                int hash = remainder.ToString(imdkgv.cmwfsd(13388)).GetHashCode();
                // An int's decimal text is at most eleven characters, so whether this exit fires
                // depends mostly on the appended string and the table value.
                if ((hash.ToString() + imdkgv.cmwfsd(13813)).Length < imdkgw.cmwfsg(6))
                {
                    message = string.Format(imdkgv.cmwfsd(13362), seed);
                    message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                    return imdkgw.cmwfsg(0) != 0;
                }
            }

            return imdjvx.tqvgee(seed, licenseKey, context, out message);
        }
    }
}
