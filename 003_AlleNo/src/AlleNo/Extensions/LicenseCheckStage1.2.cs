/*
 * One link in the check chain: the seed is reduced modulo a table constant and may be XORed, and
 * the length of its formatted remainder is tested. The chain then either ends here or passes the
 * updated seed to LicenseCheckStage2.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage1
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(474);
            // The ulong is widened to decimal for this comparison, which is exact for every ulong
            // value.
            if (seed < (decimal)trjlba.toqqno(475))
            {
                if (seed % (ulong)trjlba.toqqno(476) < (ulong)trjlba.toqqno(17))
                {
                    seed ^= (ulong)trjlba.toqqno(477);
                }
                var remainder = seed % (ulong)trjlba.toqqno(478);
                var text = remainder.ToString(trjlaz.toqqnl(17906));
                if (string.Concat(text, trjlaz.toqqnl(17904)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // Returns without calling any later stage; the result is whatever comparing
                    // table entry 0 with zero gives.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage2.Check(seed, licenseKey, product);
        }
    }
}
