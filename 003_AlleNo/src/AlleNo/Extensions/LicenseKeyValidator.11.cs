/*
 * Seeds a number from the table and returns what LicenseKeyPreCheck.Check reports for key. Any
 * exception raised on the way becomes a LicensingException.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal static class LicenseKeyValidator
    {
        public static bool uqcgxy(string key, udrmcw exceptionBehaviorEnum)
        {
            try
            {
                ulong number = (ulong)udrmes.kmpgxu(957);
                return LicenseKeyPreCheck.Check(number, key, exceptionBehaviorEnum);
            }
            catch (System.Exception ex)
            {
                // A null message becomes empty before trimming, so the wrapped exception always
                // gets a non-null string.
                throw new LicensingException(exceptionBehaviorEnum, (ex.Message ?? "").Trim());
            }
        }
    }
}
