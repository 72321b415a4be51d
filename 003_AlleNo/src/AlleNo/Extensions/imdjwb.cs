/*
 * Final check in the chain: it adds the current clock millisecond to the seed and compares a
 * composite string against a formatted seed. A match is remembered in a static flag; a set flag
 * returns a context message, and otherwise imdkdf.msnnrg checks the key.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class imdjwb
    {
        internal static bool eierlw;

        internal static bool jhafli(ulong seed, string licenseKey, imdkez context, out string message)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string composite = seed.ToString() + string.Format(imdkgv.cmwfsd(13630), licenseKey, context);
            // Once eierlw becomes true nothing here resets it, so later calls skip the comparison
            // and take the flagged branch.
            if (!eierlw)
            {
                eierlw = composite == seed.ToString(imdkgv.cmwfsd(13589));
            }

            if (eierlw)
            {
                message = string.Format(imdkgv.cmwfsd(13593), context);
                message.Substring(imdkgw.cmwfsg(0), message.Length - imdkgw.cmwfsg(1));
                return imdkgw.cmwfsg(1) != 0;
            }

            return imdkdf.msnnrg(licenseKey, context, out message);
        }
    }
}
