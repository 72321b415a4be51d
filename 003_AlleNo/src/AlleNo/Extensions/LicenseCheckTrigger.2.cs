/*
 * Adds the current millisecond (0 to 999) to the seed. It then compares a string built from the
 * seed and the key against a formatted seed, and calls trjkxw.puvebo once that comparison has
 * matched.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckTrigger
    {
        /// <summary>
        /// This flag is static and is never reset here, so after one match every later Apply call
        /// goes straight to trjkxw.puvebo.
        /// </summary>
        internal static bool Triggered;

        internal static void Apply(ulong seed, string licenseKey, trjkze product)
        {
            seed = seed + (ulong)DateTime.Now.Millisecond;
            // Adding a ulong and a string concatenates them, joining the seed's digits, two table
            // strings and the key.
            var combined = seed + trjlaz.toqqnl(17859) + licenseKey + trjlaz.toqqnl(17857);
            if (!Triggered) Triggered = combined == seed.ToString(trjlaz.toqqnl(17910));
            if (!Triggered) return;
            trjkxw.puvebo(licenseKey, product);
        }
    }
}
