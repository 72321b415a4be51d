/*
 * Checks a license key by handing a seed, the key and the context to LicenseKeyCheck.Run, turning
 * any exception into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class UPayload
    {
        public static bool Validate(string licenseKey, LicenseContext context, out string message)
        {
            // Assigned before the try so the catch block can read message even when Run throws
            // first.
            message = "";
            try
            {
                var seed = (ulong)EncodedIntegers.Get(56);
                return LicenseKeyCheck.Run(seed, licenseKey, context, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(context,
                    (message + EncodedStrings.Get(24841) + ex.Message).Trim());
            }
        }
    }
}
