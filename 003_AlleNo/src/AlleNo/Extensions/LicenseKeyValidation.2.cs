/*
 * Checks license key text for one product and wraps any exception from the check in a
 * LicensingException.
 */
#nullable enable
using IronSoftware.Exceptions;
using System;
namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidation
    {
        public static bool Validate(string? text, dxrdos licensedProduct, out string? errorMessage)
        {
            // Set before the try so the catch has a defined value even if the check throws before
            // assigning it.
            errorMessage = "";
            try
            {
                ulong seed = (ulong)dxrdqs.kfvkos(56);
                return dxrdfe.cfjqob(seed, text, licensedProduct, out errorMessage);
            }
            catch (Exception ex)
            {
                // Trim strips any whitespace at either end of the combined message.
                throw new LicensingException(licensedProduct, (errorMessage + dxrdqr.kfvkop(26128) + ex.Message).Trim());
            }
        }
    }
}
