/*
 * Formats the license messages used by the validation classes, either from fields of a qmdzia
 * record or from plain strings. Most of them append ". DETAILS: " and the details when the details
 * are non-empty. FormatValue marks values that contain no apostrophe by adding "*" and a closing
 * "'".
 */
using System;
using System.Security;
using System.Security.Cryptography;
#nullable enable
namespace AlleNo.Extensions
{
    internal static class qmdzgn
    {
        /// <summary>
        /// Produces "PRODUCT:&lt;rkqsef&gt;; EXPIRY:&lt;rkqseg&gt;; PRODUCTID:&lt;rkqsek&gt;", with
        /// the last two passed through FormatValue.
        /// </summary>
        public static string cngdrl(qmdzia license)
        {
            string[] parts = {
                "PRODUCT:",
                license.rkqsef,
                "; EXPIRY:",
                FormatValue(license.rkqseg),
                "; PRODUCTID:",
                FormatValue(license.rkqsek)
            };
            return string.Concat(parts);
        }

        /// <summary>
        /// rkqsef goes unformatted after the 'EXPIRY:' label and rkqsek is formatted, e.g. rkqsef
        /// "X" and rkqsek "PID" give "INVALID LICENSE KEY 'EXPIRY:X', 'PRODUCTID:PID*'".
        /// </summary>
        public static string cngdrm(qmdzia license, string? details = null)
        {
            var message = "INVALID LICENSE KEY 'EXPIRY:" + license.rkqsef + "', 'PRODUCTID:" +
                          FormatValue(license.rkqsek);
            if (!string.IsNullOrEmpty(details))
            {
                message = message + ". DETAILS: " + details;
            }

            return message;
        }

        /// <summary>
        /// rkqseg is formatted after the PRODUCTID label, and the text ends with ";EXPIRY:"
        /// followed directly by the optional details.
        /// </summary>
        public static string cngdrn(qmdzia license, string? details = null)
        {
            string[] parts = {
                "PRODUCT:",
                license.rkqsef,
                "; PRODUCTID:",
                FormatValue(license.rkqseg),
                ";EXPIRY:"
            };
            var message = string.Concat(parts);
            if (!string.IsNullOrEmpty(details))
            {
                message = message + ". DETAILS: " + details;
            }

            return message;
        }

        public static string cngdro(qmdzia license, string? details = null)
        {
            var message = license.rkqsef + "; EXPIRY:" + FormatValue(license.rkqseg);
            if (!string.IsNullOrEmpty(details))
            {
                message = message + ". DETAILS: " + details;
            }

            return message;
        }

        /// <summary>
        /// The hardware part is fixed text, not taken from any argument.
        /// </summary>
        public static string cngdrp(string product, string productId, string? details = null)
        {
            string[] parts = {
                "PRODUCT:",
                product,
                "; PRODUCTID:",
                productId,
                "; HARDWARE: HWIDcheck"
            };
            var message = string.Concat(parts);
            if (!string.IsNullOrEmpty(details))
            {
                message = message + ". DETAILS: " + details;
            }

            return message;
        }

        /// <summary>
        /// Returns "[X]" only for a null value; true and false both give an empty string.
        /// </summary>
        public static string cngdrq(System.Nullable<bool> value = null)
        {
            if (!value.HasValue)
            {
                return "[X]";
            }

            return "";
        }

        public static string cngdrr(string licensedFor, string product)
        {
            string[] parts = {
                "INVALID LICENSE KEY FOR ",
                licensedFor,
                ". Missing key for PRODUCT:",
                product,
                " in IronSuite or this product."
            };
            return string.Concat(parts);
        }

        /// <summary>
        /// Null or empty gives an empty string; "PID" and "PID*" both become "PID*'", and a value
        /// that already contains an apostrophe is returned unchanged.
        /// </summary>
        private static string FormatValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            if (!value.Contains("'"))
            {
                if (!value.EndsWith("*"))
                {
                    value += "*";
                }

                value += "'";
            }

            return value;
        }
    }
}
