/*
 * Validates a license key for a product, wrapping any exception raised during validation in a
 * licensing exception that carries the collected message.
 */
namespace AlleNo.Extensions {
    using System.Runtime.CompilerServices;
    internal static class LicenseKeyCheck {
        public static bool Validate(string licenseKey, vnhvbw product, out string message) {
            // Assigned before the try so the catch can still read it if the check throws first.
            message = "";
            try {
                ulong seed = (ulong)vnhvdv.yspvfk(71);
                return vnhuqs.wjvchf(seed, licenseKey, product, out message);
            } catch (System.Exception ex) {
                throw new IronSoftware.Exceptions.LicensingException(product, (message + vnhvdu.yspvfh(7308) + ex.Message).Trim());
            }
        }
    }
}
