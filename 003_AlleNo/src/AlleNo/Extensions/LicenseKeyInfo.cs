/*
 * Parses a dash-separated license key into named segments and answers edition and feature
 * questions by prefix tests on those segments. The constructor strips whitespace, checks the key
 * through ValidateKey, then fills every read-only field from the split parts and parses the build
 * date. The last four segments are counted from the end of the key. Any failure is logged and
 * thrown as a LicensingException, which TryCreate turns into a null result. The static ...Key
 * helpers repeat the same end-relative indexing on a raw string without validation, returning
 * false, 0 or null for empty keys or keys with fewer than four segments.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal class LicenseKeyInfo
    {

        #region EDITIONS
        /// <summary>
        /// Feature prefixes are matched against the start of the second-to-last segment, and
        /// edition markers against the third-to-last. All are assigned once in the static
        /// constructor, and every comparison ignores case.
        /// </summary>
        private static readonly string FeaturePrefixPrimary; 
        private static readonly string FeaturePrefixSecondary; 
        private static readonly string FeaturePrefixExtended; 
        private static readonly string FeaturePrefixRestricted; 
        public static readonly string EditionMarkerBasic;
        public static readonly string EditionMarkerExtended;
        public static readonly string EditionMarkerCompact;
        #endregion

        /// <summary>
        /// Holds the key exactly as passed, whitespace included, while every other field comes from
        /// the whitespace-stripped key returned by ValidateKey.
        /// </summary>
        private readonly string rawKey;
        private readonly vtthwh keyOwner;
        private readonly string name;
        private readonly string keyType;
        private readonly string variant;
        private readonly string payload;
        private readonly string tierCode;
        private readonly string editionCode;
        private readonly string featureCode;
        private readonly string buildDateCode;
        /// <summary>
        /// Parsed from buildDateCode during construction, so an instance only exists if that code
        /// parsed.
        /// </summary>
        private readonly DateTime buildDate;

        public string Key
        {
            get
            {
                return rawKey;
            }
        }

        public vtthwh Owner
        {
            get
            {
                return keyOwner;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string KeyType
        {
            get
            {
                return keyType;
            }
        }

        public string Variant
        {
            get
            {
                return variant;
            }
        }

        public string Payload
        {
            get
            {
                return payload;
            }
        }

        public string Tier
        {
            get
            {
                return tierCode;
            }
        }

        public string Edition
        {
            get
            {
                return editionCode;
            }
        }

        public string Features
        {
            get
            {
                return featureCode;
            }
        }

        public string BuildDateCode
        {
            get
            {
                return buildDateCode;
            }
        }

        public DateTime BuildDate
        {
            get
            {
                return buildDate;
            }
        }

        public bool IsCompactEdition
        {
            get
            {
                // A single-character marker is matched by StartsWith, so any edition segment whose
                // first character equals it counts, e.g. "3" or "3AB" with the marker "3".
                return Edition.StartsWith(EditionMarkerCompact, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool IsBasicEdition
        {
            get
            {
                return Edition.StartsWith(EditionMarkerBasic, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool IsExtendedEdition
        {
            get
            {
                return Edition.StartsWith(EditionMarkerExtended, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool HasPrimaryFeature
        {
            get
            {
                return Features.StartsWith(FeaturePrefixPrimary, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool HasPrimaryOrSecondaryFeature
        {
            get
            {
                // True when the features segment begins with either prefix; the primary test runs
                // first and short-circuits.
                return 
                    Features.StartsWith(FeaturePrefixPrimary, StringComparison.InvariantCultureIgnoreCase) || 
                    Features.StartsWith(FeaturePrefixSecondary, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool HasExtendedFeature
        {
            get
            {
                return Features.StartsWith(FeaturePrefixExtended, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public bool HasRestrictedFeature
        {
            get
            {
                return Features.StartsWith(FeaturePrefixRestricted, StringComparison.InvariantCultureIgnoreCase);
            }
        }

        public int FeatureNumber
        {
            get
            {
                // Only basic-edition keys report a number; for them ExtractNumber gives the last
                // digit run or -1 when there is none, and every other edition yields 0.
                if (IsBasicEdition)
                {
                    return ExtractNumber(Features);
                }

                return 0;
            }
        }

        public bool IsUnrestricted
        {
            get
            {
                // True only when the features segment starts with neither the primary nor the
                // secondary prefix and the edition is not compact.
                return (HasPrimaryOrSecondaryFeature || IsCompactEdition) == false;
            }
        }

        public bool IsUnrestrictedWithoutExtension
        {
            get
            {
                // Same as IsUnrestricted, with the extended feature prefix also excluded.
                return (HasPrimaryOrSecondaryFeature || HasExtendedFeature || IsCompactEdition) == false;
            }
        }

        public bool IsPermitted
        {
            get
            {
                // True when the features start with the primary or secondary prefix, or when the
                // edition is neither compact nor basic.
                return HasPrimaryOrSecondaryFeature || (IsCompactEdition || IsBasicEdition) == false;
            }
        }

        public bool IsPlainFeatureSet
        {
            get
            {
                // True only when the edition is not compact and the features start with neither
                // the primary nor the extended prefix; the secondary and restricted prefixes do
                // not affect it.
                return (IsCompactEdition || HasPrimaryFeature || HasExtendedFeature) == false;
            }
        }

        public LicenseKeyInfo(string key, vtthwh owner)
        {
            // Empty or null keys are rejected here, logged and thrown before ValidateKey or any
            // regex sees them.
            if (String.IsNullOrEmpty(key))
            {
                var message = "license key value was null, please visit https://licensing.example/spreadsheet for a license key";

                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // ValidateKey has to run before the split, because it guarantees at least four
            // segments, and the indices below rely on that.
            var validatedKey = ValidateKey(key, owner);
            var parts = validatedKey.Split('-');
            rawKey = key;
            keyOwner = owner;
            name = parts[0];
            keyType = parts[1];
            variant = parts[2];
            // Joins the segments from index 3 onward, taking Length - 4 of them, then reverses the
            // characters. With eight parts, parts 3 to 6 are joined, so "ab" and "cd" give "abcd"
            // and then "dcba". With four parts Take(0) yields an empty payload.
            payload = new string(string.Join("", parts.Skip(3).Take(parts.Length - 4)).Reverse().ToArray());
            // These four are read from the end so that the number of leading segments can vary;
            // with exactly four parts tierCode is parts[0], the same segment as name.
            tierCode = parts[parts.Length - 4];
            editionCode = parts[parts.Length - 3];
            featureCode = parts[parts.Length - 2];
            buildDateCode  = parts[parts.Length - 1];
            // ParseBuildDate throws a LicensingException on an unreadable code, which aborts
            // construction.
            buildDate = ParseBuildDate(BuildDateCode);
        }

        /// <summary>
        /// Swallows every exception from the constructor after logging its message, so callers must
        /// check for null instead of catching.
        /// </summary>
        public static LicenseKeyInfo TryCreate(string key, vtthwh owner)
        {
            try
            {
                return new LicenseKeyInfo(key, owner);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Unable to read license with the following error: " + ex.Message + ". Please ensure you are using the correct license key", ConsoleColor.Red);
            }
            return null;
        }

        public static bool IsBasicEditionKey(string key)
        {
            // These static checks do not call ValidateKey, so no owner prefix is enforced; they
            // only strip whitespace and require four segments.
            if (String.IsNullOrEmpty(key)) return false;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return false;
            }
            var edition = parts[parts.Length - 3];
            return edition.StartsWith(EditionMarkerBasic, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool HasPrimaryOrSecondaryFeatureKey(string key)
        {
            if (String.IsNullOrEmpty(key)) return false;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return false;
            }
            var features = parts[parts.Length - 2];
            if (features.StartsWith(FeaturePrefixPrimary,
                StringComparison.InvariantCultureIgnoreCase) == false)
            {
                return features.StartsWith(FeaturePrefixSecondary, StringComparison.InvariantCultureIgnoreCase);
            }
            return true;
        }

        public static bool IsUnflaggedKey(string key)
        {
            if (String.IsNullOrEmpty(key)) return false;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return false;
            }
            var edition = parts[parts.Length - 3];
            var features = parts[parts.Length - 2];
            // Returns true only when the features start with none of the primary, extended or
            // restricted prefixes and the edition is not compact; the secondary prefix is not
            // tested.
            if (features.StartsWith(FeaturePrefixPrimary,
                StringComparison.InvariantCultureIgnoreCase) == false)
            {
                if (features.StartsWith(FeaturePrefixExtended,
                    StringComparison.InvariantCultureIgnoreCase) == false)
                {
                    if (features.StartsWith(FeaturePrefixRestricted,
                        StringComparison.InvariantCultureIgnoreCase) == false)
                    {
                        return edition.StartsWith(EditionMarkerCompact, StringComparison.InvariantCultureIgnoreCase) == false;
                    }
                }
            }
            return false;
        }

        public static bool IsCompactWithoutRestrictionKey(string key)
        {
            if (String.IsNullOrEmpty(key)) return false;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return false;
            }
            var edition = parts[parts.Length - 3];
            var features = parts[parts.Length - 2];
            // A compact edition is treated as compact-without-restriction unless its features also
            // start with the restricted prefix.
            if (edition.StartsWith(EditionMarkerCompact,
                StringComparison.InvariantCultureIgnoreCase))
            {
                return features.StartsWith(FeaturePrefixRestricted,
                    StringComparison.InvariantCultureIgnoreCase) == false;
            }
            return false;
        }

        public static string GetLicenseDescription(string key)
        {
            if (String.IsNullOrEmpty(key)) return null;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return null;
            }
            var edition = parts[parts.Length - 3];
            var features = parts[parts.Length - 2];
            // Compact is tested before basic and extended, so an edition segment that matched
            // several markers would take the compact branch.
            if (edition.StartsWith(EditionMarkerCompact,
                StringComparison.InvariantCultureIgnoreCase))
            {
                if (features.StartsWith(FeaturePrefixRestricted,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    return "Regular (Subtype)";
                }
                return "Compact";
            }
            else
            {
                if (edition.StartsWith(EditionMarkerBasic,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    return "Unlimited";
                }

                if (edition.StartsWith(EditionMarkerExtended,
                    StringComparison.InvariantCultureIgnoreCase))
                {
                    // Within the extended edition, the primary feature prefix wins over the
                    // extended one; features matching neither fall through to the last label.
                    if (features.StartsWith(FeaturePrefixPrimary,
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        return "Redistributable";
                    }
                    if (features.StartsWith(FeaturePrefixExtended,
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        return "Royalty Free";
                    }
                    return "Pdf Only";
                }
            }
            // Reached when the edition matches none of the three markers.
            return null;
        }

        public static bool HasRestrictedFeatureKey(string key)
        {
            if (String.IsNullOrEmpty(key)) return false;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return false;
            }
            var features = parts[parts.Length - 2];
            return features.StartsWith(FeaturePrefixRestricted, StringComparison.InvariantCultureIgnoreCase);
        }

        public static int GetFeatureNumber(string key)
        {
            if (String.IsNullOrEmpty(key)) return 0;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return 0;
            }
            var features = parts[parts.Length - 2];
            // Unlike FeatureNumber, this does not check the edition, and it returns -1 when the
            // features segment holds no digits.
            return ExtractNumber(features);
        }

        public static DateTime? GetBuildDate(string key)
        {
            if (String.IsNullOrEmpty(key)) return null;

            key = RemoveWhitespace(key);
            var parts = key.Split('-');
            if (parts.Length < 4)
            {
                return null;
            }
            var dateCode = parts[parts.Length - 1];

            return ParseBuildDate(dateCode);
        }

        private static int ExtractNumber(string key)
        {
            var edit = "(\\d+)";
            // RightToLeft makes the match return the last run of digits: "RO12X7" gives 7, "RO12"
            // gives 12.
            var match = System.Text.RegularExpressions.Regex.Match(key, edit, System.Text.RegularExpressions.RegexOptions.RightToLeft | System.Text.RegularExpressions.RegexOptions.Multiline);
            if (match.Success == false)
            {
                return -1;
            }
            return int.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);

        }

        private string ValidateKey(string key, vtthwh owner)
        {
            var message = "";

            var originalKey = key;
            key = RemoveWhitespace(key);

            // With an owner, its xukwim value is upper-cased, trimmed and has one substring
            // rewritten. Without one, the key's own first segment is used, so the prefix test
            // below then passes for any key.
            var companyOrAppName =
                owner != null
                    ? owner.xukwim.ToUpperInvariant().Trim().Replace("PARTNERDEVELOPMENT", "PARTNERCOMPONENTS")
                    : key.Split('-').First().ToUpperInvariant().Trim();

            // The key is accepted if it starts with that name or with the fixed literal prefix in
            // the second test; otherwise the empty message is logged and thrown.
            if (!key.StartsWith(companyOrAppName, StringComparison.InvariantCultureIgnoreCase) &&
                !key.StartsWith("Iron-", StringComparison.InvariantCultureIgnoreCase))
            {
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // Four segments are the minimum the constructor indexes into; the exception text
            // includes the owner value and the unstripped key.
            if (key.Split('-').Count() < 4)
            {
                IronSoftware.Logger.Log("Unable to read license with the following error: Key formatting. Please ensure you are using the correct license key", ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException($"Invalid license key, Owner: {owner?.xukwim}, Extra: {originalKey}, We recommend the use of 'License.LicenseKey' for license keys over 'IronXL.License.LicenseKey'");
            }

            return key;
        }

        private static string RemoveWhitespace(string key)
        {
            // \s matches spaces, tabs and line breaks anywhere in the key, so "AB - CD" becomes
            // "AB-CD" before splitting.
            var cleaned = System.Text.RegularExpressions.Regex.Replace(key, "\\s", "");

            cleaned = cleaned.Replace("\n", "");
            return cleaned;
        }

        private static string ToDateText(string key)
        {
            var elements = key.Split('-');
            // Keeps the last three dash-separated elements in their original order and joins them
            // with dots: "a-b-c-d" gives "b.c.d". A code with no dash comes back unchanged.
            return string.Join(".", elements.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseBuildDate(string key)
        {
            try
            {
                var edit = ToDateText(key);
                // Uses the invariant culture so the result does not depend on the machine's
                // locale; any parse exception is logged and rethrown as a LicensingException
                // carrying the code.
                return DateTime.ParseExact(edit, "yyMM.d-yyyyMM.d", System.Globalization.CultureInfo.InvariantCulture);

            }
            catch (Exception ex)
            {
                string message = "Failed to read: " + ex.Message + " BuildDate: " + key + ". Please check your license key for errors";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
        }

        /// <summary>
        /// Runs before any static or instance member is first used, so the prefix and marker fields
        /// are set before any comparison reads them.
        /// </summary>
        static LicenseKeyInfo()
        {
            FeaturePrefixPrimary = "32";
            EditionMarkerBasic = "2";
            EditionMarkerExtended = "4";
            FeaturePrefixExtended = "OP";
            FeaturePrefixSecondary = "RP";
            FeaturePrefixRestricted = "RO";
            EditionMarkerCompact = "3";
        }
    }
}
