/*
 * The ninth link of the chain reduces the seed modulo a table constant and may XOR it. It tests
 * the length of the remainder text with its suffix, then returns early or passes the seed to
 * LicenseCheckStage10.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage9
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(516);
            if (seed < (decimal)trjlba.toqqno(517))
            {
                if (seed % (ulong)trjlba.toqqno(518) < (ulong)trjlba.toqqno(519))
                {
                    // The XOR is applied to the already reduced seed, so its result can be larger
                    // than the modulo divisor.
                    seed ^= (ulong)trjlba.toqqno(520);
                }
                var remainder = seed % (ulong)trjlba.toqqno(521);
                var text = remainder.ToString(trjlaz.toqqnl(17508));
                if (string.Concat(text, trjlaz.toqqnl(17526)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // An early return here skips stages 10 to 13.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage10.Check(seed, licenseKey, product);
        }
    }
}
