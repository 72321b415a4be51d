/*
 * Starts the check chain by passing a seed from jbqxkp.btadoh(65), the license key and the product
 * to jbqwyd.fknbfx, and rethrows any exception as a LicensingException carrying the product, the
 * partial message and the error text.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class jbqwyc
    {
        public static bool dcuxys(string licenseKey, jbqxis product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)jbqxkp.btadoh(65);
                return jbqwyd.fknbfx(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                throw new LicensingException(product, (message + jbqxko.btadoe(17922) + ex.Message).Trim());
            }
        }
    }
}
