/*
 * Sorts a license key string into one of two epdfjz results by its shape. Whitespace is stripped
 * and the key is split into segments. One segment is upper-cased and split into fields. The
 * leading fields are then matched against KnownPrefixes, or the trailing fields are checked by the
 * length and character-range helpers.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyFormat
    {
        /// <summary>
        /// Matched with ordinal, case-sensitive equality against the upper-cased joined fields, so
        /// an entry only matches when it equals that upper-cased text.
        /// </summary>
        private static readonly string[] KnownPrefixes =
        {
            epdfnd.vyicfx(57968),
            epdfnd.vyicfx(57966),
            epdfnd.vyicfx(57883)
        };

        public static epdfjz Detect(string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return (epdfjz) epdfne.vyicga(0);
            }

            // Whitespace is removed anywhere in the key, not only at its ends, before the key is
            // split into segments.
            var segments = new string(licenseKey.Where(character => !char.IsWhiteSpace(character)).ToArray())
                .Split((char) epdfne.vyicga(14));
            if (segments.Length < epdfne.vyicga(4))
            {
                return (epdfjz) epdfne.vyicga(0);
            }

            var fields = segments[epdfne.vyicga(7)].ToUpperInvariant()
                .Split((char) epdfne.vyicga(58));
            if (fields.Length < epdfne.vyicga(8))
            {
                return (epdfjz) epdfne.vyicga(0);
            }

            // The prefix check runs before the exact field-count check, so a key whose leading
            // fields form a known prefix is accepted with any field count that passed the earlier
            // minimum.
            var prefix = string.Join(epdfnd.vyicfx(58037),
                fields.Take(fields.Length - epdfne.vyicga(6)).ToArray());
            if (KnownPrefixes.Contains(prefix, StringComparer.Ordinal))
            {
                return (epdfjz) epdfne.vyicga(1);
            }

            // The || short-circuits, so HasValidSuffix only indexes into fields when the count
            // equals the exact expected value.
            return fields.Length != epdfne.vyicga(8) || !HasValidSuffix(fields, fields.Length - epdfne.vyicga(6))
                ? (epdfjz) epdfne.vyicga(0)
                : (epdfjz) epdfne.vyicga(1);
        }

        private static bool HasValidSuffix(string[] fields, int start)
        {
            if (!IsCodeOfLength(fields[start], epdfne.vyicga(1), epdfne.vyicga(5)) ||
                !IsNumberOfLength(fields[start + epdfne.vyicga(1)], epdfne.vyicga(6)))
            {
                return epdfne.vyicga(0) != 0;
            }

            return IsCodeOfLength(fields[start + epdfne.vyicga(5)], epdfne.vyicga(7), epdfne.vyicga(7));
        }

        /// <summary>
        /// Both bounds are inclusive. An empty value passes the character test because All is true
        /// on an empty sequence, so only minLength can reject it.
        /// </summary>
        private static bool IsCodeOfLength(string value, int minLength, int maxLength)
        {
            return value.Length >= minLength && value.Length <= maxLength &&
                   value.All(character => character >= epdfne.vyicga(54) && character <= epdfne.vyicga(1043));
        }

        private static bool IsNumberOfLength(string value, int length)
        {
            return value.Length == length &&
                   value.All(character => character >= epdfne.vyicga(61) && character <= epdfne.vyicga(969));
        }
    }
}
