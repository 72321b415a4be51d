/*
 * Checks a license key for a product through another validator, and wraps any exception in a
 * LicensingException.
 */
using System;

#nullable disable

namespace AlleNo.Extensions
{
    internal static class trjkpa
    {
        public static bool bxyjwc(string licenseKey, trjkze product, out string message)
        {
            message = "";
            try
            {
              return
                trjkpb.wxdetu((ulong) trjlba.toqqno(66), licenseKey, product, out message);
            }
            catch (Exception ex)
            {
              // Combines any message set before the failure with the exception text, then trims
              // the result.
              throw new IronSoftware.Exceptions.LicensingException(product, (message + trjlaz.toqqnl(18741) + ex.Message).Trim());
            }
        }
    }
}
