/*
 * The twelfth link reduces the seed, may XOR it, and formats the remainder. It ends the chain
 * early when the text plus a suffix is shorter than table entry 6; otherwise it forwards the seed
 * to LicenseCheckStage13.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage12
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(531);
            if (seed < (decimal)trjlba.toqqno(35))
            {
                if (seed % (ulong)trjlba.toqqno(532) < (ulong)trjlba.toqqno(51))
                {
                    seed ^= (ulong)trjlba.toqqno(533);
                }
                // The seed itself is not replaced by this remainder; only the text built from the
                // remainder is tested.
                var remainder = seed % (ulong)trjlba.toqqno(534);
                var text = remainder.ToString(trjlaz.toqqnl(17152));
                if (string.Concat(text, trjlaz.toqqnl(17636)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // On this path LicenseCheckStage13 and trjkta.cllgpn are never reached.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage13.Check(seed, licenseKey, product);
        }
    }
}
