/*
 * Validates a license key for a product by calling jhehyw.yqliot with a fixed starting seed and
 * returning its result. Any exception from that call is rethrown as a LicensingException for the
 * same product.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class jhehyv
    {
        public static bool cktyrn(string licenseKey, jheibq product)
        {
            try
            {
                ulong seed = (ulong)jheidn.nbvwjx(946);
                return jhehyw.yqliot(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                jheibq failedProduct = product;
                string message = ex.Message;
                // A null message becomes empty so Trim cannot throw. Only the product and the
                // trimmed text go into the new exception.
                if ((message == null ? 0 : 1) == 0)
                    message = "";
                throw new IronSoftware.Exceptions.LicensingException(failedProduct, message.Trim());
            }
        }
    }
}
