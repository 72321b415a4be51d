/*
 * The fourth link of the chain reduces the seed modulo a table constant, may XOR it, and tests the
 * formatted remainder. It ends the chain here or hands the updated seed to LicenseCheckStage5.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage4
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(490);
            if (seed < (decimal)trjlba.toqqno(491))
            {
                if (seed % (ulong)trjlba.toqqno(339) < (ulong)trjlba.toqqno(492))
                {
                    seed ^= (ulong)trjlba.toqqno(493);
                }
                var remainder = seed % (ulong)trjlba.toqqno(494);
                var text = remainder.ToString(trjlaz.toqqnl(17506));
                // The format string and the suffix both come from the string table, so the length
                // being tested depends on their contents as well as on the remainder.
                if (string.Concat(text, trjlaz.toqqnl(17504)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // Returning here stops the chain before stage 5.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage5.Check(seed, licenseKey, product);
        }
    }
}
