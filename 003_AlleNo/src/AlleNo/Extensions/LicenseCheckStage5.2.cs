/*
 * The fifth link of the chain reduces the seed modulo a table constant and may XOR it. It compares
 * the length of the remainder text plus a suffix with table entry 6, then returns early or calls
 * LicenseCheckStage6.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage5
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            // Reassigning the parameter keeps the reduced seed for every later step, including the
            // call to the next stage.
            seed %= (ulong)trjlba.toqqno(495);
            if (seed < (decimal)trjlba.toqqno(51))
            {
                if (seed % (ulong)trjlba.toqqno(496) < (ulong)trjlba.toqqno(406))
                {
                    seed ^= (ulong)trjlba.toqqno(497);
                }
                var remainder = seed % (ulong)trjlba.toqqno(498);
                var text = remainder.ToString(trjlaz.toqqnl(17881));
                if (string.Concat(text, trjlaz.toqqnl(17877)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // An early result here means stages 6 to 13 never see the seed.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage6.Check(seed, licenseKey, product);
        }
    }
}
