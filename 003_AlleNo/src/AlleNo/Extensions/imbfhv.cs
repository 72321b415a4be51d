/*
 * This public entry starts the chain at imbfhw.wgfxfc with a fixed seed. Any exception it throws
 * is rethrown as a LicensingException for the product.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class imbfhv
    {
        public static bool qsacnd(string licenseKey, imbfpe product)
        {
            try
            {
                ulong seed = (ulong)imbfrd.jichoq(474);
                return imbfhw.wgfxfc(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // A null message becomes an empty string before it is trimmed.
                string message = ex.Message ?? "";
                throw new LicensingException(product, message.Trim());
            }
        }
    }
}
