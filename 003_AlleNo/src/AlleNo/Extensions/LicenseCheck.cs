/*
 * Starts the chained license check: a seed taken from esasdq.repwcz(68) goes to
 * LicenseCheckStage1, whose boolean is returned as is, and any exception is rethrown as a
 * LicensingException carrying the product and the message text written so far.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseCheck
    {
        public static bool Validate(string? licenseKey, esasbr product, out string? message)
        {
            message = "";

            try
            {
                var seed = (ulong)esasdq.repwcz(68);
                return LicenseCheckStage1.Verify(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (message + esasdp.repwcw(26170) + ex.Message).Trim());
            }
        }
    }
}
