/*
 * Starts the check chain: passes a seed from nknuvs.gpkltw, the license code and the logging mode
 * to nknuiy.ijvhhe, returns its bool, and rethrows any failure as a LicensingException.
 */
using System;
using IronSoftware.Exceptions;


using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class nknuix
    {
        public static bool yaaprp(
          string licenseCode, 
          nknutt loggingMode, 
          out string urlToRequest)
        {
            urlToRequest = "";
            try
            {
                ulong result = (ulong)nknuvs.gpkltw(68);
                return nknuiy.ijvhhe(result, licenseCode, loggingMode, out urlToRequest);
            }
            catch (Exception ex)
            {
                // urlToRequest was emptied before the try so that the catch can read it. Any text
                // the chain wrote into it before failing comes first in this message.
                throw new LicensingException(loggingMode, (urlToRequest + nknuvr.gpkltt(2416) + ex.Message).Trim());
            }
        }
    }
}
