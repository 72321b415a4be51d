using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Builds the text forms of license keys.
    /// </summary>
    internal static class LicenseKeyFormatter
    {
        /// <summary>
        /// Builds the key text of a license
        /// </summary>
        /// <param name="license">License</param>
        /// <returns>Key text</returns>
        public static string FormatKey(fbusic license)
        {
            // Prefix, soddke, then the two normalized values, separated by colons.
            string encrip = $"{fbusjy.bbmefj(3978)}{license.soddke}:{NormalizeDomain(license.soddkf)}:{NormalizeDomain(license.soddkj)}";
            return encrip;
        }
        /// <summary>
        /// Used for CodeSigning
        /// </summary>
        /// <param name="license"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        public static string FormatSigningKey(fbusic license, string signature = null)
        {
            string encrip = $"Key:{ license.soddke}:Expires:{ NormalizeDomain(license.soddkj)}";
            if (!String.IsNullOrEmpty(signature))
            {
                // The space after "Signature:" is part of the text, so the output depends on it.
                encrip += $":Signature: { signature}";
            }
            return encrip;
        }
        /// <summary>
        /// Consumers may modify this value to help extend the data structure (UNSTABLE)
        /// </summary>
        /// <param name="license"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string FormatDescription(fbusic license, string type = null)
        {
            // The type is appended after another colon, e.g. "...:Type::full".
            string encrip = $"Key:{license.soddke}:Developers:{NormalizeDomain(license.soddkf)}:Type:";
            if (!String.IsNullOrEmpty(type))
            {
                encrip += $":{ type}";
            }
            return encrip;
        }
        /// <summary>
        /// Used in final validation of a license
        /// </summary>
        /// <param name="license"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        public static string FormatValidationKey(fbusic license, string suffix = null)
        {
            string encrip = $"{ license.soddke}:{NormalizeDomain(license.soddkf)}:Encoded";
            if (!String.IsNullOrEmpty(suffix))
            {
                encrip += $":{ suffix}";
            }
            return encrip;
        }
        /// <summary>
        /// Used in final validation of a license
        /// </summary>
        /// <param name="key"></param>
        /// <param name="rollup"></param>
        /// <param name="suffix"></param>
        /// <returns></returns>
        public static string FormatRollup(string key, string rollup, string suffix = null)
        {
            string encrip = $"{fbusjy.bbmefj(344)}{key}:Rollup:{rollup}:License:";
            if (!String.IsNullOrEmpty(suffix))
            {
                encrip += $":{ suffix}";
            }
            return encrip;
        }

        /// <summary>
        /// Any value, true or false, gives "fr"; only null gives "en".
        /// </summary>
        public static string SelectLanguage(bool? flag = null)
        {
            if (!flag.HasValue)
            {
                return "en";
            }
            else
            {
                return "fr";
            }
        }

        /// <summary>
        /// Prepares a domain name
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string NormalizeDomain(string value)
        {
            if (String.IsNullOrEmpty(value))
                return String.Empty;
            // A value without a dot gets "/" (unless it already ends with one) and then ".", e.g.
            // "localhost" becomes "localhost/.". Values containing a dot are returned unchanged.
            if (!value.Contains("."))
            {
                if (!value.EndsWith("/"))
                    value += '/';
                value += '.'; // add terminator
            }
            return value;
        }

    }


}
