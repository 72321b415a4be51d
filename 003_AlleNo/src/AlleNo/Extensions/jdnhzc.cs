/*
 * Checks a license key against a message and turns any exception raised during the check into a
 * LicensingException carrying the message and the error text.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class jdnhzc
    {
        public static bool cpapct(string licenseKey, jdnijy message, out string errorText)
        {
            // Set before the try so the catch always has text to read, including any text the
            // check wrote through the out parameter before it threw.
            errorText = "";
            try
            {
                var holozoic = (ulong)jdnilx.uuqnfg(68);
                return jdnhzd.qubopn(holozoic, licenseKey, message, out errorText);
            }
            catch (Exception ex)
            {
                throw new LicensingException(message, (errorText + jdnilw.uuqnfd(14773) + ex.Message).Trim());
            }
        }
    }
}
