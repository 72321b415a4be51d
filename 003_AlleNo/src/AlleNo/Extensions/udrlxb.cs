/*
 * Entry point that starts the chain at udrlxc.ueoisl with a fixed table seed and wraps any
 * exception in a LicensingException carrying the product, any out message already set and the
 * error text.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class udrlxb
    {
        public static bool rwpakm(string licenseKey, udrmcw product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)udrmes.kmpgxu(588);
                return udrlxc.ueoisl(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (message + udrmer.kmpgxr(46123) + ex.Message).Trim());
            }
        }
    }
}
