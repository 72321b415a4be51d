/*
 * Starts the check from a fixed table seed through fhawmg.vanjoy. Any exception is rethrown as a
 * LicensingException for the product, with the trimmed message, and a null message becomes an
 * empty string.
 */
using QGAJGEO;
using System;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmf
    {
        public static bool ybgmyd(string licenseKey, fhawpe product)
        {
            try
            {
                ulong seed = (ulong)fhawrd.mftaav(954);
                return fhawmg.vanjoy(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                if (message == null)
                    message = "";
                throw new IronSoftware.Exceptions.LicensingException(product, message.Trim());
            }
        }
    }
}
