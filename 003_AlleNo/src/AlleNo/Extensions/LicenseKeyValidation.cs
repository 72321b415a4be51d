/*
 * Checks a license key by passing it, the context and a looked-up seed to another routine, and
 * turns any exception into a LicensingException.
 */
using IronSoftware.Exceptions;
using System;
namespace AlleNo.Extensions {
    internal static class LicenseKeyValidation
    {
        public static bool TryValidate(string licenseKey, jdnijy licenseContext, out string message)
        {
            // Assigned before the try so the out parameter is set and can be prefixed to the error
            // text if a call throws.
            message = string.Empty;
            ulong seed;
            try
            {
                seed = (ulong)jdnilx.uuqnfg(585);
                return jdnido.tekhru(seed, licenseKey, licenseContext, out message);
            }
            catch (Exception ex)
            {
                // The combined text is trimmed, so an empty message leaves no leading whitespace.
                throw new LicensingException(licenseContext, (message + jdnilw.uuqnfd(10736) + ex.Message).Trim());
            }
        }
    }
}
