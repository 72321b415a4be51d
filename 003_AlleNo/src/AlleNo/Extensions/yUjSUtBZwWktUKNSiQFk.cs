/*
 * Checks a license key for a product. Validate builds a seed, hands it with the key and product to
 * a helper, and rethrows any failure as a LicensingException. Run skips its check once the shared
 * static flag has been set.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseTrigger
    {
        /// <summary>
        /// Never reset here, so once true every later Run returns early.
        /// </summary>
        internal static bool matched;

        internal static void Run(ulong seed, string licenseKey, jheibq product)
        {
            // Adds 0 to 999.
            seed += (ulong)DateTime.Now.Millisecond;
            var composed = seed.ToString() + jheidm.nbvwju(7816) + licenseKey + jheidm.nbvwju(7818);
            if (!matched) {
                matched = composed == seed.ToString(jheidm.nbvwju(7811));
            }
            if (matched) {
                return;
            }
            jhehzu.qaqsek(licenseKey, product);
        }
    }

    internal static class LicenseGate
    {
        public static bool Validate(string licenseKey, jheibq product)
        {
            try {
                var seed = (ulong)jheidn.nbvwjx(459);
                return jhehul.mdwrru(seed, licenseKey, product);
            } catch (Exception ex) {
                // A null message becomes an empty string before trimming.
                throw new LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
