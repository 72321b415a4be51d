/*
 * Checks a license key for a product through an external call and turns any thrown error into a
 * LicensingException. A static flag is kept alongside for shared state.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions;
internal static class LicenseCheckState
{
        internal static bool IsConfirmed;
}
internal static class LicenseKeyValidator
{
        public static bool TryValidate(string licenseKey, fhawpe product, out string message)
        {
            // Set before the try so the catch can build its text even if the call throws before
            // assigning message.
            message = "";
            try
            {
                ulong seed = (ulong)fhawrd.mftaav(585);
                return fhawiu.wtqjoy(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Trim removes leading whitespace left when message is still empty.
                throw new LicensingException(product, (message + fhawrc.mftaas(3336) + ex.Message).Trim());
            }
        }
}
