/*
 * Checks a license key for a product through a seeded call to another checker, turning any
 * exception into a LicensingException.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class udrlsq
    {
        public static bool uvugts(string licenseKey, udrmcw product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)udrmes.kmpgxu(66); return udrlsr.uhrmfz(seed, licenseKey, product, out message);
            }
            catch (Exception e)
            {
                // Because message is an out parameter, any text set before the failure precedes
                // the exception's own message.
                throw new LicensingException(product, (message + udrmer.kmpgxr(41545) + e.Message).Trim());
            }
        }
    }
}
