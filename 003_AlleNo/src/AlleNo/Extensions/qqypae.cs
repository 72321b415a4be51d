/*
 * Starts the key check chain at KeyCheckStep1 with a number from qqytdz.bvtfwh(3716) and returns
 * its boolean. Any exception is rethrown as a LicensingException for the product.
 */
using System;
using IronSoftware.Exceptions;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class qqypae
    {
        public static bool ydxxne(string key, qqyoyd product, out string message)
        {
            message = "";
            try
            {
                return KeyCheckStep1.Loop((ulong)qqytdz.bvtfwh(3716), key, product, out message);
            }
            catch (Exception ex)
            {
                // message keeps the last text any step wrote before the failure, since every step
                // shares it by reference. That text, a fetched separator and the exception message
                // are joined and then trimmed.
                throw new LicensingException(product, $"{message}{qqytdy.bvtfwe(502884)}{ex.Message}".Trim());
            }
        }
    }
}
