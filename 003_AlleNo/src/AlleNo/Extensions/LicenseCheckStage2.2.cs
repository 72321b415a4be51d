/*
 * The second link of the chain reduces the seed modulo a table constant, may XOR it, and tests the
 * formatted remainder's length. It either returns early or passes the changed seed to
 * LicenseCheckStage3.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage2
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(479);
            // Seeds at or above this bound skip the inner checks and go straight to the next
            // stage.
            if (seed < (decimal)trjlba.toqqno(480))
            {
                if (seed % (ulong)trjlba.toqqno(481) < (ulong)trjlba.toqqno(482))
                {
                    seed ^= (ulong)trjlba.toqqno(483);
                }
                var remainder = seed % (ulong)trjlba.toqqno(484);
                var text = remainder.ToString(trjlaz.toqqnl(17442));
                if (string.Concat(text, trjlaz.toqqnl(17416)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // An early return here ends the chain, so stages 3 to 13 are skipped.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage3.Check(seed, licenseKey, product);
        }
    }
}
