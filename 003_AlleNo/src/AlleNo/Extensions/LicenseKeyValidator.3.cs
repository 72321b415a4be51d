/*
 * Starts the staged check from a fixed table seed and rethrows any failure from the chain as a
 * LicensingException carrying the trimmed message.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidator
    {
        public static bool Validate(string licenseKey, imbfpe product)
        {
            try
            {
                ulong seed = (ulong)imbfrd.jichoq(955);
                return LicenseKeyCheckStage1.Check(seed, licenseKey, product);
            }
            catch (Exception error)
            {
                // A null message becomes an empty string.
                throw new LicensingException(product, error.Message?.Trim() ?? "");
            }
        }
    }
}
