/*
 * Checks a license key for a product against a looked-up seed, turning any error during the check
 * into a licensing exception.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseValidator {
        public static bool Validate(string licenseKey, LicensedProduct product, out string message) {
            message = "";
            try {
                ulong seed = (ulong)ObfuscatedNumbers.Get(66);
                return LicenseKeyCheck.Validate(seed, licenseKey, product, out message);
            } catch (System.Exception ex) {
                // The message so far, a looked-up string and the inner error text are joined, then
                // trimmed.
                throw new IronSoftware.Exceptions.LicensingException(product, (message + ObfuscatedStrings.Get(14125) + ex.Message).Trim());
            }
        }
    }
}
