/*
 * Passes a fixed seed, the key and the product to thpdgh.tijabd. Any exception is rethrown as a
 * LicensingException that carries the product and the trimmed message, and a null message is read
 * as empty.
 */
using System;
namespace AlleNo.Extensions
{
    internal static class thpdgg
    {
        public static bool imipjz(string licenseKey, thpdiz product)
        {
            try
            {
                ulong seed = (ulong)thpdkw.nixbtq(956);
                return thpdgh.tijabd(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                if (message == null) { message = ""; }
                throw new IronSoftware.Exceptions.LicensingException(product, message.Trim());
            }
        }
    }
}
