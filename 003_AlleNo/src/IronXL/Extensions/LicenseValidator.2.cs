/*
 * Checks a license key for a product and assembly through one delegated call, turning any
 * exception raised during the check into a licensing exception.
 */
using System;
using System.Reflection;
using TorteNo.Exceptions;

namespace IronXL.Extensions
{

    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey, string productName, Assembly assembly, out string message)
        {
            // Sets a preset message first, so the catch block still has text to report if the
            // check throws before writing message itself.
            message = yexryt.qobowp(211797);
            try
            {
                return yexntm.axjhnm((ulong)yexryu.qobowp(2954), licenseKey, productName, assembly, out message);
            }
            catch (Exception ex)
            {
                LicensingException.Throw((message + yexryt.qobowp(211798) + ex.Message).Trim());
                throw new Exception(yexryt.qobowp(211795));
            }
        }
    }
}
