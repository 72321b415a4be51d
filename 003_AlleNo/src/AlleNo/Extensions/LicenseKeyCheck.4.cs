/*
 * Checks a license key for a product by handing it, with a computed seed, to another validator,
 * and turns any exception into a LicensingException.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Collections.Concurrent;
    using IronSoftware.Exceptions;
    internal static class LicenseKeyCheck {
        public static bool Validate(string licenseKey, fbusic product, out string message) {
            // Assigned first because the catch block reads it.
            message = "";
            try {
                ulong seed = (ulong)fbusjz.bbmefm(65);
                return fburxl.hllhmb(seed, licenseKey, product, out message);
            } catch (Exception ex) {
                // Joins any partial message with the exception text, then trims.
                throw new LicensingException(product, (message + fbusjy.bbmefj(25323) + ex.Message).Trim());
            }
        }
    }
}
