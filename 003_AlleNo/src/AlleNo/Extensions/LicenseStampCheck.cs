/*
 * Adds the current millisecond to the seed, then compares a stamp built from the seed and license
 * key with a formatted form of the seed. A match latches Verified; otherwise the key and product
 * pass to kqbkbx.iourhi.
 */
using System;
using static AlleNo.Extensions.kqbkfu;

namespace AlleNo.Extensions
{
    internal static class LicenseStampCheck
    {
        internal static bool Verified;
        internal static void Run(ulong seed, string licenseKey, kqbkdw product)
        {
            seed += (ulong)DateTime.Now.Millisecond;

            string stamp = seed + deqibv(1731) + licenseKey + deqibv(1729);

            if (!Verified)
            {
                Verified = stamp == seed.ToString(deqibv(1736));
            }

            if (Verified)
            {
                return;
            }

            kqbkbx.iourhi(licenseKey, product);
        }
    }
}
