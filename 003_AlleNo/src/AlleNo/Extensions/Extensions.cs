/*
 * Checks a license key for a product: Validate passes a seed, the key and the product to another
 * check and wraps any failure in a LicensingException, while Probe builds a token from a
 * time-offset seed and the key.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyProbe
    {
        /// <summary>
        /// Shared across all calls; Probe never clears it, and once it is true Probe returns before
        /// making its last call.
        /// </summary>
        internal static bool matched;
        internal static void Probe(ulong seed, string licenseKey, vnhvbw product)
        {
            seed += (ulong)DateTime.Now.Millisecond;
            string token = seed + vnhvdu.yspvfh(4328) + licenseKey + vnhvdu.yspvfh(4326);
            if (!matched)
                matched = token == seed.ToString(vnhvdu.yspvfh(4349));
            if (matched)
                return;
            vnhuzn.vqsapc(licenseKey, product);
        }
    }
    internal static class LicenseValidation
    {
        public static bool Validate(string licenseKey, vnhvbw product)
        {
            try
            {
                ulong seed = (ulong)vnhvdv.yspvfk(957);
                return vnhuyp.rxlfvw(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                vnhvbw failedProduct = product;
                // A null message becomes an empty string, so the Trim call below cannot throw
                // inside the handler.
                string msg = ex.Message ?? "";
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, msg.Trim());
            }
        }
    }
}
