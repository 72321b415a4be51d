/*
 * The eighth link of the chain reduces the seed, may XOR it, and measures the formatted remainder
 * plus a suffix. It either ends the chain here or calls LicenseCheckStage9 with the updated seed.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage8
    {
        internal static bool Check(ulong seed, string licenseKey, trjkze product)
        {
            seed %= (ulong)trjlba.toqqno(510);
            if (seed < (decimal)trjlba.toqqno(511))
            {
                if (seed % (ulong)trjlba.toqqno(512) < (ulong)trjlba.toqqno(513))
                {
                    seed ^= (ulong)trjlba.toqqno(514);
                }
                // The remainder is used only to build the text whose length is tested next; the
                // seed itself stays as it was after the XOR step.
                var remainder = seed % (ulong)trjlba.toqqno(515);
                var text = remainder.ToString(trjlaz.toqqnl(17440));
                if (string.Concat(text, trjlaz.toqqnl(17502)).ToCharArray().Count() < trjlba.toqqno(6))
                {
                    // Returning here stops the chain before stage 9.
                    return trjlba.toqqno(0) != 0;
                }
            }
            return LicenseCheckStage9.Check(seed, licenseKey, product);
        }
    }
}
