/*
 * Holds two static checks: one looks for either of two English language-pack phrases in a license
 * string, the other treats an attached debugger or an app domain name ending in exe as a debug
 * run.
 */
using IronXL.Formatting;
using IronXL.Maths;
using IronXL.Validation;
using System;
using System.Diagnostics;
using System.Linq;

namespace IronXL.Extensions
{
    internal static class Helper
    {
        public static bool IsLicensedCodePlex(string license)
        {
            // Either phrase anywhere in the license counts; a null license throws.
            if (license.Contains(Languages.EnglishLanguagePack.WasCreatedForCodePlexUserIsHoping) || license.Contains(Languages.EnglishLanguagePack.StillIgnoreNotificationsAfterSeveralWarnings))
            {
                return true;
            }
            return false;
        }

        public static bool IsDebug()
        {
            if (Debugger.IsAttached)
            {
                return true;
            }

            try
            {
                // Any exception while reading the domain name is swallowed, so the method returns
                // false.
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith("exe"))
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;

        }
    }
}
