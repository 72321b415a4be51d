/*
 * Validates a license key by passing a seed, the key and a context to jbqxco.orbxug, and rethrows
 * any failure as a licensing exception.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseState
    {
        internal static bool IsValidated;
    }

    internal static class LicenseKeyValidator
    {
        public static bool TryValidate(string licenseKey, jbqxis context, out string message)
        {
            // Assigned before the try so the catch block can read it even if the call throws
            // first.
            message = "";
            try
            {
                var seed = (ulong)jbqxkp.btadoh(583);
                return jbqxco.orbxug(seed, licenseKey, context, out message);
            }
            catch(Exception ex)
            {
                // Any partial message is kept ahead of the exception text.
                throw new IronSoftware.Exceptions.LicensingException(context, (message + jbqxko.btadoe(16667) + ex.Message).Trim());
            }
        }
    }
}
