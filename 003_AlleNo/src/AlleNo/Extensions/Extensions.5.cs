/*
 * Validates a license key for a product by seeding a check chain from a numeric resource and
 * rethrowing any failure as a LicensingException. A second class mixes the current millisecond
 * into a seed, sets a shared static flag from a string comparison, and passes the key to
 * LicenseHandler while that flag is false.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseCheckTail
    {
        internal static bool Verified = false;
        internal static void Run(ulong seed, string licenseKey, LicenseProduct product)
        {
            seed += (ulong)System.DateTime.Now.Millisecond;
            var composite = seed.ToString() + ResourceStrings.Get(4619) + licenseKey + ResourceStrings.Get(4617);
            // The flag is only recomputed while false, and because it is static it stays set
            // across calls.
            if ((!Verified ? 0 : 1) == 0)
                Verified = composite == seed.ToString(ResourceStrings.Get(4656));
            // This is true when Verified is set, so Handle is skipped.
            if ((!Verified ? 1 : 0) == 0)
                return; 
            LicenseHandler.Handle(licenseKey, product);
        }
    }

    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey, LicenseProduct product)
        {
            try
            {
                var seed = (ulong)ResourceNumbers.Get(473);
                return LicenseCheckChain.Check(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // A null message becomes empty before trimming.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
