/*
 * The eleventh link of the chain reduces the seed modulo its own table constant and may XOR it. It
 * then tests the length of the formatted remainder plus a suffix, and either returns early or
 * forwards the seed to LicenseCheckStage12.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage11
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(526);
            if (seed < (decimal)trjlba.toqqno(33))
            {
                // Both the divisor and the bound come from the table, so whether the XOR runs
                // depends entirely on those entries.
                if (seed % (ulong)trjlba.toqqno(527) < (ulong)trjlba.toqqno(528))
                {
                    seed ^= (ulong)trjlba.toqqno(529);
                }
                var remainder = seed % (ulong)trjlba.toqqno(530);
                var text = remainder.ToString(trjlaz.toqqnl(17614));
                // Count() on the char array comes from System.Linq and equals the string's Length.
                if (string.Concat(text, trjlaz.toqqnl(17610)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage12.Check(seed, licenseKey, product);
        }
    }
}
