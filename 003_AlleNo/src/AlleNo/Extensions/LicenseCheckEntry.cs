/*
 * Reduces a seed through modulo and XOR steps driven by table constants, then either stops early
 * or passes the seed, license key and product to LicenseCheckTrigger.Apply. Unlike the stage
 * chain, it returns nothing.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckEntry
    {
        internal static void Run(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(468);
            if (seed < (ulong)trjlba.toqqno(469))
            {
                if (seed % (ulong)trjlba.toqqno(470) < (ulong)trjlba.toqqno(37))
                {
                    seed ^= (ulong)trjlba.toqqno(471);
                }
                var remainder = seed % (ulong)trjlba.toqqno(472);
                // String.GetHashCode is randomized per process on .NET Core, so for the same seed
                // the length tested next can differ from run to run.
                var hash = remainder.ToString(trjlaz.toqqnl(17879)).GetHashCode();
                // The int text can start with a minus sign, and that sign counts toward the
                // length.
                if ((hash.ToString() + trjlaz.toqqnl(17887)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    return;
                }
            }
            LicenseCheckTrigger.Apply(seed, licenseKey, product);
        }
    }
}
