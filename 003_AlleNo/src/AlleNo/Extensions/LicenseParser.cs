/*
 * Turns a license key string into named fields and answers edition, tier, core-count and expiry
 * questions about it. Keys that LicenseKeyClassifier reports as Managed are parsed by
 * StorableLicense and read from its properties. Any other key is cleaned by scrubLicenseBegin,
 * split on Clarifier and read by position, with most fields counted from the end. The constructor
 * sets every field once; the instance properties then only read those fields, and hasFeature picks
 * token or substring matching by license type. The static Is...Key and Get... helpers repeat the
 * same two-path logic on a raw key without building an instance, returning false, 0 or null for
 * empty or too-short keys.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// Parses a license key into its components.
    /// </summary>
    internal partial class LicenseParser
    {
        /// <summary>
        /// Feature code checked by HasPrimaryTier and IsPrimaryTierLicense; managed keys match it
        /// as a whole dash-delimited token, other keys as a substring.
        /// </summary>
        private static readonly string PrimaryTier = Constants.PrimaryTierCode;

        /// <summary>
        /// Second code that IsPrimaryTierLicense and IsPrimaryTierKey accept as primary tier;
        /// HasPrimaryTier and IsEntryLicense ignore it.
        /// </summary>
        private static readonly string PrimaryTierAlias = Constants.PrimaryTierAliasCode;

        /// <summary>
        /// Secondary-tier code used only for keys that are not Managed, as chosen by
        /// secondaryTierFor and used by the static positional checks.
        /// </summary>
        private static readonly string LegacySecondaryTier = Constants.LegacySecondaryTierCode;

        private static readonly string ExtensionFlag = Constants.ExtensionCode;

        /// <summary>
        /// Secondary-tier code used only for Managed keys.
        /// </summary>
        private static readonly string SecondaryTier = Constants.SecondaryTierCode;

        /// <summary>
        /// A positional key must split into at least keyLength + 2 = 14 segments, which guarantees
        /// indexes 0 to 2 and the four trailing fields do not overlap.
        /// </summary>
        public const int keyLength = 12;

        /// <summary>
        /// Edition values are matched by case-insensitive StartsWith against these prefixes; for
        /// Managed keys editionPrefix stores exactly one of them as the edition.
        /// </summary>
        public static readonly string ProductDeveloper = Constants.DeveloperEditionPrefix;

        public static readonly string ProductLicensed = Constants.LicensedEditionPrefix;

        public static readonly string ProductTrial = Constants.TrialEditionPrefix;

        /// <summary>
        /// Set only for Managed keys; null for positional keys, which makes TryDecode return false
        /// and makes numberOfCores fall back to scanning productKeys.
        /// </summary>
        private readonly StorableLicense? rawlicense;

        private readonly string licenseKey;

        private readonly LicenseType licenseType;

        private readonly IronKeyName keyName;

        private readonly string productName;

        private readonly string licensee;

        private readonly string organization;

        private readonly string email;

        private readonly string reference;

        private readonly string edition;

        private readonly string productKeys;

        private readonly string expiryCode;

        private readonly DateTime expires;

        public string LicenseKey => licenseKey;
        public LicenseType LicenseType => licenseType;
        public IronKeyName KeyName => keyName;
        public string ProductName => productName;
        public string Licensee => licensee;
        public string Organization => organization;
        public string Email => email;
        public string Reference => reference;
        public string Edition => edition;
        public string ProductKeys => productKeys;
        public string ExpiryCode => expiryCode;
        public DateTime Expires => expires;

        /// <summary>
        /// True if the edition is a trial.
        /// </summary>
        public bool IsTrialEdition => edition.StartsWith(ProductTrial, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// True if the edition is a developer edition.
        /// </summary>
        public bool IsDeveloperEdition => edition.StartsWith(ProductDeveloper, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// True if the edition is a licensed edition.
        /// </summary>
        public bool IsLicensedEdition => edition.StartsWith(ProductLicensed, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Only the main primary-tier code counts here; IsPrimaryTierLicense also accepts the
        /// alias.
        /// </summary>
        public bool HasPrimaryTier => hasFeature(PrimaryTier);

        public bool IsPrimaryTierLicense
        {
            get
            {
                if (!hasFeature(PrimaryTier))
                    return hasFeature(PrimaryTierAlias);

                return true;
            }
        }

        /// <summary>
        /// The code checked depends on the key type, so a Managed key and a positional key use
        /// different secondary-tier codes.
        /// </summary>
        public bool HasSecondaryTier => hasFeature(secondaryTierFor(licenseType));

        public bool HasExtension => hasFeature(ExtensionFlag);

        /// <summary>
        /// Number of cores supported. A developer edition reports none.
        /// </summary>
        public int LicenseNumberOfCores
        {
            get
            {
                // A positional key has no rawlicense, so its count is scraped from productKeys; a
                // Managed key uses the decoded NumberOfCores, or 0 when that is unset.
                return IsDeveloperEdition
                    ? 0
                    : numberOfCores(rawlicense, productKeys);
            }
        }

        /// <summary>
        /// Any license that is neither primary tier nor trial counts as standard; a developer
        /// edition therefore qualifies, and a secondary tier is not excluded.
        /// </summary>
        public bool IsStandardLicense
        {
            get
            {
                if (!IsPrimaryTierLicense)
                    return !IsTrialEdition;

                return false;
            }
        }

        /// <summary>
        /// Like IsStandardLicense, but a secondary tier also rules the license out.
        /// </summary>
        public bool IsBasicLicense
        {
            get
            {
                if (!IsPrimaryTierLicense)
                {
                    if (!HasSecondaryTier)
                        return !IsTrialEdition;
                }

                return false;
            }
        }

        /// <summary>
        /// A primary-tier license is a deployment license even when it is a trial or developer
        /// edition; otherwise the edition must be neither trial nor developer.
        /// </summary>
        public bool IsDeploymentLicense
        {
            get
            {
                if (!IsPrimaryTierLicense)
                {
                    if (!IsTrialEdition)
                        return !IsDeveloperEdition;

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Checks HasPrimaryTier rather than IsPrimaryTierLicense, so a key carrying only the alias
        /// code can still be an entry license.
        /// </summary>
        public bool IsEntryLicense
        {
            get
            {
                if (!IsTrialEdition)
                {
                    if (!HasPrimaryTier)
                        return !HasSecondaryTier;
                }

                return false;
            }
        }

        public LicenseParser(string? licenseKey, IronKeyName keyName)
        {
            // Empty or null keys are logged and rejected with LicensingException; License() turns
            // this and every other constructor exception into a null result.
            if (string.IsNullOrEmpty(licenseKey))
            {
                var message = Constants.NoLicenseKey;
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            this.licenseKey = licenseKey!;
            this.keyName = keyName;
            // The key type decides everything that follows: decoding through StorableLicense, or
            // positional splitting.
            this.licenseType = LicenseKeyClassifier.GetLicenseType(licenseKey);

            if (licenseType == LicenseType.Managed)
            {
                // decodeLicense throws on unparsable keys or on a product that keyName does not
                // cover, so a Managed parser never holds a null rawlicense.
                var decoded = decodeLicense(licenseKey!, keyName);
                this.rawlicense = decoded;
                this.productName = decoded.ProductName;
                this.licensee = decoded.FirstName + Constants.Space + decoded.LastName;
                // Managed keys do not carry organization, email or reference here, so these become
                // empty strings instead of null.
                this.organization = string.Empty;
                this.email = string.Empty;
                this.reference = string.Empty;
                // editionPrefix throws ArgumentOutOfRangeException for any edition other than
                // Licensed, Developer or Trial.
                this.edition = editionPrefix(decoded.Edition);
                this.productKeys = decoded.ProductKeys;
                this.expiryCode = decoded.ExpiryText;
                this.expires = decoded.Expires;
                // Returning early is required because the fields are readonly and the positional
                // branch below would assign them again.
                return;
            }

            // scrubLicenseKey throws unless the cleaned key starts with the product name or the
            // suite prefix and has at least 14 segments, so every index below is in range.
            var scrubbed = scrubLicenseKey(licenseKey!, keyName);
            var segments = scrubbed.Split(Clarifier);

            this.productName = segments[0];
            this.licensee = segments[1];
            this.organization = segments[2];
            // Email covers every segment between organization and the last four fields, joined
            // with EmailSeparator and then reversed character by character. With 14 segments,
            // Skip(3).Take(7) takes indexes 3 to 9; reference is then 10, edition 11, productKeys
            // 12 and expiry 13.
            this.email = new string(string.Join(Constants.EmailSeparator, segments.Skip(3).Take(segments.Length - 7)).Reverse().ToArray());
            this.reference = segments[segments.Length - 4];
            this.edition = segments[segments.Length - 3];
            this.productKeys = segments[segments.Length - 2];
            this.expiryCode = segments[segments.Length - 1];
            // parseTimestamp throws LicensingException when the final segment does not form a date
            // in the Constants.YMD format.
            this.expires = parseTimestamp(expiryCode);
        }

        /// <summary>
        /// Wraps the constructor for callers that want null instead of an exception; the failure is
        /// only logged.
        /// </summary>
        public static LicenseParser? License(string? licenseKey, IronKeyName keyName)
        {
            try
            {
                return new LicenseParser(licenseKey, keyName);
            }
            catch (Exception ex)
            {
                Logger.Log("Iron storableLicense returned an unexpected exception: " + ex.Message + Constants.UnexpectedExceptionSuffix, ConsoleColor.Red);
            }

            return null;
        }

        public bool TryDecode(LicenseContext? context = null)
        {
            return TryDecode(out var status, context);
        }

        /// <summary>
        /// Only Managed keys can be validated; positional keys return false with status left at its
        /// default. A null context falls back to LicenseContext.Current.
        /// </summary>
        internal bool TryDecode(out LicenseStatus status, LicenseContext? context = null)
        {
            status = default;
            if (rawlicense == null)
                return false;

            return rawlicense.Validate(context ?? LicenseContext.Current, out status);
        }

        public static bool TryGetHashKey(string? license, out string result)
        {
            result = string.Empty;
            // Fails for positional keys and for Managed keys that StorableLicense cannot parse.
            if (!tryDecodeLicense(license, out var vision) || vision is null)
                return false;

            using (var shaM = System.Security.Cryptography.SHA256.Create())
            {
                // The SHA-256 digest of the license's hash components is turned into text by
                // ByteHelpers and cut to its first Constants.SHA256Length characters.
                result = ByteHelpers.BytesAsString(shaM.ComputeHash(vision.GetHashComponents())).Substring(0, Constants.SHA256Length);
                return true;
            }
        }

        /// <summary>
        /// Returns false for positional keys and unparsable Managed keys; otherwise the decoded
        /// license checks the instance against the given context, or LicenseContext.Current when
        /// none is given.
        /// </summary>
        public static bool IsProvidedInstance(string? license, LicenseContext? context = null)
        {
            if (!tryDecodeLicense(license, out var info) || info is null)
                return false;

            return info.IsValidInstance(context ?? LicenseContext.Current);
        }

        /// <summary>
        /// Decodes a signed license key and checks that it covers the requested product.
        /// </summary>
        private static StorableLicense decodeLicense(string licenseKey, IronKeyName? keyName)
        {
            if (!StorableLicense.TryParse(licenseKey, out var license))
            {
                var message = Constants.InvalidLicenseKey;
                Logger.Log(message, ConsoleColor.Red);

                // The thrown message embeds the product name, empty when keyName is null, and the
                // full key, while the log gets only the generic message.
                throw new LicensingException(Constants.InvalidLicenseErrorPrefix + keyName?.Name + Constants.InvalidLicenseErrorInfix + licenseKey + Constants.InvalidLicenseErrorSuffix);
            }

            // A null keyName skips the product check, so any parsable key is accepted.
            if (keyName != null && !license.SupportsProduct(keyName.Name))
            {
                var message = Constants.ProductMismatch;
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            return license;
        }

        /// <summary>
        /// Returns true whenever the key is classified as Managed, even if TryParse fails and
        /// license stays null. Callers therefore null-check license and return false, 0 or null,
        /// and do not fall back to positional parsing.
        /// </summary>
        private static bool tryDecodeLicense(string? licenseKey, out StorableLicense? license)
        {
            license = null;
            if (LicenseKeyClassifier.GetLicenseType(licenseKey) != LicenseType.Managed)
                return false;

            StorableLicense.TryParse(licenseKey, out license);
            return true;
        }

        private static string editionPrefix(LicenseEdition licenseEdition)
        {
            switch (licenseEdition)
            {
                case LicenseEdition.Licensed:
                    return ProductLicensed;
                case LicenseEdition.Developer:
                    return ProductDeveloper;
                case LicenseEdition.Trial:
                    return ProductTrial;
                default:
                    throw new ArgumentOutOfRangeException(Constants.EditionParameter);
            }
        }

        /// <summary>
        /// The same two-path pattern repeats in the static helpers below: a Managed key is judged
        /// from decoded fields, and any other key is cleaned, split, and read from its end, with
        /// fewer than 14 segments treated as a negative answer.
        /// </summary>
        public static bool IsDeveloperKey(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (tryDecodeLicense(licenseKey, out var license))
                return license != null && license.Edition == LicenseEdition.Developer;

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return false;

            // The third segment from the end is the edition, matching the layout the constructor
            // reads.
            return segments[segments.Length - 3].StartsWith(ProductDeveloper, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsPrimaryTierKey(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (tryDecodeLicense(licenseKey, out var license))
            {
                if (license != null)
                    return contains(license.ProductKeys, PrimaryTier) || contains(license.ProductKeys, PrimaryTierAlias);

                return false;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return false;

            var features = segments[segments.Length - 2];
            // Positional keys use substring matching here, while Managed keys use whole-token
            // matching through contains.
            return StringHelpers.Contains(features, PrimaryTier, StringComparison.InvariantCultureIgnoreCase)
                || StringHelpers.Contains(features, PrimaryTierAlias, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsStandardKey(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (tryDecodeLicense(licenseKey, out var license))
            {
                // For Managed keys the extension flag also disqualifies a standard key, whereas
                // the instance property IsStandardLicense ignores it.
                if (license != null
                    && !contains(license.ProductKeys, PrimaryTier)
                    && !contains(license.ProductKeys, SecondaryTier)
                    && !contains(license.ProductKeys, ExtensionFlag))
                    return license.Edition != LicenseEdition.Trial;

                return false;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return false;

            var licenseEdition = segments[segments.Length - 3];
            var features = segments[segments.Length - 2];
            // The positional path checks the legacy secondary-tier code, matching what
            // secondaryTierFor picks for non-Managed keys.
            if (!StringHelpers.Contains(features, PrimaryTier, StringComparison.InvariantCultureIgnoreCase)
                && !StringHelpers.Contains(features, LegacySecondaryTier, StringComparison.InvariantCultureIgnoreCase)
                && !StringHelpers.Contains(features, ExtensionFlag, StringComparison.InvariantCultureIgnoreCase))
                return !licenseEdition.StartsWith(ProductTrial, StringComparison.InvariantCultureIgnoreCase);

            return false;
        }

        public static bool IsPlainTrialKey(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (tryDecodeLicense(licenseKey, out var license))
            {
                if (license != null && license.Edition == LicenseEdition.Trial)
                    return !contains(license.ProductKeys, ExtensionFlag);

                return false;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return false;

            var licenseEdition = segments[segments.Length - 3];
            var features = segments[segments.Length - 2];
            // A trial edition counts as plain only when it lacks the extension flag; every
            // non-trial edition returns false.
            if (licenseEdition.StartsWith(ProductTrial, StringComparison.InvariantCultureIgnoreCase))
                return !StringHelpers.Contains(features, ExtensionFlag, StringComparison.InvariantCultureIgnoreCase);

            return false;
        }

        public static string? GetLicenseDescription(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return null;

            if (tryDecodeLicense(licenseKey, out var license))
            {
                if (license != null)
                    return describe(license);

                return null;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return null;

            var licenseEdition = segments[segments.Length - 3];
            var features = segments[segments.Length - 2];

            // Order matters: trial wins over every tier code, and an edition that matches none of
            // the three prefixes yields null. describe treats every non-trial, non-developer
            // Managed license as licensed.
            if (licenseEdition.StartsWith(ProductTrial, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!StringHelpers.Contains(features, ExtensionFlag, StringComparison.InvariantCultureIgnoreCase))
                    return Constants.TrialDescription;

                return Constants.ExtendedTrialDescription;
            }

            if (licenseEdition.StartsWith(ProductDeveloper, StringComparison.InvariantCultureIgnoreCase))
                return Constants.DeveloperDescription;

            if (licenseEdition.StartsWith(ProductLicensed, StringComparison.InvariantCultureIgnoreCase))
            {
                if (StringHelpers.Contains(features, PrimaryTier, StringComparison.InvariantCultureIgnoreCase))
                    return Constants.PrimaryTierDescription;

                if (StringHelpers.Contains(features, LegacySecondaryTier, StringComparison.InvariantCultureIgnoreCase))
                    return Constants.SecondaryTierDescription;

                return Constants.StandardDescription;
            }

            return null;
        }

        public static bool HasExtensionKey(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return false;

            if (tryDecodeLicense(licenseKey, out var license))
            {
                if (license != null)
                    return contains(license.ProductKeys, ExtensionFlag);

                return false;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return false;

            return StringHelpers.Contains(segments[segments.Length - 2], ExtensionFlag, StringComparison.InvariantCultureIgnoreCase);
        }

        public static int GetNumberOfCores(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return 0;

            // A Managed key that fails to parse passes null for both arguments, so numberOfCores
            // returns 0.
            if (tryDecodeLicense(licenseKey, out var license))
                return numberOfCores(license, license?.ProductKeys);

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return 0;

            return scrapeNumberOfCores(segments[segments.Length - 2]);
        }

        /// <summary>
        /// Decoded licenses report their own core count, with 0 when it is unset; without one, the
        /// count is scraped from the features text, and with no text at all the result is 0.
        /// </summary>
        private static int numberOfCores(StorableLicense? license, string? features)
        {
            if (license is null)
            {
                if (features != null)
                    return scrapeNumberOfCores(features);

                return 0;
            }

            return license.NumberOfCores.GetValueOrDefault();
        }

        public static DateTime? GetExpiryDate(string? licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
                return null;

            // For a Managed key that fails to parse, the result is null, while a malformed final
            // segment of a positional key makes parseTimestamp throw.
            if (tryDecodeLicense(licenseKey, out var license))
            {
                if (license is null)
                    return null;

                return license.Expires;
            }

            var segments = scrubLicenseBegin(licenseKey!).Split(Clarifier);
            if (segments.Length < LicenseParser.keyLength + 2)
                return null;

            return parseTimestamp(segments[segments.Length - 1]);
        }

        /// <summary>
        /// Determines if the currently used license is expired.
        /// </summary>
        /// <remarks>
        /// A trial is measured against today; other editions against the publication date.
        /// </remarks>
        internal bool IsLicenseExpired(DateTime publicationDate)
        {
            // Positional keys and developer editions never expire here. A trial is compared with
            // today's UTC date, any other edition with the publication date. Because the test is
            // >=, the expiry day itself already counts as expired.
            if (licenseType == LicenseType.Managed && !IsDeveloperEdition)
            {
                var date = IsTrialEdition ? DateTime.UtcNow.Date : publicationDate.Date;
                return date >= expires.Date;
            }

            return false;
        }

        /// <summary>
        /// Checks run in order: trial, with or without the extension flag, then developer, primary
        /// tier, and finally secondary tier against standard.
        /// </summary>
        private static string describe(StorableLicense license)
        {
            if (license.Edition == LicenseEdition.Trial)
            {
                if (!contains(license.ProductKeys, ExtensionFlag))
                    return Constants.TrialDescription;

                return Constants.ExtendedTrialDescription;
            }

            if (license.Edition == LicenseEdition.Developer)
                return Constants.DeveloperDescription;

            if (contains(license.ProductKeys, PrimaryTier))
                return Constants.PrimaryTierDescription;

            if (!contains(license.ProductKeys, SecondaryTier))
                return Constants.StandardDescription;

            return Constants.SecondaryTierDescription;
        }

        private static string secondaryTierFor(LicenseType type)
        {
            // Managed keys and positional keys use different codes for the same secondary tier.
            if (type != LicenseType.Managed)
                return LegacySecondaryTier;

            return SecondaryTier;
        }

        private bool hasFeature(string code)
        {
            // Positional keys use a case-insensitive substring test, so a code can match inside a
            // longer token; Managed keys require a whole dash-delimited token.
            if (licenseType != LicenseType.Managed)
                return StringHelpers.Contains(productKeys, code, StringComparison.InvariantCultureIgnoreCase);

            return contains(productKeys, code);
        }

        private static bool contains(string? haystack, string needle)
            => !(haystack is null) && (0 <= ($"-{haystack}-").IndexOf($"-{needle}-", StringComparison.InvariantCultureIgnoreCase));

        private static int scrapeNumberOfCores(string email)
        {
            // Finds digits followed by C and then an underscore or the end of the text.
            // RightToLeft makes the last such group win, so X_2C_Y_8C gives 8, and IgnoreCase lets
            // 16c also match.
            var pattern = @"(\d+)C(?:_|$)";
            var match = System.Text.RegularExpressions.Regex.Match(email, pattern, RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            // NumberStyles.None accepts plain digits only, and a value too large for int fails
            // TryParse, so both that case and a missing match give 0.
            if (!match.Success || !int.TryParse(match.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out int number))
                return 0;

            return number;
        }

        private string scrubLicenseKey(string email, IronKeyName? keyName)
        {
            var orig = email;
            email = scrubLicenseBegin(email);

            // With a keyName, the expected prefix is its name in upper case, trimmed, with IRON
            // removed. Without one, the prefix is the key's own first segment, so the key is
            // compared with itself.
            var compressedKeyName = keyName != null
                ? keyName.Name
                    .ToUpperInvariant()
                    .Trim()
                    .Replace("IRON", "")
                : email.Split(Clarifier).First().ToUpperInvariant().Trim();

            if (!email.StartsWith(compressedKeyName, StringComparison.InvariantCultureIgnoreCase)
                && !email.StartsWith(Constants.SuitePrefix, StringComparison.InvariantCultureIgnoreCase))
            {
                var message = Constants.UnFindableClarifier;
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            // The segment count is checked after cleaning so that the constructor's fixed offsets
            // from both ends stay in range.
            if (email.Split(Clarifier).Count() < LicenseParser.keyLength + 2)
            {
                Logger.Log(Constants.UnfindableIndex, ConsoleColor.Red);
                // The thrown message includes the original, uncleaned key, while the log gets only
                // the generic text.
                throw new LicensingException(Constants.UnfindableIndex + " " + keyName?.Name + " IN \"" + orig + "\"");
            }

            return email;
        }

        private static string scrubLicenseBegin(string email)
        {
            // EmailConstraint matches are removed before splitting, and then ReplaceRepeated runs
            // with DashDashDash and DashDash. Every positional reader depends on this same
            // cleaning, so segment positions agree across the constructor and the static helpers.
            email = Regex.Replace(email, EmailConstraint, "");

            email = StringHelpers.ReplaceRepeated(email, Constants.DashDashDash, Constants.DashDash);
            return email;
        }

        private static string findDateParts(string email)
        {
            // Keeps only the last three colon-separated parts, in their original order, and joins
            // them with Constants.Dash: p:q:r:s becomes q, r and s joined by Dash. Text with fewer
            // than three parts keeps all of them.
            string[] parts = email.Split(':');
            return string.Join(Constants.Dash, parts.Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime parseTimestamp(string clarity)
        {
            try
            {
                var timestamp = findDateParts(clarity);
                // Parsing uses the invariant culture and the exact Constants.YMD format, so any
                // other layout throws and reaches the catch below.
                return DateTime.ParseExact(timestamp, Constants.YMD, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Any parse failure is rethrown as LicensingException, with the original error
                // message and the offending segment in the text.
                var message = Constants.UnfindableTimestampSuffix1
                + ex.Message
                + Constants.UnfindableTimestampSuffix2
                + clarity
                + Constants.UnfindableTimestampSuffix3;

                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }
        }
    }
}
