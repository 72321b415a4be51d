/*
 * Checks a license key for a product and returns the result and message; any exception during the
 * check becomes a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseVerification
    {
        public static bool Verify(string licenseKey, imbfpe product, out string message)
        {
            // The out message is set first so the catch can still use it if the check throws
            // early.
            message = "";

            try
            {
                return imbfek.uenpxv((ulong)imbfrd.jichoq(69), licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // The message text joins the partial message, a separator text and the original
                // error, trimmed.
                throw new LicensingException(product, $"{message}{imbfrc.jichon(1175)}{ex.Message}".Trim());
            }
        }
    }
}
