/*
 * Parses a license key into named segments and answers edition, marker and feature questions about
 * it. The constructor rejects a null or empty key and passes it to AcceptMsg, which normalizes it
 * and checks its leading prefix and segment count. The constructor then splits the result on one
 * separator char and stores the first three segments, the last four by position from the end, and
 * whatever lies between. The expiry segment is parsed once during construction, so a bad date
 * makes construction throw. Select wraps the constructor and returns null on failure, while the
 * static Key* helpers normalize and split a raw key themselves without building an instance.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Every field is set in the constructor and never changed, while the edition and marker
    /// properties are recomputed from the stored segments on each read.
    /// </summary>
    internal class ConfirmAcceptLicense
    {
        /// <summary>
        /// HasMarker and KeyHasMarker look for this token anywhere in the feature segment, ignoring
        /// case.
        /// </summary>
        private static readonly string MarkerToken = TextTable.Get(10049);
        /// <summary>
        /// The three edition prefixes are matched against the start of the edition segment,
        /// ignoring case with invariant culture, so one segment can satisfy more than one of them
        /// if one prefix begins another.
        /// </summary>
        public static readonly string EditionPrefixA = TextTable.Get(15832);
        public static readonly string EditionPrefixB = TextTable.Get(15831);
        public static readonly string EditionPrefixC = TextTable.Get(15834);

        private readonly string _licenseKey;
        private readonly LicenseProduct _product;
        private readonly string _firstPart;
        private readonly string _secondPart;
        private readonly string _thirdPart;
        /// <summary>
        /// Holds the segments between the first three and the last four, joined and then reversed
        /// character by character.
        /// </summary>
        private readonly string _middlePart;
        private readonly string _optionsPart;
        private readonly string _editionPart;
        private readonly string _featurePart;
        private readonly string _expiryPart;
        private readonly DateTime _expiry;

        public string LicenseKey
        {
            get {
                return _licenseKey;
            }
        }
        public LicenseProduct Product
        {
            get {
                return _product;
            }
        }
        public string FirstPart
        {
            get {
                return _firstPart;
            }
        }
        public string SecondPart
        {
            get {
                return _secondPart;
            }
        }
        public string ThirdPart
        {
            get {
                return _thirdPart;
            }
        }
        public string MiddlePart
        {
            get {
                return _middlePart;
            }
        }
        public string OptionsPart
        {
            get {
                return _optionsPart;
            }
        }
        public string EditionPart
        {
            get {
                return _editionPart;
            }
        }
        public string FeaturePart
        {
            get {
                return _featurePart;
            }
        }
        public string ExpiryPart
        {
            get {
                return _expiryPart;
            }
        }
        public DateTime Expiry
        {
            get {
                return _expiry;
            }
        }
        public bool IsEditionC
        {
            get {
                return EditionPart.StartsWith(EditionPrefixC, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsEditionA
        {
            get {
                return EditionPart.StartsWith(EditionPrefixA, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsEditionB
        {
            get {
                return EditionPart.StartsWith(EditionPrefixB, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool HasMarker
        {
            get {
                return StringHelpers.Contains(FeaturePart, MarkerToken, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// Gives 0 for any edition other than A, and -1 for edition A when ReadNumber's pattern
        /// does not match the feature segment.
        /// </summary>
        public int FeatureNumber
        {
            get {
                if (IsEditionA)
                {
                    return ReadNumber(FeaturePart);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// True whenever the edition is C or A; for any other edition it is true only when the
        /// feature segment lacks the marker. IsFlaggedAlt computes the same value.
        /// </summary>
        public bool IsFlagged
        {
            get {
                if (!this.IsEditionC && !this.IsEditionA)
                    return this.HasMarker == false;
                else
                    return true;
            }
        }
        public bool IsFlaggedAlt
        {
            get {
                if (!this.IsEditionC && !this.IsEditionA)
                    return this.HasMarker == false;
                else
                    return true;
            }
        }
        /// <summary>
        /// With the marker present this is true for any edition; without it, it is true only for
        /// editions other than C and A, so an edition-A key without the marker gives false.
        /// </summary>
        public bool IsOpen
        {
            get {
                if (!this.HasMarker)
                {
                    if (!this.IsEditionC)
                        return this.IsEditionA == false;
                    return false;
                }
                else
                    return true;
            }
        }
        public ConfirmAcceptLicense(string licenseKey, LicenseProduct product)
        {
            // A null or empty key is logged and raised as a LicensingException before any parsing.
            if (licenseKey == null || licenseKey == "")
            {
                var msg = TextTable.Get(21644);
                IronSoftware.Logger.Log(msg, (ConsoleColor)NumberTable.Get(4));
                throw new IronSoftware.Exceptions.LicensingException(msg);
            }

            // AcceptMsg throws when its prefix or segment-count check fails, so the indexing below
            // relies on the minimum segment count it enforces; the stored LicenseKey stays the
            // caller's unnormalized string.
            var content = AcceptMsg(licenseKey, product);
            var licenseComponents = content.Split(new[] { (char)NumberTable.Get(56) });
            _product = product;
            _licenseKey = licenseKey;
            _firstPart = licenseComponents[0];
            _secondPart = licenseComponents[1];
            _thirdPart = licenseComponents[2];
            // The last four segments are taken by position from the end, so any number of middle
            // segments fits; with 9 segments, options is index 5, edition 6, feature 7 and expiry
            // 8.
            _optionsPart = licenseComponents[licenseComponents.Length - 4];
            _editionPart = licenseComponents[licenseComponents.Length - 3];
            _featurePart = licenseComponents[licenseComponents.Length - 2];
            _expiryPart = licenseComponents[licenseComponents.Length - 1];
            // Segments from index 3 up to the options segment are joined and the whole string
            // reversed; with 9 segments that is indices 3 and 4, and with exactly 7 segments
            // Take(0) yields an empty string.
            _middlePart = new string(string.Join(TextTable.Get(21701), licenseComponents.Skip(3).Take(licenseComponents.Length - 7)).Reverse().ToArray());
            // A date that fails to parse throws here, after the other fields are set, so the
            // half-built instance is never returned.
            _expiry = ParseExpiry(ExpiryPart);
        }
        /// <summary>
        /// Logs the exception message and returns null instead of throwing, so callers must check
        /// for null.
        /// </summary>
        public static ConfirmAcceptLicense Select(string licenseKey, LicenseProduct product)
        {
            try
            {
                return new ConfirmAcceptLicense(licenseKey, product);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(TextTable.Get(21019) + ex.Message + TextTable.Get(21058), (ConsoleColor)NumberTable.Get(4));
            }

            return null;
        }

        /// <summary>
        /// Works on a raw key: it normalizes and splits the key itself, skips the prefix check
        /// AcceptMsg makes, and returns false rather than throwing for null, empty or too-short
        /// input.
        /// </summary>
        public static bool KeyHasEditionA(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }
            licenseKey = NormalizeKey(licenseKey);
            var arr = licenseKey.Split(new[] { (char)NumberTable.Get(56) });

            if (arr.Length < NumberTable.Get(38))
                return false;
            var sublicenseKey = arr[arr.Length - 3];
            return sublicenseKey.StartsWith(EditionPrefixA, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Applies HasMarker's test to the second-last segment of the normalized key, returning
        /// false for null, empty or short keys.
        /// </summary>
        public static bool KeyHasMarker(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }
            licenseKey = NormalizeKey(licenseKey);
            var result = licenseKey;
            var arr = result.Split(new[] { (char)NumberTable.Get(56) });

            if (arr.Length < NumberTable.Get(38))
                return false;
            var sublicenseKey = arr[arr.Length - 2];
            return StringHelpers.Contains(sublicenseKey, MarkerToken, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike FeatureNumber this ignores the edition, so every key with enough segments gets
        /// ReadNumber's result, including -1 when nothing matches; null, empty or short keys give
        /// 0.
        /// </summary>
        public static int KeyFeatureNumber(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return 0;
            }
            licenseKey = NormalizeKey(licenseKey);
            var result = licenseKey;
            var arr = result.Split(new[] { (char)NumberTable.Get(56) });

            if (arr.Length < NumberTable.Get(38))
                return 0;
            var sublicenseKey = arr[arr.Length - 2];
            return ReadNumber(sublicenseKey);
        }

        /// <summary>
        /// Null, empty or short keys give null, but a present last segment that is not a valid date
        /// still makes ParseExpiry throw a LicensingException.
        /// </summary>
        public static DateTime? LicenseKeyExpiry(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = NormalizeKey(licenseKey);
            var arr = licenseKey.Split(new[] { (char)NumberTable.Get(56) });

            if (arr.Length < NumberTable.Get(38))
                return null;
            return ParseExpiry(arr[arr.Length - 1]);
        }

        /// <summary>
        /// Returns -1 when the pattern does not match, otherwise parses the first capture group
        /// with invariant culture; a group too large for int makes int.Parse throw.
        /// </summary>
        private static int ReadNumber(string input)
        {
            var pattern = TextTable.Get(21173);
            var inputMatch = Regex.Match(input, pattern, (RegexOptions)NumberTable.Get(1063));
            if (inputMatch.Success == false)
            {
                return -1;
            }

            return int.Parse(inputMatch.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the normalized key; the unnormalized input is kept only for the masked key in
        /// the error message.
        /// </summary>
        private string AcceptMsg(string input, LicenseProduct product)
        {
            var outputObj = input;
            input = NormalizeKey(input);

            string preReconcileType;
            // With a product, the expected prefix is its identifier upper-cased, trimmed and with
            // one substring replaced; without one, the key's own first segment is used, so the
            // check compares the key against its own start.
            if (product != null)
            {
                preReconcileType = product.Identifier.ToUpperInvariant().Trim().Replace(TextTable.Get(21161), TextTable.Get(21159));
            }
            else
            {
                preReconcileType = input.Split(new[] { (char)NumberTable.Get(56) }).First().ToUpperInvariant().Trim();
            }

            var eachPreReconcileType = preReconcileType;

            // A key without the expected prefix is still accepted if it starts with a second fixed
            // prefix; otherwise it is logged and rejected.
            if (input.StartsWith(eachPreReconcileType, StringComparison.InvariantCultureIgnoreCase) == false)
            {
                if (!input.StartsWith(TextTable.Get(21157), StringComparison.InvariantCultureIgnoreCase))
                {
                    var errorMsg = TextTable.Get(21211);
                    IronSoftware.Logger.Log(errorMsg, (ConsoleColor)NumberTable.Get(4));
                    throw new IronSoftware.Exceptions.LicensingException(errorMsg);
                }
            }

            // The error text carries only the masked key, never the full key.
            if (input.Split(new[] { (char)NumberTable.Get(56) }).Count() < NumberTable.Get(38))
            {
                IronSoftware.Logger.Log(TextTable.Get(21235), (ConsoleColor)NumberTable.Get(4));
                throw new IronSoftware.Exceptions.LicensingException(
                    TextTable.Get(20747) +
                    product?.Identifier +
                    TextTable.Get(20736) +
                    MaskKey(outputObj) +
                    TextTable.Get(20843));
            }

            return input;
        }

        /// <summary>
        /// A 12-character key becomes its first five characters plus five asterisks, while a null,
        /// empty or five-or-fewer-character key becomes asterisks only.
        /// </summary>
        private static string MaskKey(string key)
        {
            if (string.IsNullOrEmpty(key) || key.Length <= 5)
            {
                return "*****";
            }

            return key.Substring(0, 5) + "*****";
        }

        /// <summary>
        /// Removes every match of one regex pattern, then replaces one substring with another;
        /// AcceptMsg and each static helper run this before splitting, so they see the same
        /// segments.
        /// </summary>
        private static string NormalizeKey(string input)
        {
            var spans = Regex.Replace(input, TextTable.Get(20635), "");
            spans = StringHelpers.Replace(spans, TextTable.Get(20664), TextTable.Get(20660));
            return spans;
        }

        /// <summary>
        /// Splits on a second separator char, keeps the last six pieces in their original order and
        /// joins them with a fixed separator; eight pieces a to h give c to h, and fewer than six
        /// are all kept.
        /// </summary>
        private static string ExtractDateText(string input)
        {
            var separator = TextTable.Get(20642);
            var licenseKey = input;
            return string.Join(separator, licenseKey.Split(new[] { (char)NumberTable.Get(57) }).Reverse().Take(6).Reverse().ToArray());
        }

        /// <summary>
        /// Any failure, in extraction or in DateTime.ParseExact with a fixed format and invariant
        /// culture, is logged and rethrown as a LicensingException that includes the raw segment.
        /// </summary>
        private static DateTime ParseExpiry(string input)
        {
            DateTime result;
            try
            {
                var date = ExtractDateText(input);
                result = DateTime.ParseExact(date, TextTable.Get(20699), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                var msg = TextTable.Get(20710) + ex.Message + TextTable.Get(12048) + input + TextTable.Get(10308);
                IronSoftware.Logger.Log(msg, (ConsoleColor)NumberTable.Get(4));
                throw new IronSoftware.Exceptions.LicensingException(msg);
            }

            return result;
        }
    }
}
