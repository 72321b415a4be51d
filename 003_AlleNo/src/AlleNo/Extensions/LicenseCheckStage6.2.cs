/*
 * The sixth link of the chain reduces the seed, may XOR it, and checks the formatted remainder's
 * length. It either ends the chain or passes the seed on to LicenseCheckStage7.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage6
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(499);
            // This uses the same bound entry as LicenseCheckStage10, but the seed has been reduced
            // by a different divisor beforehand.
            if (seed < (decimal)trjlba.toqqno(500))
            {
                if (seed % (ulong)trjlba.toqqno(501) < (ulong)trjlba.toqqno(502))
                {
                    seed ^= (ulong)trjlba.toqqno(503);
                }
                var remainder = seed % (ulong)trjlba.toqqno(504);
                var text = remainder.ToString(trjlaz.toqqnl(17908));
                if (string.Concat(text, trjlaz.toqqnl(17439)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // When this returns, LicenseCheckStage7 onward never runs.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage7.Check(seed, licenseKey, product);
        }
    }
}
