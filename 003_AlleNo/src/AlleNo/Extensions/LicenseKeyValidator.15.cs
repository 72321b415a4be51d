/*
 * Validates a license key for a product by passing a stored seed and the key to a first checking
 * stage, and turns any exception into a licensing error.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidator
    {
        public static bool Validate(string licenseKey, LicensedProduct product, out string message)
        {
            // Set first so the message has a value even if the seed lookup throws before Check
            // runs.
            message = "";

            try
            {
                ulong seed = (ulong)ObfuscatedIntegers.Get(56);
                return LicenseKeyStage1.Check(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // The error text joins any partial message, a stored string and the exception's
                // text, then trims surrounding whitespace.
                throw new LicensingException(product, (message + ObfuscatedStrings.Get(31403) + ex.Message).Trim());
            }
        }
    }
}
