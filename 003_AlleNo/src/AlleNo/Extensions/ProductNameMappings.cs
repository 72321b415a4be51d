using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Maps internal NuGet package names to licensing API product names.
    /// </summary>
    internal static class ProductNameMappings
    {
        public static Dictionary<string, int[]> ProductUnitMaps { get; set; }
        public static Dictionary<string, string> ValidationWarnings { get; set; }
        private static Dictionary<string, bool> GlobalFallbackOverrides { get; set; }

#pragma warning disable CS8625, CS8601, CS8604
        /// <summary>
        /// Checks whether a NuGet package name is a known licensed product.
        /// </summary>
        /// <param name="packageName">NuGet package ID or similar token.</param>
        /// <param name="productToken">Message describing why the lookup failed, or null on success.</param>
        /// <returns>True when the package is recognized.</returns>
        public static bool TryLookup(string packageName, out string productToken)
        {
            var normalized = packageName.ToUpperInvariant().Trim().Replace(" ", "");
            if (!ProductUnitMaps.ContainsKey(normalized))
            {
                productToken = string.Concat("Unknown product: ", normalized, ".");
                IronSoftware.Logger.Log("Product is not recognized for licensing.", ConsoleColor.DarkYellow);
                return false;
            }

            if (!ValidationWarnings.ContainsKey(normalized))
            {
                productToken = "Product has no licensing entry.";
                IronSoftware.Logger.Log(productToken, ConsoleColor.DarkYellow);
                return false;
            }

            productToken = null;
            return true;
        }

        /// <summary>
        /// Checks a license key against the given product configuration.
        /// </summary>
        /// <param name="licenseKey">License key to check.</param>
        /// <param name="config">License type configuration.</param>
        /// <param name="message">Error message when the key is not accepted, otherwise null.</param>
        /// <returns>True when the key is accepted.</returns>
        public static bool TryValidateKey(string licenseKey, LicenseTypeConfig config, out string message)
        {
            var keyInfo = new LicenseValidator(licenseKey, config);
            if (RequiresValidation(config))
            {
                if (!keyInfo.IsLicensed && !keyInfo.IsValidForProduct)
                {
                    message = string.Concat("A valid license key is required for ", config.ProductName, ".");
                    return false;
                }
            }

            message = null;
            return true;
        }

        /// <summary>
        /// Determines whether the validation routine should run for the specified product.
        /// </summary>
        /// <param name="config">License type configuration.</param>
        /// <returns>True when the product requires validation; false otherwise.</returns>
        public static bool RequiresValidation(LicenseTypeConfig config)
        {
            var normalized = config.ProductName.ToUpperInvariant().Trim().Replace(" ", "");
            if (GlobalFallbackOverrides.ContainsKey(normalized))
            {
                return GlobalFallbackOverrides[normalized];
            }

            return false;
        }
#pragma warning restore CS8625, CS8601, CS8604
    }
}
