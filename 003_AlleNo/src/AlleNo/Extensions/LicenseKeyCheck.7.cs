/*
 * Validate starts the LicenseCheckStage1 to LicenseCheckStage13 chain with a seed taken from the
 * constant table, and returns the chain's result.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCheck
    {
        public static bool Validate(string licenseKey, trjkze product)
        {
            try
            {
                var seed = (ulong)trjlba.toqqno(473);
                return LicenseCheckStage1.Check(seed, licenseKey, product);
            }
            catch (Exception exception)
            {
                // Any exception becomes a LicensingException that carries the product and the
                // trimmed message; the original exception is not attached as an inner exception.
                throw new LicensingException(product, exception.Message?.Trim() ?? "");
            }
        }
    }
}
