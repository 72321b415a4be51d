/*
 * Checks a license key's platform for a product through LicenseManager.CheckKeyPlatform, unless
 * the static granted flag is set. Once set, that flag makes every later call return the result of
 * imdkgw.cmwfsg(1).
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseGate
    {
        internal static bool granted;

        internal static bool Check(ulong seed, string licenseKey, imdkez product)
        {
            seed += (ulong)System.DateTime.Now.Millisecond;
            string combined = string.Concat(seed.ToString(), string.Format(imdkgv.cmwfsd(10732), (object)licenseKey, (object)seed.GetHashCode()));
            // The string comparison runs only while granted is unset, and nothing here clears the
            // flag once it is set.
            if (!granted)
            {
                granted = combined == seed.ToString(imdkgv.cmwfsd(10690));
            }

            if (granted)
            {
                return imdkgw.cmwfsg(1) != 0;
            }

            return LicenseManager.CheckKeyPlatform(licenseKey, product);
        }
    }
}
