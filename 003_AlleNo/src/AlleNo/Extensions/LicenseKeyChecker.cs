using IronSoftware.Exceptions;
using System;

#nullable disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// Default license checker.
    /// </summary>
    internal static class LicenseKeyChecker
    {
        /// <summary>
        /// Checks if the given key grants rights for the given product or feature.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="product">The product or feature version to check rights for.</param>
        /// <param name="reason">An explanation of why it failed, for descriptive purposes.</param>
        /// <returns>true if the key is valid and allows the specified level, false otherwise.</returns>
        public static bool IsLicensed(string licenseKey, LicensedProduct product, out string reason)
        {
            // Assigned before the try so the catch can read it; an out argument is passed by
            // reference, so text set inside Validate before it throws still appears.
            reason = "";
            try
            {
                ulong seed = (ulong)ConstantTable.GetInt32(50);
                return LicenseKeyValidator.Validate(seed, licenseKey, product, out reason);
            }
            catch (Exception ex)
            {
                // Trim removes the surrounding whitespace when reason is empty; any exception
                // becomes a LicensingException.
                throw new LicensingException(product, (reason + StringTable.GetString(27391) + ex.Message).Trim());
            }
        }
    }
}
