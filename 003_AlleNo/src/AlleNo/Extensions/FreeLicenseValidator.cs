/*
 * Checks license key strings against fixed in-memory tables, normalizing keys the same way
 * everywhere: invariant uppercase, trimmed, with "LICENSE-KEY:" removed. IsValidLicense requires a
 * key in both AllowedLicenses and MessageMap. IsPermitted passes every key not in Denylisted and
 * defers denylisted keys to LicenseValidationResult.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    static class FreeLicenseValidator
    {
        public static Dictionary<string, int[]> AllowedLicenses { get; set; } = new Dictionary<string, int[]>(){
                    { "IRONSUITE", new int[]{ 1,2,3,4,5,6,7, 100 } },
                    { "IRONOFFICE.EXCEL", new int[] { 1,2,3,4,5,6,7, 101 } },
                    { "IRONXL.LITE", new int[] { 201 } },
                };

        public static Dictionary<string, string> MessageMap { get; set; } = new Dictionary<string, string>(){
                    { "IRONOFFICE.EXCEL", "IronOffice for Excel is deprecated. It is now available as free of charge, fully unlocked IronXL.Lite NuGet." },
                };

        private static Dictionary<string, bool> Denylisted { get; set; } = new Dictionary<string, bool>(){
                    { "IRONPDF", true },
                    { "IRONOCR", true },
                    { "IRONPDF.ENGINE.BLAZOR.SERVER", true },
                };

        public static bool IsValidLicense(LicenseKeyInfo key, out string message)
        {
            // Overload that uses LicenseContext.Community when building the message.
            return IsValidLicense(key, LicenseContext.Community, out message);
        }

        public static bool IsValidLicense(LicenseKeyInfo key, LicenseContext context, out string message)
        {
            // Uppercasing first lets a lowercase prefix be removed too, so " license-key:ironsuite
            // " becomes "IRONSUITE"; a space after the colon survives, and the lookup then fails.
            string lookup = key.Key.ToUpperInvariant().Trim().Replace("LICENSE-KEY:", "");

            if (!AllowedLicenses.ContainsKey(lookup))
            {
                IronSoftware.Logger.Log("Product license key not recognized", ConsoleColor.DarkRed);
                var candidate = "License key " + lookup + " is not recognized.";
                message = LicenseValidateHelper.CreateLicenseMessage(key, context, candidate, null);
                return false;
            }
            // A key in AllowedLicenses but not in MessageMap still fails; with the shown tables,
            // only IRONOFFICE.EXCEL passes both checks.
            if (!MessageMap.ContainsKey(lookup))
            {
                var candidate = "License key is not valid for this product.";
                message = LicenseValidateHelper.CreateLicenseMessage(key, context, candidate, null);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                return false;
            }
            // Success returns a null message; the MessageMap text is not handed back here.
            message = null;
            return true;
        }

        public static bool IsPermitted(string licenseText, LicenseKeyInfo key, LicenseContext context, out string message)
        {
            message = null;
            // Any key outside Denylisted is permitted at once with a null message.
            if (!IsDenylisted(key))
            {
                return true;
            }

            var result = new LicenseValidationResult(licenseText, key);
            // A denylisted key is refused only when the result reports none of licensed, trial or
            // granted.
            if (!result.IsLicensed && !result.IsTrial && !result.IsGranted)
            {
                string reason = "License key " + key.Key + " is not permitted for this product.";
                message = LicenseValidateHelper.CreateLicenseMessage(key, context, reason, null);
                return false;
            }
            return true;
        }

        public static bool IsDenylisted(LicenseKeyInfo key)
        {
            string lookup = key.Key.ToUpperInvariant().Trim().Replace("LICENSE-KEY:", "");

            if (Denylisted.ContainsKey(lookup))
            {
                // The stored value is returned, so only entries set to true deny.
                return Denylisted[lookup];
            }
            return false;
        }
    }
}
