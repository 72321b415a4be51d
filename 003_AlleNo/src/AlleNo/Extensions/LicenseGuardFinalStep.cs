/*
 * Final guard link: unless the shared Tripped flag is already set, or becomes set by comparing a
 * key-built string with the seed's formatted text, it passes the key and product to jdnihy.sigmqv.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGuardFinalStep
    {
        /// <summary>
        /// Static, so once any call sets it, every later call in the process returns early in this
        /// code.
        /// </summary>
        internal static bool Tripped = false;
        internal static void Run(ulong seed, string licenseKey, jdnijy product)
        {
            seed += (ulong)System.DateTime.Now.Millisecond;
            string check = seed.ToString() + jdnilw.uuqnfd(9032) + licenseKey + jdnilw.uuqnfd(9036);
            if ((!Tripped ? 0 : 1) == 0)
            {
                Tripped = check == seed.ToString(jdnilw.uuqnfd(9029));
            }
            if (Tripped)
            {
                return;
            }
            jdnihy.sigmqv(licenseKey, product);
        }
    }
}
