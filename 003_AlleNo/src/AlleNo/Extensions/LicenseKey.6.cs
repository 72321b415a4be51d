/*
 * Parses a delimited license key string into named segments and classifies it by a tier prefix and
 * a license-type code. The constructor normalizes and validates the key through ValidateFormat,
 * splits it on one separator character, and picks segments by fixed positions from the front and
 * the back. It then parses the trailing date part into Expiry, and any failure throws
 * LicensingException, which TryCreate turns into a logged null. The static helpers repeat the
 * normalize, split and minimum-count steps on a raw string but skip the prefix check, and all
 * codes come from StringTable through the static constructor.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every instance field is readonly and set in the constructor, and the classification
    /// properties recompute from Tier and LicenseType on each read.
    /// </summary>
    internal class LicenseKey
    {
        /// <summary>
        /// Type codes are compared against the whole license-type segment, while tier prefixes are
        /// matched only at the start of the tier segment; all seven are filled once by the static
        /// constructor.
        /// </summary>
        private static readonly string TypeCodeA;
        private static readonly string TypeCodeB;
        private static readonly string TypeCodeC;
        private static readonly string TypeCodeD;
        public static readonly string TierPrefixA;
        public static readonly string TierPrefixB;
        public static readonly string TierPrefixC;
        /// <summary>
        /// rawKey keeps the key exactly as the caller passed it, whereas the segment fields below
        /// come from the normalized text returned by ValidateFormat.
        /// </summary>
        private readonly string rawKey;
        private readonly ProductInfo product;
        private readonly string prefix;
        private readonly string segment1;
        private readonly string segment2;
        /// <summary>
        /// Built from the middle parts of the key, joined and then reversed character by character.
        /// </summary>
        private readonly string reversedBody;
        private readonly string detailSegment;
        /// <summary>
        /// These are read at positions counted from the end of the split key, so extra parts in the
        /// middle change only the reversed body and not these segments.
        /// </summary>
        private readonly string tier;
        private readonly string licenseType;
        private readonly string expiryText;
        /// <summary>
        /// Parsed from expiryText during construction, so a bad date aborts the constructor.
        /// </summary>
        private readonly DateTime expiry;
        public string RawKey
        {
            get
            {
                return this.rawKey;
            }
        }
        public ProductInfo Product
        {
            get
            {
                return this.product;
            }
        }
        public string Prefix
        {
            get
            {
                return this.prefix;
            }
        }
        public string Segment1
        {
            get
            {
                return this.segment1;
            }
        }
        public string Segment2
        {
            get
            {
                return this.segment2;
            }
        }
        public string ReversedBody
        {
            get
            {
                return this.reversedBody;
            }
        }
        public string DetailSegment
        {
            get
            {
                return this.detailSegment;
            }
        }
        public string Tier
        {
            get
            {
                return this.tier;
            }
        }
        public string LicenseType
        {
            get
            {
                return this.licenseType;
            }
        }
        public string ExpiryText
        {
            get
            {
                return this.expiryText;
            }
        }
        public DateTime Expiry
        {
            get
            {
                return this.expiry;
            }
        }
        public bool IsTierC
        {
            get
            {
                // This is a prefix match rather than equality, so any tier segment that begins
                // with TierPrefixC counts. The comparison mode comes from NumberTable and is
                // shared by every tier and type check.
                return this.Tier.StartsWith(TierPrefixC, (StringComparison)NumberTable.Get(6));
            }
        }
        public bool IsTierA
        {
            get
            {
                return this.Tier.StartsWith(TierPrefixA, (StringComparison)NumberTable.Get(6));
            }
        }
        public bool IsTierB
        {
            get
            {
                return this.Tier.StartsWith(TierPrefixB, (StringComparison)NumberTable.Get(6));
            }
        }
        public bool IsTypeA
        {
            get
            {
                // This compares the whole segment through StringUtil.EqualsWith, unlike the tier
                // checks.
                return StringUtil.EqualsWith(this.LicenseType, TypeCodeA, (StringComparison)NumberTable.Get(6));
            }
        }
        public bool IsTypeAOrB
        {
            get
            {
                // The check short-circuits on TypeCodeA, so TypeCodeB is compared only when that
                // fails. The static IsTypeAOrBKey repeats this logic on a raw string.
                if (!StringUtil.EqualsWith(this.LicenseType, TypeCodeA, (StringComparison)NumberTable.Get(6)))
                {
                    return StringUtil.EqualsWith(this.LicenseType, TypeCodeB, (StringComparison)NumberTable.Get(6));
                }
                return NumberTable.Get(1) != 0;
            }
        }
        public bool IsTypeC
        {
            get
            {
                return StringUtil.EqualsWith(this.LicenseType, TypeCodeC, (StringComparison)NumberTable.Get(6));
            }
        }
        public bool IsTypeD
        {
            get
            {
                return StringUtil.EqualsWith(this.LicenseType, TypeCodeD, (StringComparison)NumberTable.Get(6));
            }
        }
        public int TypeNumber
        {
            get
            {
                // Tier A keys skip type parsing and report a fixed table value. Other tiers parse
                // a number from the type segment, which yields -1 when the pattern does not match.
                if (!this.IsTierA)
                    return ParseTypeNumber(this.LicenseType);
                return NumberTable.Get(0);
            }
        }
        public bool IsOutsideTypeAOrB
        {
            get
            {
                // The IsTypeAOrB flag is turned into 0 or 1 and compared with a table entry
                // instead of being negated directly.
                return (this.IsTypeAOrB ? 1 : 0) == NumberTable.Get(0);
            }
        }
        public bool IsOutsideTypesAToC
        {
            get
            {
                // Type A or B returns one table constant. Otherwise the result depends on
                // comparing IsTypeC, as 0 or 1, with the same entry.
                if (!this.IsTypeAOrB)
                {
                    return (this.IsTypeC ? 1 : 0) == NumberTable.Get(0);
                }
                return NumberTable.Get(0) != 0;
            }
        }
        public bool IsTypeAOrBOrPlainTier
        {
            get
            {
                // Conditions are checked in order: type A or B first, then tier C, then tier A.
                // The first condition that matches decides the result.
                if (!this.IsTypeAOrB)
                {
                    if (!this.IsTierC)
                    {
                        return (this.IsTierA ? 1 : 0) == NumberTable.Get(0);
                    }
                    return NumberTable.Get(0) != 0;
                }
                return NumberTable.Get(1) != 0;
            }
        }
        public bool IsPlainTierAndType
        {
            get
            {
                // Tier C, tier A and type A all fall through to the same constant at the end. Only
                // a key that is none of those reaches the IsTypeC comparison.
                if (!this.IsTierC)
                {
                    if (!this.IsTierA)
                    {
                        if (!this.IsTypeA)
                        {
                            return (this.IsTypeC ? 1 : 0) == NumberTable.Get(0);
                        }
                    }
                }
                return NumberTable.Get(0) != 0;
            }
        }

        public LicenseKey(string key, ProductInfo product)
        {
            // Null and empty keys are rejected before any parsing. The message is logged before
            // the throw, so the failure stays visible even if a caller swallows the exception.
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
            {
                string message = StringTable.Get(25452);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.Get(4));
                throw new LicensingException(message);
            }
            // ValidateFormat throws on a wrong prefix or too few parts and otherwise returns the
            // normalized key. All splitting below works on that normalized text.
            string normalized = this.ValidateFormat(key, product);
            this.rawKey = key;
            this.product = product;
            // The single separator character comes from a table entry. The static helpers and
            // ValidateFormat split on the same character, so segment positions agree across all of
            // them.
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = normalized.Split(separator);
            this.prefix = parts[NumberTable.Get(0)];
            this.segment1 = parts[NumberTable.Get(1)];
            this.segment2 = parts[NumberTable.Get(5)];
            // Skips the leading parts, takes the parts between them and the trailing ones, joins
            // them with a StringTable joiner, and reverses the whole character sequence. The Take
            // count depends on parts.Length, so longer keys contribute more middle parts.
            this.reversedBody = new string(string.Join(StringTable.Get(25398), parts.Skip(NumberTable.Get(6)).Take(parts.Length - NumberTable.Get(12))).Reverse().ToArray());
            this.detailSegment = parts[parts.Length - NumberTable.Get(7)];
            this.tier = parts[parts.Length - NumberTable.Get(6)];
            this.licenseType = parts[parts.Length - NumberTable.Get(5)];
            this.expiryText = parts[parts.Length - NumberTable.Get(1)];
            // This runs last, after every segment is assigned. An unparseable date throws
            // LicensingException from ParseDate, so no instance is returned without an expiry.
            this.expiry = ParseDate(this.ExpiryText);
        }

        /// <summary>
        /// Catches any exception from the constructor, logs its message between two table strings,
        /// and returns null. Callers must test for null rather than catch.
        /// </summary>
        public static LicenseKey TryCreate(string key, ProductInfo product)
        {
            try
            {
                return new LicenseKey(key, product);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(StringTable.Get(25577) + ex.Message + StringTable.Get(25515), (ConsoleColor)NumberTable.Get(4));
            }
            return null;
        }

        /// <summary>
        /// Like every static check, it normalizes and splits but neither checks the product prefix
        /// nor parses the date. A null, empty or too-short key returns a table constant instead of
        /// throwing.
        /// </summary>
        public static bool IsTierAKey(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0) != 0;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            // Uses the same minimum part count as ValidateFormat.
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0) != 0;
            string tierPart = parts[parts.Length - NumberTable.Get(6)];
            return tierPart.StartsWith(TierPrefixA, (StringComparison)NumberTable.Get(6));
        }

        public static bool IsTypeAOrBKey(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0) != 0;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0) != 0;
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            if (!StringUtil.EqualsWith(typePart, TypeCodeA, (StringComparison)NumberTable.Get(6)))
            {
                return StringUtil.EqualsWith(typePart, TypeCodeB, (StringComparison)NumberTable.Get(6));
            }
            return NumberTable.Get(1) != 0;
        }

        /// <summary>
        /// A match on type A, C or D, or on tier A, returns the trailing constant. Only keys that
        /// pass all four tests reach the final tier C comparison.
        /// </summary>
        public static bool IsPlainKey(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0) != 0;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0) != 0;
            string tierPart = parts[parts.Length - NumberTable.Get(6)];
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            if (!StringUtil.EqualsWith(typePart, TypeCodeA, (StringComparison)NumberTable.Get(6)))
            {
                if (!StringUtil.EqualsWith(typePart, TypeCodeC, (StringComparison)NumberTable.Get(6)))
                {
                    if (!StringUtil.EqualsWith(typePart, TypeCodeD, (StringComparison)NumberTable.Get(6)))
                    {
                        if (!tierPart.StartsWith(TierPrefixA, (StringComparison)NumberTable.Get(6)))
                        {
                            return (tierPart.StartsWith(TierPrefixC, (StringComparison)NumberTable.Get(6)) ? 1 : 0) == NumberTable.Get(0);
                        }
                    }
                }
            }
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// The type D test applies only to tier C keys. Any other tier returns the constant at the
        /// end without looking at the type.
        /// </summary>
        public static bool IsTierCWithoutTypeD(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0) != 0;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0) != 0;
            string tierPart = parts[parts.Length - NumberTable.Get(6)];
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            if (tierPart.StartsWith(TierPrefixC, (StringComparison)NumberTable.Get(6)))
            {
                return (StringUtil.EqualsWith(typePart, TypeCodeD, (StringComparison)NumberTable.Get(6)) ? 1 : 0) == NumberTable.Get(0);
            }
            return NumberTable.Get(0) != 0;
        }

        /// <summary>
        /// Picks a StringTable text by tier first and then by type. Tier C splits on type D, tier A
        /// has one text, and tier B splits on type A, type C or anything else. Any other tier, or a
        /// null, empty or too-short key, yields null.
        /// </summary>
        public static string DescribeKey(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return null;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return null;
            string tierPart = parts[parts.Length - NumberTable.Get(6)];
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            if (tierPart.StartsWith(TierPrefixC, (StringComparison)NumberTable.Get(6)))
            {
                if (!StringUtil.EqualsWith(typePart, TypeCodeD, (StringComparison)NumberTable.Get(6)))
                {
                    return StringTable.Get(25718);
                }
                return StringTable.Get(25665);
            }
            if (tierPart.StartsWith(TierPrefixA, (StringComparison)NumberTable.Get(6)))
            {
                return StringTable.Get(25645);
            }
            if (tierPart.StartsWith(TierPrefixB, (StringComparison)NumberTable.Get(6)))
            {
                if (StringUtil.EqualsWith(typePart, TypeCodeA, (StringComparison)NumberTable.Get(6)))
                {
                    return StringTable.Get(25850);
                }
                if (StringUtil.EqualsWith(typePart, TypeCodeC, (StringComparison)NumberTable.Get(6)))
                {
                    return StringTable.Get(25818);
                }
                return StringTable.Get(25765);
            }
            return null;
        }

        public static bool IsTypeDKey(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0) != 0;
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0) != 0;
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            return StringUtil.EqualsWith(typePart, TypeCodeD, (StringComparison)NumberTable.Get(6));
        }

        /// <summary>
        /// Returns a fixed table value for null, empty or too-short keys, and -1 when the type
        /// segment fails the pattern. Unlike TypeNumber, it does not special-case tier A.
        /// </summary>
        public static int GetTypeNumber(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return NumberTable.Get(0);
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return NumberTable.Get(0);
            string typePart = parts[parts.Length - NumberTable.Get(5)];
            return ParseTypeNumber(typePart);
        }

        /// <summary>
        /// Returns an empty nullable for null, empty or too-short keys. A malformed date part still
        /// throws LicensingException from ParseDate rather than yielding null.
        /// </summary>
        public static DateTime? GetExpiry(string key)
        {
            bool missing = key == null || key == "" ? (byte)NumberTable.Get(1) != 0 : (byte)NumberTable.Get(0) != 0;
            if (missing)
                return new DateTime?();
            key = Normalize(key);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            string[] parts = key.Split(separator);
            if (parts.Length < NumberTable.Get(43))
                return new DateTime?();
            string datePart = parts[parts.Length - NumberTable.Get(1)];
            return new DateTime?(ParseDate(datePart));
        }

        /// <summary>
        /// Matches the segment against a StringTable pattern, with options from NumberTable, and
        /// parses one capture group as an invariant-culture int. No match gives -1, while a capture
        /// that is not a valid int, or is too large for int, makes int.Parse throw.
        /// </summary>
        private static int ParseTypeNumber(string key)
        {
            string pattern = StringTable.Get(25919);
            Match match = Regex.Match(key, pattern, (RegexOptions)NumberTable.Get(1059));
            if (!match.Success)
                return -1;
            return int.Parse(match.Groups[NumberTable.Get(1)].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateFormat(string key, ProductInfo product)
        {
            string original = key;
            key = Normalize(key);
            string expectedPrefix;
            // With a product, the expected prefix is its name uppercased, trimmed and with one
            // substring replaced. Without one, the key is checked against its own uppercased,
            // trimmed first segment.
            if (product != null)
            {
                expectedPrefix = product.Name.ToUpperInvariant().Trim().Replace(StringTable.Get(26063), StringTable.Get(26057));
            }
            else
            {
                char[] prefixSeparator = new char[NumberTable.Get(1)];
                prefixSeparator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
                expectedPrefix = key.Split(prefixSeparator).First().ToUpperInvariant().Trim();
            }
            // A key may instead begin with a fixed alternate prefix from StringTable, which passes
            // whatever the product is.
            if (!key.StartsWith(expectedPrefix, (StringComparison)NumberTable.Get(6)) && !key.StartsWith(StringTable.Get(26059), (StringComparison)NumberTable.Get(6)))
            {
                string message = StringTable.Get(26045);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.Get(4));
                throw new LicensingException(message);
            }
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(63);
            // The error message names the product, or nothing when product is null, and quotes the
            // key as the caller passed it rather than its normalized form.
            if (key.Split(separator).Count() < NumberTable.Get(43))
            {
                IronSoftware.Logger.Log(StringTable.Get(26005), (ConsoleColor)NumberTable.Get(4));
                string[] pieces = new string[NumberTable.Get(8)];
                pieces[NumberTable.Get(0)] = StringTable.Get(26221);
                pieces[NumberTable.Get(1)] = product != null ? product.Name : null;
                pieces[NumberTable.Get(5)] = StringTable.Get(26218);
                pieces[NumberTable.Get(6)] = original;
                pieces[NumberTable.Get(7)] = StringTable.Get(26173);
                throw new LicensingException(string.Concat(pieces));
            }
            return key;
        }

        private static string Normalize(string key)
        {
            // Removes every match of a StringTable pattern, then replaces one substring with
            // another. ValidateFormat and each static helper call this before splitting, so they
            // all see the same text.
            string result = Regex.Replace(key, StringTable.Get(26443), "");
            result = StringUtil.ReplaceAll(result, StringTable.Get(26425), StringTable.Get(26427));
            return result;
        }

        private static string ExtractDateText(string key)
        {
            // Splits on a second separator character, different from the one that splits the key,
            // keeps only the trailing pieces and rejoins them. The Reverse, Take, Reverse chain
            // keeps those pieces in their original order: with pieces a, b, c, d and a count of
            // two, it joins c and d.
            string joiner = StringTable.Get(26421);
            char[] separator = new char[NumberTable.Get(1)];
            separator[NumberTable.Get(0)] = (char)NumberTable.Get(64);
            return string.Join(joiner, key.Split(separator).Reverse().Take(NumberTable.Get(6)).Reverse().ToArray());
        }

        /// <summary>
        /// Any failure in extracting or parsing is rethrown as LicensingException, whether a format
        /// mismatch or an out-of-range date. The message holds the original exception text and the
        /// input, and parsing uses a StringTable format with the invariant culture.
        /// </summary>
        private static DateTime ParseDate(string key)
        {
            DateTime result;
            try
            {
                string dateText = ExtractDateText(key);
                result = DateTime.ParseExact(dateText, StringTable.Get(26398), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string[] pieces = new string[NumberTable.Get(8)];
                pieces[NumberTable.Get(0)] = StringTable.Get(26382);
                pieces[NumberTable.Get(1)] = ex.Message;
                pieces[NumberTable.Get(5)] = StringTable.Get(26617);
                pieces[NumberTable.Get(6)] = key;
                pieces[NumberTable.Get(7)] = StringTable.Get(26576);
                string message = string.Concat(pieces);
                IronSoftware.Logger.Log(message, (ConsoleColor)NumberTable.Get(4));
                throw new LicensingException(message);
            }
            return result;
        }

        /// <summary>
        /// Runs once before the type is first used and fills every code and prefix from
        /// StringTable. Every tier and type check reads these values.
        /// </summary>
        static LicenseKey()
        {
            TypeCodeA = StringTable.Get(6228);
            TierPrefixA = StringTable.Get(6219);
            TierPrefixB = StringTable.Get(6175);
            TypeCodeC = StringTable.Get(6169);
            TypeCodeD = StringTable.Get(6159);
            TierPrefixC = StringTable.Get(6151);
            TypeCodeB = StringTable.Get(6145);
        }
    }
}
