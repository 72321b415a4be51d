/*
 * Checks a license key for a product by passing it, with a computed seed, to another routine, and
 * rethrows any failure as a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseValidation
    {
        public static bool Validate(string licenseKey, vtthwh product, out string message)
        {
            // Assigned before the try so the catch block can read it.
            message = "";
            try
            {
                ulong seed = (ulong)vtthyg.xmfnpt(69);
                return vtthln.euhdvs(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Keeps any message set before the failure as a prefix.
                throw new LicensingException(product, (message + "Error during validation: " + ex.Message).Trim());
            }
        }
    }
}
