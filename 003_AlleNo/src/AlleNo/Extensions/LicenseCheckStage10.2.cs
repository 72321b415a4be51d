/*
 * The tenth link of the chain has the same shape as the others: it reduces the seed modulo a table
 * constant, may XOR it, and tests the formatted remainder. It either ends the chain here or
 * forwards the changed seed to LicenseCheckStage11.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage10
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            // The seed passed in has already been reduced and possibly XORed by stages 1 to 9; it
            // is not the value first given to Validate.
            seed %= (ulong)trjlba.toqqno(522);
            if (seed < (decimal)trjlba.toqqno(500))
            {
                if (seed % (ulong)trjlba.toqqno(523) < (ulong)trjlba.toqqno(44))
                {
                    seed ^= (ulong)trjlba.toqqno(524);
                }
                var remainder = seed % (ulong)trjlba.toqqno(525);
                var text = remainder.ToString(trjlaz.toqqnl(17594));
                if (string.Concat(text, trjlaz.toqqnl(17551)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // Ending here skips stages 11 to 13 and the final trjkta.cllgpn call.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage11.Check(seed, licenseKey, product);
        }
    }
}
