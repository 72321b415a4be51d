/*
 * Builds message strings from an imdkez result by joining fixed text fragments with its viqwwv
 * value and its normalized viqwww or viqwxa messages. Most variants can append a license key.
 * imdkdj.dtsveb uses jspjwa when an active license matches. NormalizeMessage gives every embedded
 * message a consistent ending, and jspjwd picks between two fixed strings.
 */
using IronXL;
using System.Linq;
using System.Net.NetworkInformation;
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class imdkdo
    {
        public static string jspjvy(imdkez testResult)
        {
            // Unlike the other builders, this one embeds both messages and never appends a license
            // key.
            return imdkgv.cmwfsd(20706) + testResult.viqwwv + imdkgv.cmwfsd(20701) + NormalizeMessage(testResult.viqwww) + imdkgv.cmwfsd(20522) + NormalizeMessage(testResult.viqwxa);
        }

        public static string jspjvz(imdkez testResult, string licenseKey = null)
        {
            var returnKey = imdkgv.cmwfsd(20917) + testResult.viqwwv + imdkgv.cmwfsd(20841) + NormalizeMessage(testResult.viqwxa);

            // The key suffix is added only for a non-null, non-empty key; a whitespace-only key is
            // still appended.
            if (!string.IsNullOrEmpty(licenseKey))
            {
                returnKey += imdkgv.cmwfsd(20196) + licenseKey;
            }

            return returnKey;
        }

        public static string jspjwa(imdkez testResult, string licenseKey = null)
        {
            var returnKey = imdkgv.cmwfsd(20201) + testResult.viqwwv + imdkgv.cmwfsd(20032) + NormalizeMessage(testResult.viqwww) + imdkgv.cmwfsd(20449);

            if (!string.IsNullOrEmpty(licenseKey))
            {
                returnKey += imdkgv.cmwfsd(20304) + licenseKey;
            }

            return returnKey;
        }

        public static string jspjwb(imdkez testResult, string licenseKey = null)
        {
            var returnKey = testResult.viqwwv + imdkgv.cmwfsd(20296) + NormalizeMessage(testResult.viqwww) + imdkgv.cmwfsd(19903);
            if (!string.IsNullOrEmpty(licenseKey))
            {
                returnKey += imdkgv.cmwfsd(19777) + licenseKey;
            }

            return returnKey;
        }

        /// <summary>
        /// Number and Date are inserted exactly as given, with no normalization.
        /// </summary>
        public static string jspjwc(string Number, string Date, string licenseKey = null)
        {
            var returnKey = imdkgv.cmwfsd(19758) + Number + imdkgv.cmwfsd(19169) + Date + imdkgv.cmwfsd(18979);
            if (!string.IsNullOrEmpty(licenseKey))
            {
                returnKey += imdkgv.cmwfsd(19397) + licenseKey;
            }

            return returnKey;
        }

        public static string jspjwd(bool? keyResult = null)
        {
            // Only null selects the first string; both true and false return the second.
            if (!keyResult.HasValue)
            {
                return imdkgv.cmwfsd(19402);
            }

            return imdkgv.cmwfsd(19327);
        }

        /// <summary>
        /// Null or empty messages become empty strings. A message lacking the terminator fragment
        /// gets it appended, with the ending fragment added first if absent. A message that already
        /// contains the terminator anywhere is returned unchanged.
        /// </summary>
        private static string NormalizeMessage(string exception)
        {
            if (string.IsNullOrEmpty(exception))
            {
                return string.Empty;
            }

            if (!exception.Contains(imdkgv.cmwfsd(18615)))
            {
                if (!exception.EndsWith(imdkgv.cmwfsd(18600)))
                    exception += imdkgv.cmwfsd(18600);

                exception += imdkgv.cmwfsd(18615);
            }

            return exception;
        }
    }
}
