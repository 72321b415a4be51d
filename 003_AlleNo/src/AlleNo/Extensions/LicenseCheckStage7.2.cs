/*
 * The seventh link of the chain reduces the seed modulo a table constant and may XOR it. It tests
 * the length of the formatted remainder, then stops early or forwards the seed to
 * LicenseCheckStage8.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage7
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(505);
            // This bound is the same table entry that LicenseCheckStage3 uses.
            if (seed < (decimal)trjlba.toqqno(486))
            {
                if (seed % (ulong)trjlba.toqqno(506) < (ulong)trjlba.toqqno(507))
                {
                    seed ^= (ulong)trjlba.toqqno(508);
                }
                var remainder = seed % (ulong)trjlba.toqqno(509);
                var text = remainder.ToString(trjlaz.toqqnl(17418));
                if (string.Concat(text, trjlaz.toqqnl(17463)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // On an early return, stages 8 to 13 and the final trjkta.cllgpn call are
                    // skipped.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage8.Check(seed, licenseKey, product);
        }
    }
}
