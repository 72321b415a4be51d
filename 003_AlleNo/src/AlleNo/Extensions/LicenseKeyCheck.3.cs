/*
 * Checks a license key for a product and returns the result with a message; any exception during
 * the check is rethrown as a LicensingException carrying that message.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheck
    {
        public static bool TryValidate(string licenseKey, nknutt product, out string message)
        {
            // Assigned before the try so the catch can prepend whatever message the check produced
            // to the exception text.
            message = "";
            try
            {
                ulong seed = (ulong)nknuvs.gpkltw(585);
                return nknunj.liwygc(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (message + nknuvr.gpkltt(6155) + ex.Message).Trim());
            }
        }
    }
}
