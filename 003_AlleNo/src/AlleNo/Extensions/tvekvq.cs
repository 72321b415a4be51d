/*
 * Checks a license key for a product through a seeded checker, turning any exception into a
 * LicensingException that carries the checker's message.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class tvekvq
    {
        public static bool cncjnd(string licenseKey, tvelgg product, out string message)
        {
            message = "";
            try
            {
                ulong seed = (ulong)tvelid.vlqgvg(65);
                return tvekvr.nylcuy(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Trim drops the surrounding whitespace, for example when the message is still
                // empty.
                throw new IronSoftware.Exceptions.LicensingException(product, (message + tvelic.vlqgvd(1661) + ex.Message).Trim());
            }
        }
    }
}
