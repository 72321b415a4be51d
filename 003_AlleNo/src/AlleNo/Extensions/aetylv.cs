/*
 * Builds message strings about an aetynu license by joining fixed strings from aetyps.alufbm with
 * license fields such as ylwshv, ylwshw, ylwsid and ylwsia. Most public methods follow one
 * pattern: they build a fixed message, then append a separator and the caller's details only when
 * details is non-empty. Fields pass through the private helpers first. TrimTrailingCharacter trims
 * ylwsid, and EnsureMarker adds a marker to ylwshw or ylwsia. Each helper returns an empty string
 * for a null or empty field.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetylv
    {
        /// <summary>
        /// ylwshw and ylwsia both go through EnsureMarker. A value that already holds the marker
        /// string is used as is, and any other non-empty value gets the marker appended.
        /// </summary>
        public static string axaqdh(aetynu license) {
            return aetyps.alufbm(4076) + license.ylwshv + aetyps.alufbm(12299) + EnsureMarker(license.ylwshw) + aetyps.alufbm(12488) + EnsureMarker(license.ylwsia);
        }
        /// <summary>
        /// Passes the aetymo value cast from aetypt.alufbp(0) as the format and no header, so the
        /// result is what axaqdj builds with those defaults.
        /// </summary>
        public static string axaqdi(aetynu license, string details = null) => axaqdj(license, (aetymo)aetypt.alufbp(0), details);
        public static string axaqdj(aetynu license, aetymo format, string details = null, string header = null)
        {
            // Only the aetymo.ylwsif format adds a prefix holding the upper-cased ylwshv; any
            // other format uses one fixed string instead. ToUpper is reached only on this branch,
            // so a null ylwshv matters only here.
            var prefix = format == aetymo.ylwsif ? aetyps.alufbm(12594) + license.ylwshv.ToUpper() + aetyps.alufbm(12630) : aetyps.alufbm(1993);
            // A null header falls back to a fixed default, but an empty header is kept, because ??
            // tests only for null.
            var message = (header ?? aetyps.alufbm(12662)) + aetyps.alufbm(12653) + prefix + aetyps.alufbm(12861) + TrimTrailingCharacter(license.ylwsid) + aetyps.alufbm(12994);
            // Null or empty details add nothing, so the separator appears only when text follows
            // it.
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(13056) + details;

            return message;
        }
        public static string axaqdk(aetynu license, string details = null)
        {
            // ylwshv is inserted twice, and ylwsid goes in after its trailing character has been
            // trimmed.
            var message = aetyps.alufbm(13177) + license.ylwshv + aetyps.alufbm(13242) + license.ylwshv + aetyps.alufbm(13339) + TrimTrailingCharacter(license.ylwsid) + aetyps.alufbm(13444);
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(13506) + details;

            return message;
        }
        public static string axaqdl(aetynu license, string details = null)
        {
            // Combines all three helper-free and helper-processed fields: ylwshv twice, ylwshw
            // with its marker ensured, and ylwsid trimmed.
            var message = aetyps.alufbm(13505) + license.ylwshv + aetyps.alufbm(13604) + license.ylwshv + aetyps.alufbm(13737) + EnsureMarker(license.ylwshw) + aetyps.alufbm(13793) + TrimTrailingCharacter(license.ylwsid) + aetyps.alufbm(13909);
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(13971) + details;

            return message;
        }
        public static string axaqdm(aetynu license, string details = null)
        {
            var message = aetyps.alufbm(13964) + license.ylwshv + aetyps.alufbm(14127) + EnsureMarker(license.ylwshw) + aetyps.alufbm(14236);
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(14360) + details;

            return message;
        }
        public static string axaqdn(aetynu license, string details = null)
        {
            // The message starts directly with the raw ylwshv, with no leading fixed text.
            var message = license.ylwshv + aetyps.alufbm(14394) + EnsureMarker(license.ylwshw);
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(14770) + details;

            return message;
        }
        public static string axaqdo(string name, int count, string text, string details = null)
        {
            // Takes no license. count is formatted through the format string from
            // aetyps.alufbm(14794) before it is inserted between name and text.
            var message = aetyps.alufbm(14769) + name + aetyps.alufbm(14800) + string.Format(aetyps.alufbm(14794), count) + aetyps.alufbm(14821) + text + aetyps.alufbm(14970);
            if (!string.IsNullOrEmpty(details))
                message += aetyps.alufbm(15138) + details;

            return message;
        }
        /// <summary>
        /// Only whether flag has a value decides the result, so true and false return the same
        /// string.
        /// </summary>
        public static string axaqdp(bool? flag = null) => !flag.HasValue ? aetyps.alufbm(15171) : aetyps.alufbm(15277);
        /// <summary>
        /// second is placed before first in the output.
        /// </summary>
        public static string axaqdq(string first, string second) => aetyps.alufbm(15467) + second + aetyps.alufbm(15749) + first + aetyps.alufbm(15796);
        /// <summary>
        /// Both numbers are formatted by one format string, in the order first, second.
        /// </summary>
        public static string axaqdr(int first, int second) => aetyps.alufbm(15825) + string.Format(aetyps.alufbm(15871), first, second) + aetyps.alufbm(15917);
        /// <summary>
        /// Checks two suffixes in order and cuts at most one of them, by a character count from
        /// aetypt.alufbp. It then applies one more independent suffix check to the result.
        /// </summary>
        private static string TrimKnownSuffix(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            var result = text;
            if (result.EndsWith(aetyps.alufbm(8369)))
                result = result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(4));
            else if (result.EndsWith(aetyps.alufbm(8410)))
                result = result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(8));

            if (result.EndsWith(aetyps.alufbm(8445)))
                result = result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));

            return result;
        }
        private static string TrimTrailingCharacter(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            // Cuts the count of characters given by aetypt.alufbp(1), and only when the text ends
            // with the fixed string; otherwise the text is returned unchanged.
            if (text.EndsWith(aetyps.alufbm(8419)))
                text = text.Substring(aetypt.alufbp(0), text.Length - aetypt.alufbp(1));

            return text;
        }
        private static string EnsureMarker(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            // Text that already contains the marker anywhere is returned unchanged. Otherwise a
            // separator is added unless the text already ends with it, and then the marker is
            // appended, so the marker always follows the separator.
            if (!text.Contains(aetyps.alufbm(8471)))
            {
                if (!text.EndsWith(aetyps.alufbm(8448)))
                    text += aetyps.alufbm(8448);
                text += aetyps.alufbm(8471);
            }

            return text;
        }
    }
}
