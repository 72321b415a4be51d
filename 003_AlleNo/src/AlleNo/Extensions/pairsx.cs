/*
 * Validates a license key for a product through pairsy.mdggeo and rethrows any failure as a
 * LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class pairsx
    {
        public static bool audhoi(string licenseKey, paisdp product, out string message)
        {
            message = "";
            try
            {
                return pairsy.mdggeo((ulong)paisfm.wxhjtb(68), licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Whatever message holds when the call throws is joined with the exception text
                // and trimmed.
                throw new LicensingException(product, (message + paisfl.wxhjsy(22048) + ex.Message).Trim());
            }
        }
    }
}
