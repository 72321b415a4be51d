/*
 * Last link of the chain: it adds the current millisecond to the seed, compares a string built
 * from that seed and the license key with the formatted seed, and calls mxpumc.vtbqdf while
 * confirmed is false.
 */
using IronXL.Options;
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseChainFinal
    {
        internal static bool confirmed;
        internal static void Run(UInt64 seed, String licenseKey, mxpumu product)
        {
            seed = seed + (UInt64)DateTime.Now.Millisecond;
            String text = seed.ToString() + mxpuos.jvjinf(28500) + licenseKey + mxpuos.jvjinf(28483);
            // confirmed is static and this method never resets it, so once it is true, later runs
            // skip both the comparison and the vtbqdf call.
            if (!confirmed == true)
            {
                if (text.Equals(seed.ToString(mxpuos.jvjinf(28490))) == true)
                {
                    confirmed = true;
                }
                else
                {
                    confirmed = false;
                }
            }
            if (confirmed == false)
            {
                mxpumc.vtbqdf(licenseKey, product);
            }
        }
    }
}
