/*
 * Checks a key by seeding a value from imdkgw.cmwfsg(65), running the activation chain, and
 * turning any exception into a licensing exception for the given licensee.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This class contains simple Licensing framework support
    /// </summary>
    internal static class Licensing
    {
        public static bool LicenseKeyValid(string key, imdkez LicensedTo, out string err)
        {
            err = "";
            try
            {
                ulong essence = (ulong)imdkgw.cmwfsg(65);
                return ActivationStep1.IsProductActivated(essence, key, LicensedTo, out err);
            }
            catch (Exception e)
            {
                // err holds whatever the chain wrote before the throw; Trim drops the leading
                // space when err is empty, giving "EX: " plus the message.
                throw new IronSoftware.Exceptions.LicensingException(LicensedTo, (err + " EX: " + e.Message).Trim());
            }
        }
    }
}
