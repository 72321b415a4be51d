/*
 * Starts the key check from a table-derived seed and returns the bool from the nine-stage chain.
 * Any exception is rethrown as a LicensingException.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidator
    {
        public static bool Validate(string licenseKey, imdkez product)
        {
            try
            {
                ulong seed = (ulong)imdkgw.cmwfsg(471);
                return LicenseKeyCheckStage1.Check(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string before trimming, so the exception always
                // gets text.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
}
