/*
 * Checks a license key for a product by passing it, with a seed value, to a validation routine,
 * and turns any exception into a LicensingException that carries whatever message was gathered.
 */
using System;

using IronXL.DataValidations;
using IronSoftware.Exceptions;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    internal static class LicenseStatus
    {
        internal static bool IsConfirmed;
    }
    internal static class LicenseKeyCheck
    {
        public static bool TryValidate(string licenseKey, jpjchf product, out string message)
        {
            // Set before the try so that the catch block can read it.
            message = "";
            try
            {
                ulong seed = (ulong)jpjcjf.wfdlyg(590);
                return jpjccc.xghlkl(seed, licenseKey, product, out message);
            }
            catch (System.Exception ex)
            {
                // The combined text is trimmed so that leading or trailing whitespace is dropped.
                throw new LicensingException(product, (message + jpjcje.wfdlyd(15972) + ex.Message).Trim());
            }
        }
    }
}
