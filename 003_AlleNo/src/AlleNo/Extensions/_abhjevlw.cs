/*
 * Parses, checks and re-serializes 'X'-separated licence keys whose fifth field holds a
 * dash-separated type and date. aetymp.reagcu only classifies a key's shape, while aetyms.rbiuej
 * builds an immutable licence from the product, two details, terms and a trailing trust block.
 * rbiuei serializes that licence as a version byte plus UTF-8 text, which rbiuem hands to
 * aetynn.fdncwc together with a key looked up from the package. rbiuen then matches the licence's
 * product against a product name.
 */
using System;
using System.Globalization;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class aetymp
    {
        private const int PartCount = 5;
        private const int YearLength = 4;
        private const int MonthLength = 3;
        private const int DayMaxLength = 2;
        private static readonly string[] knownKinds = new[] { "DR", "DE", "UNFCCC" };

        /// <summary>
        /// Whitespace is removed before splitting, and fields[4] is upper-cased before its parts
        /// are checked, so a lowercase month still counts as letters.
        /// </summary>
        public static aetymo reagcu(string key)
        {
            if (string.IsNullOrWhiteSpace(key)) return aetymo.aegiq;
            var fields = new string(key.Where(v => !char.IsWhiteSpace(v)).ToArray()).Split('X');
            if (fields.Length < 6) return aetymo.aegiq;
            var parts = fields[4].ToUpperInvariant().Split('-');
            if (parts.Length < PartCount) return aetymo.aegiq;
            var kind = string.Join("X", parts.Take(parts.Length - 3));
            if (knownKinds.Contains(kind, StringComparer.Ordinal)) return aetymo.aegir;
            // Any other kind needs exactly five parts ending in a day, month and year:
            // "AB-CD-5-jan-2024" gives day "5", month "JAN" and year "2024", so it returns aegir.
            if (parts.Length != PartCount || !HasDateTail(parts, parts.Length - 3)) return aetymo.aegiq;
            return aetymo.aegir;
        }

        private static bool HasDateTail(string[] parts, int start)
        {
            // The day may be one or two digits, the month exactly three letters A–Z, and the year
            // exactly four digits; start must leave three parts after it.
            return IsDigits(parts[start], 1, DayMaxLength) && IsLetters(parts[start + 1], MonthLength) && IsDigits(parts[start + 2], YearLength, YearLength);
        }

        private static bool IsDigits(string text, int minLength, int maxLength)
        {
            // Only ASCII '0'–'9' pass, unlike char.IsDigit, which also accepts other Unicode
            // digits.
            return text.Length >= minLength && text.Length <= maxLength && text.All(val => val >= '0' && val <= '9');
        }

        private static bool IsLetters(string text, int length)
        {
            return text.Length == length && text.All(val => val >= 'A' && val <= 'Z');
        }
    }

    internal sealed class aetyms
    {
        public const byte ivkoxx = 1;
        public const string ivkoxy = "BRATALIX";
        private const int HeaderFieldCount = 5;
        private const string SubscriptionPrefix = "SUB";
        private static readonly string[] MonthNames = new[]
        {
            "JAN", "FEB", "MAR", "APR", "MAY", "JUN",
            "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"
        };

        private static readonly (string kind, aetymr license)[] LicenseTypes = new[]
        {
            ("SUB", aetymr.aegkg),
            ("UL", aetymr.aegkh),
            ("RT", aetymr.aegki)
        };

        private readonly string product;
        private readonly string firstDetail;
        private readonly string secondDetail;
        private readonly string terms;
        private readonly aetymr licenseType;
        private readonly DateTime date;
        /// <summary>
        /// Null when the terms contain no SUB-number part; rbiuej accepts that only for types other
        /// than aegkh.
        /// </summary>
        private readonly int? subscriptionCount;
        private readonly aetymt trust;

        private aetyms(string product, string firstDetail, string secondDetail, string terms, aetymr licenseType, DateTime date, int? subscriptionCount, aetymt trust)
        {
            this.product = product;
            this.firstDetail = firstDetail;
            this.secondDetail = secondDetail;
            this.terms = terms;
            this.licenseType = licenseType;
            this.date = date;
            this.subscriptionCount = subscriptionCount;
            this.trust = trust;
        }

        public string ffhahl => product;
        public string ffhahm => firstDetail;
        public string ffhahn => secondDetail;
        public string ffhaho => terms;
        public aetymr ffhahp => licenseType;
        public DateTime ffhahq => date;
        public int? ffhahr => subscriptionCount;
        public aetymt ffhahs => trust;
        /// <summary>
        /// TypeCode and FormatDate rebuild the type-and-date field; for aegkg on 5 March 2024 this
        /// yields "SUBX05MAR2024".
        /// </summary>
        public string ffhaht => TypeCode(ffhahp) + "X" + FormatDate(ffhahq);
        public string ffhahu => string.Join("X", ffhahl, ffhahm, ffhahn, ffhaho, ffhaht);

        /// <summary>
        /// The first byte is the trust block's version byte, followed by the UTF-8 bytes of ffhahu,
        /// so a 20-byte ASCII key gives a 21-byte array.
        /// </summary>
        public byte[] rbiuei()
        {
            byte[] payload; byte[] text;
            text = System.Text.Encoding.UTF8.GetBytes(ffhahu);
            payload = new byte[1 + text.Length];
            payload[0] = ffhahs.whncme;
            text.CopyTo(payload, 1);
            return payload;
        }

        public static bool rbiuej(string text, out aetyms license)
        {
            string firstDetail, secondDetail, terms;
            aetymr type;
            DateTime date;
            license = null;
            if (string.IsNullOrWhiteSpace(text)) return false;
            var cleaned = StripWhitespace(text);
            var fields = cleaned.Split('X');
            // At least six fields are needed because fields[0..4] form the header, and everything
            // from index 5 on is the trust text.
            if (fields.Length < 6) return false;
            var product = fields[0].ToUpperInvariant();
            if (!TryParseTypeAndDate(fields[4], out type, out date)) return false;
            secondDetail = fields[2].ToUpperInvariant();
            firstDetail = fields[1].ToUpperInvariant();
            terms = fields[3].ToUpperInvariant();
            if (!TryParseSubscription(terms, out var subscriptionCount)) return false;
            // aegkh licences must carry a subscription count, and every other type must carry
            // none.
            if (subscriptionCount.HasValue != (type == aetymr.aegkh)) return false;
            // Trust fields are joined with no separator, so any 'X' between them is lost before
            // aetymt.xjxcio parses them.
            var trustText = string.Join("", fields.Skip(HeaderFieldCount)).ToUpperInvariant();
            if (!aetymt.xjxcio(trustText, out var trust)) return false;
            license = new aetyms(product, firstDetail, secondDetail, terms, type, date, subscriptionCount, trust);
            return true;
        }

        private static bool TryParseSubscription(string terms, out int? count)
        {
            count = null;
            // Dash parts that start with SUB but have non-digit remainders are ignored; only SUB
            // followed by all digits counts. For example "SUB12-EU" gives 12.
            foreach (var part in terms.Split('-'))
            {
                if (part.Length > SubscriptionPrefix.Length
                    && part.StartsWith(SubscriptionPrefix, StringComparison.Ordinal))
                {
                    var digits = part.Substring(SubscriptionPrefix.Length);
                    if (digits.All(v => v >= '0' && v <= '9'))
                    {
                        // A second numeric SUB part, or digits too large for an int, rejects the
                        // whole terms string and leaves count null.
                        if (count.HasValue || !int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out var value))
                        {
                            count = null; return false;
                        }
                        count = value;
                    }
                }
            }
            return true;
        }

        public bool rbiuel(aetynm package)
        {
            return rbiuem(package, out _);
        }

        /// <summary>
        /// Each failure leaves result as shkcn, except a failed check in aetynn.fdncwc, which sets
        /// nopdj; only a passing check sets Trusted.
        /// </summary>
        internal bool rbiuem(aetynm package, out aetymq result)
        {
            result = aetymq.shkcn;
            if (package == null) return false;
            // Only trust blocks whose version byte equals ivkoxx-style version 1 go on to the key
            // lookup.
            if (ffhahs.whncme != 1)
            {
                IronSoftware.Logger.Log("BRATALIX: version byte not 1 ("
                    + string.Format("0x{0:X2}", ffhahs.whncme) + string.Format("; only v{0} trust blocks are readable). Skipping trust evaluation.", ivkoxx), System.ConsoleColor.DarkYellow);
                return false;
            }
            // ilofes supplies the key that aetynn.fdncwc uses with whncmg and the rbiuei bytes.
            if (!package.ilofes(ffhahs.whncmf, out var packageKey))
            {
                IronSoftware.Logger.Log("BRATALIX: software is not an Iron Suite package " + KeyTag + ". Skipping trust evaluation.", System.ConsoleColor.DarkYellow);
                return false;
            }
            if (!aetynn.fdncwc(ffhahs.whncmg, rbiuei(), packageKey))
            {
                IronSoftware.Logger.Log("BRATALIX: Licence not valid for the specified Iron Suite package " + KeyTag + ". Skipping trust evaluation.", System.ConsoleColor.DarkYellow);
                result = aetymq.nopdj;
                return false;
            }
            else
            {
                result = aetymq.Trusted; return true;
            }
        }

        /// <summary>
        /// Reads the first two elements of whncmf to tag log messages.
        /// </summary>
        private string KeyTag => "KEY{" + ffhahs.whncmf[0] + ":" + ffhahs.whncmf[1] + "}";

        public bool rbiuen(string productName)
        {
            if (string.IsNullOrWhiteSpace(productName)) return false;
            // A licence whose product is ivkoxy matches any non-blank product name.
            if (ffhahl == ivkoxy) return true;
            // "Iron Pdf " normalizes to "IRONPDF", which is then compared ordinally with the
            // stored upper-cased product.
            var normalized = productName.ToUpperInvariant().Trim().Replace(" ", "");
            return string.Equals(ffhahl, normalized, StringComparison.Ordinal);
        }

        private static bool TryParseTypeAndDate(string text, out aetymr type, out DateTime date)
        {
            type = aetymr.aegkg;
            date = default;
            var parts = text.ToUpperInvariant().Split('-');
            if (parts.Length < 5) return false;
            // The type is every part except the last three, rejoined with '-', and it must equal a
            // table kind exactly; at least five parts are required.
            var kind = string.Join("-", parts.Take(parts.Length - 3));
            var matches = LicenseTypes.Where(v => v.kind == kind).ToArray();
            if (matches.Length == 0) return false;
            type = matches[0].license;
            var datePart = string.Join("-", parts.Skip(parts.Length - 3));
            // The last three parts are rejoined with '-' and parsed with the exact format
            // "yyyyMMdd" under the invariant culture; type is already set even when this returns
            // false.
            return DateTime.TryParseExact(datePart, new[] { "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        private static string TypeCode(aetymr type)
        {
            // First throws InvalidOperationException if the type has no entry in LicenseTypes.
            return LicenseTypes.First(v => v.license == type).kind;
        }

        private static string FormatDate(DateTime value)
        {
            // The day is zero-padded to two digits and the month taken from MonthNames, giving,
            // for example, "05MAR2024".
            return string.Format(CultureInfo.InvariantCulture, "{0:00}{1}{2}", value.Day, MonthNames[value.Month - 1], value.Year);
        }

        private static string StripWhitespace(string text)
        {
            return new string(text.Where(v => !char.IsWhiteSpace(v)).ToArray());
        }
    }
}
