/*
 * Last link of the stage chain. Unless checkSuppressed is set, it passes the license key and
 * product to jhehzu.qaqsel. It returns nothing and never reads the forwarded seed beyond building
 * the comparison below.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyFinalStage
    {
        /// <summary>
        /// Static and never cleared here, so once it becomes true every later call in the process
        /// returns before reaching jhehzu.qaqsel.
        /// </summary>
        internal static bool checkSuppressed;

        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            // Adds the current millisecond, 0 to 999, with unchecked ulong addition that wraps on
            // overflow.
            seed += (ulong)DateTime.Now.Millisecond;
            // A null licenseKey concatenates as empty text, so building this string does not
            // throw.
            string probe = seed + jheidm.nbvwju(6084) + licenseKey + jheidm.nbvwju(6086);
            if ((!checkSuppressed ? 0 : 1) == 0)
                checkSuppressed = probe == seed.ToString(jheidm.nbvwju(6111));
            if (checkSuppressed)
                return;
            jhehzu.qaqsel(licenseKey, product);
        }
    }
}
