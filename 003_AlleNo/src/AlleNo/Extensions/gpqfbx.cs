/*
 * Checks a license key against a license context and returns the result with a message, turning
 * any exception during the check into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class gpqfbx
    {
        public static bool qobfre(string licenseKey, gpqflm licenseContext, out string message)
        {
            // Set before the try so the catch can always read it.
            message = "";
            try
            {
                ulong seed = (ulong)gpqfnm.wbdrwz(56);
                return gpqfby.nahijr(seed, licenseKey, licenseContext, out message);
            }
            catch (Exception ex)
            {
                // Joins any message already written with the exception text, then trims.
                throw new LicensingException(licenseContext, (message + gpqfnl.wbdrww(27498) + ex.Message).Trim());
            }
        }
    }
}
