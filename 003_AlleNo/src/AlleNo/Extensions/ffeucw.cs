using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    static class ffeucw
    {
        /// <summary>
        /// Checks a licence key for the given product and reports a result message. The chain of
        /// LicenseKeyCheck steps below does the actual checking.
        /// </summary>
        public static bool txyoej(string licenseKey, ffeunr product, out string message)
        {
            // The message is set before the try block so that the catch handler always has text to
            // build on, even when the first step throws.
            message = ffeupp.oktnyk(31502);
            try
            {
                // The first seed is taken from the numeric lookup table rather than from the key.
                // Each step then reduces it further.
                ulong seed = (ulong) ffeupq.oktnyn(70);
                return LicenseKeyCheck01.Verify(seed, licenseKey, product, out message);
            }
            catch (Exception exception)
            {
                // Any exception from the chain is rethrown as a LicensingException for this
                // product. Its text is the message so far followed by the exception text, trimmed.
                throw new IronSoftware.Exceptions.LicensingException(product,
                    (message + ffeupp.oktnyk(31500) + exception.Message).Trim());
            }
        }
    }
}
