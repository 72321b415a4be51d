/*
 * The third link of the chain reduces the seed modulo a table constant and may XOR it. It tests
 * the length of the formatted remainder, then either returns early or forwards the seed to
 * LicenseCheckStage4.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage3
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(485);
            if (seed < (decimal)trjlba.toqqno(486))
            {
                // The XOR runs only when the seed's residue against this table divisor falls under
                // the bound; otherwise the seed passes on unchanged.
                if (seed % (ulong)trjlba.toqqno(11) < (ulong)trjlba.toqqno(487))
                {
                    seed ^= (ulong)trjlba.toqqno(488);
                }
                var remainder = seed % (ulong)trjlba.toqqno(489);
                var text = remainder.ToString(trjlaz.toqqnl(17528));
                if (string.Concat(text, trjlaz.toqqnl(17485)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // On this early return, the later stages and the trjkta.cllgpn call never run.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage4.Check(seed, licenseKey, product);
        }
    }
}
