/*
 * Entry to the boolean chain. It starts ffeugj.glmdkj from a fixed table seed and turns any
 * exception into a LicensingException carrying the trimmed message, or an empty string when the
 * message is null.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions
{
    internal static class ffeugi
    {
        public static bool jaxgak(string licenseKey, ffeunr product)
        {
            try
            {
                ulong seed = (ulong) ffeupq.oktnyn(475);
                return ffeugj.glmdkj(seed, licenseKey, product);
            }
            catch (Exception exception)
            {
                throw new LicensingException(product, (exception.Message == null ? "" : exception.Message.Trim()));
            }
        }
    }
}
