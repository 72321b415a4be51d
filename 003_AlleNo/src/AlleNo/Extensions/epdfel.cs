using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Licensing
    /// </summary>
    ///
    internal static class epdfel
    {
        /// <summary>
        /// Accepts the license key to be validated
        /// </summary>
        ///
        /// <param name="licenseKey">
        /// Taking licensekey to be validated in method params
        /// </param>
        ///
        public static bool skkqii(string licenseKey, epdflf product, out string message)
        {
            // Initialised before the try so the catch block can always prefix it.
            message = "";

            try
            {
                // The starting seed is a fixed table value, so the path through the chain depends
                // only on the table and the clock.
                ulong seed = (ulong)epdfne.vyicga(582);
                return epdfem.fbshpk(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Any failure in the chain, including one from an inner step, is rethrown as a
                // LicensingException with the message text joined to the error.
                throw new LicensingException(product, (message + epdfnd.vyicfx(48937) + ex.Message).Trim());
            }
        }
    }
}
