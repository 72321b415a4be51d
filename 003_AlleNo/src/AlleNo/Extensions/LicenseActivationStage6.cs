/*
 * Ends the activation chain: it adds the current millisecond (0 to 999) to the seed and sets the
 * static flag from a string comparison. It calls imdkdf.msnnrk only while that flag is false.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseActivationStage6
    {
        internal static bool activated;

        internal static void Advance(ulong seed, string licenseKey, imdkez product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string combined = seed.ToString() + imdkgv.cmwfsd(12852) + licenseKey + imdkgv.cmwfsd(12858);

            if (!activated)
            {
                // The flag is written only while it is false, so once it becomes true, every later
                // call returns before msnnrk.
                activated = combined == seed.ToString(imdkgv.cmwfsd(12833));
            }

            if (activated) return;
            imdkdf.msnnrk(licenseKey, product);
        }
    }
}
