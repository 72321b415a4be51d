/*
 * Parses a dash-separated license key into named segments and answers edition and mode questions
 * about it. The constructor cleans and validates the key, then takes the first three segments as
 * product, owner and unlocked, and the last four as unlocked_2, edition, mode and expiration text.
 * Any segments in between are joined and reversed into the signature. Create wraps the constructor
 * and turns any failure into a logged null. The static helpers each clean and split the raw key on
 * their own without the product-prefix check, and give false, null or 0 for keys under seven
 * segments.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using IronSoftware.Exceptions;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Processes license keys to extract ownership, usage, type, and expiration information.
    /// </summary>
    internal class LicenseKeyProperties
    {
        /// <summary>
        /// The three PRO constants are matched against the mode segment by case-insensitive
        /// equality, while PLUS, STANDARD and LITE are matched against the edition segment by
        /// case-insensitive prefix.
        /// </summary>
        private static readonly string PRO = "";
        private static readonly string PRO_2 = "";
        private static readonly string PRO_3 = "";
        public static readonly string PLUS = "";
        public static readonly string STANDARD = "";
        public static readonly string LITE = "";

        /// <summary>
        /// Holds the key exactly as passed in, before Clean, so LicenseKey returns the uncleaned
        /// input rather than the value that was parsed.
        /// </summary>
        readonly string _LicenseKeyOrConfigKeyName;
        readonly LicenseInstance _licenseInstance;
        readonly string _product;
        readonly string _owner;
        readonly string _unlocked;
        readonly string _signature;
        readonly string _unlocked_2;
        readonly string _Edition;
        readonly string _Mode;
        readonly string _expirationText;
        readonly DateTime _expirationDate;

        // raw license key
        public string LicenseKey => _LicenseKeyOrConfigKeyName;

        public LicenseInstance LicenseInstance => _licenseInstance;
        public string Product => _product;
        public string Owner => _owner;
        public string Unlocked => _unlocked;
        public string Signature => _signature;
        public string Unlocked_2 => _unlocked_2;
        public string Edition => _Edition;
        public string Mode => _Mode;
        public string ExpirationText => _expirationText;
        public DateTime ExpirationDate => _expirationDate;

        /// <summary>
        /// Edition flags use StartsWith, so an edition that only begins with a constant still
        /// counts; mode flags need the whole segment to match.
        /// </summary>
        public bool IsLiteLicense => Edition.StartsWith(LITE, StringComparison.InvariantCultureIgnoreCase);
        public bool IsPlusLicense => Edition.StartsWith(PLUS, StringComparison.InvariantCultureIgnoreCase);
        public bool IsStandardLicense => Edition.StartsWith(STANDARD, StringComparison.InvariantCultureIgnoreCase);
        public bool IsProLicense => string.Equals(Mode, PRO, StringComparison.InvariantCultureIgnoreCase);
        public bool IsPro2License => string.Equals(Mode, PRO_2, StringComparison.InvariantCultureIgnoreCase);
        public bool IsPro3License => string.Equals(Mode, PRO_3, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Only Plus editions report a number here; every other edition gives 0. For a Plus
        /// edition, -1 means the mode segment held no match for ExtractNumber's pattern.
        /// </summary>
        public int ModeNumber
        {
            get
            {
                if (IsPlusLicense) return ExtractNumber(Mode);
                return 0;
            }
        }

        /// <summary>
        /// False only when the edition is neither lite nor plus and the mode is PRO, e.g. a
        /// standard edition with PRO mode gives false, with PRO_2 mode gives true.
        /// </summary>
        public bool IsSinglePyLicense =>
            IsLiteLicense ||
            IsPlusLicense ||
            !IsProLicense;

        /// <summary>
        /// False only when the edition is neither lite nor plus and the mode is PRO or PRO_2; PRO_3
        /// or any other mode keeps it true.
        /// </summary>
        public bool IsSinglePythonDevLicense =>
            IsLiteLicense ||
            IsPlusLicense ||
            (!IsProLicense && !IsPro2License);

        /// <summary>
        /// PRO mode makes this true for any edition; otherwise it is true only when the edition is
        /// neither lite nor plus.
        /// </summary>
        public bool IsSinglePdfLicense =>
            IsProLicense ||
            (!IsLiteLicense && !IsPlusLicense);

        /// <summary>
        /// True only when the edition is neither lite nor plus and the mode is neither PRO nor
        /// PRO_2; STANDARD and PRO_3 play no part.
        /// </summary>
        public bool IsSingleLicenceAppliesToAnyDev =>
            !IsLiteLicense &&
            !IsPlusLicense &&
            !IsProLicense &&
            !IsPro2License;

        public LicenseKeyProperties(string keyOrConfigKeyName, LicenseInstance whichLibrary)
        {
            // A null or empty key is logged and rejected before any parsing.
            if (string.IsNullOrEmpty(keyOrConfigKeyName))
            {
                var message = "";
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            // ValidateAndClean throws unless the cleaned key has at least seven segments, which
            // keeps every index below in range.
            string cleanedKey = ValidateAndClean(keyOrConfigKeyName, whichLibrary);
            string[] strArray = cleanedKey.Split(new char[1] { '-' });
            _LicenseKeyOrConfigKeyName = keyOrConfigKeyName;
            _licenseInstance = whichLibrary;
            _product = strArray[0];
            _owner = strArray[1];
            _unlocked = strArray[2];
            // Skips the three head segments and takes Length-7, leaving out the four tail
            // segments; with nine segments that joins segments 3 and 4, then reverses the
            // characters. With exactly seven segments the signature is an empty string.
            _signature = new string(string.Join("", strArray.Skip(3).Take(strArray.Length - 7)).Reverse().ToArray());
            _unlocked_2 = strArray[strArray.Length - 4];
            _Edition = strArray[strArray.Length - 3];
            _Mode = strArray[strArray.Length - 2];
            _expirationText = strArray[strArray.Length - 1];
            // ParseExpirationDate throws LicensingException on an unparseable date, so a bad
            // expiration makes the whole construction fail.
            _expirationDate = ParseExpirationDate(ExpirationText);
        }

        /// <summary>
        /// Callers must check for null: every exception from the constructor, including ones
        /// already logged there, is logged again with its message and swallowed.
        /// </summary>
        public static LicenseKeyProperties Create(string keyOrConfigKeyName, LicenseInstance whichLibrary) 
        {
            try 
            { 
                return new LicenseKeyProperties(keyOrConfigKeyName, whichLibrary); 
            }
            catch (Exception ex)
            {
                Logger.Log($"Invalid license key supplied. Raw value follows...{Environment.NewLine}{ex.Message}", ConsoleColor.Red);
            }
            return null;
        }

        /// <summary>
        /// Checks whether the edition part of the license key starts with the plus edition.
        /// </summary>
        /// <param name="licensekey">License key from the client system.</param>
        public static bool IsPlusLicenseKey(string licensekey)
        {
            // Unlike the constructor, these static checks skip the product-prefix test and need
            // only the segment count after Clean.
            if (string.IsNullOrEmpty(licensekey))
                return false;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return false;

            string edition = parts[parts.Length - 3];
            return edition.StartsWith(PLUS, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Checks whether the mode part of the license key is the pro mode.
        /// </summary>
        /// <param name="licensekey">License key from the client system.</param>
        public static bool IsProLicenseKey(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return false;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return false;

            string mode = parts[parts.Length - 2];
            return string.Equals(mode, PRO, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True only when the mode matches none of the three PRO constants and the edition starts
        /// with neither PLUS nor LITE, e.g. a standard edition with an unmatched mode.
        /// </summary>
        public static bool IsDefaultLicenseKey(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return false;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return false;

            string edition = parts[parts.Length - 3];
            string mode = parts[parts.Length - 2];
            if (!string.Equals(mode, PRO, StringComparison.InvariantCultureIgnoreCase) &&
                !string.Equals(mode, PRO_2, StringComparison.InvariantCultureIgnoreCase) &&
                !string.Equals(mode, PRO_3, StringComparison.InvariantCultureIgnoreCase) &&
                !edition.StartsWith(PLUS, StringComparison.InvariantCultureIgnoreCase))
            {
                return !edition.StartsWith(LITE, StringComparison.InvariantCultureIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// Branches are checked in the order lite, plus, standard, so the first matching prefix
        /// decides; lite then splits on PRO_3 and standard on PRO and PRO_2. An edition matching
        /// none of them gives null.
        /// </summary>
        public static string GetEditionName(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return null;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return null;

            string edition = parts[parts.Length - 3];
            string mode = parts[parts.Length - 2];
            if (edition.StartsWith(LITE, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!string.Equals(mode, PRO_3, StringComparison.InvariantCultureIgnoreCase))
                    return "";
                return "";
            }
            if (edition.StartsWith(PLUS, StringComparison.InvariantCultureIgnoreCase))
                return "";
            if (edition.StartsWith(STANDARD, StringComparison.InvariantCultureIgnoreCase))
            {
                if (string.Equals(mode, PRO, StringComparison.InvariantCultureIgnoreCase))
                    return "";
                if (string.Equals(mode, PRO_2, StringComparison.InvariantCultureIgnoreCase))
                    return "";
                return "";
            }
            return null;
        }

        public static bool IsPro3LicenseKey(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return false;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return false;

            string mode = parts[parts.Length - 2];
            return string.Equals(mode, PRO_3, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike the ModeNumber property, this does not check the edition; it returns 0 for empty
        /// or short keys and -1 when the mode has no match.
        /// </summary>
        public static int GetModeNumber(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return 0;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return 0;

            string mode = parts[parts.Length - 2];
            return ExtractNumber(mode);
        }

        /// <summary>
        /// Returns null only for empty or short keys; an unparseable date still throws
        /// LicensingException from ParseExpirationDate.
        /// </summary>
        public static DateTime? GetExpirationDate(string licensekey)
        {
            if (string.IsNullOrEmpty(licensekey))
                return null;

            licensekey = Clean(licensekey);
            string[] parts = licensekey.Split(new char[1] { '-' });
            if (parts.Length < 7)
                return null;

            string expiration = parts[parts.Length - 1];
            return ParseExpirationDate(expiration);
        }

        /// <summary>
        /// Returns the first capture group parsed with invariant culture, or -1 when the pattern
        /// does not match.
        /// </summary>
        private static int ExtractNumber(string text)
        {
            Match match = Regex.Match(text, "", RegexOptions.None);
            if (!match.Success)
                return -1;
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateAndClean(string licensekey, LicenseInstance whichLibrary)
        {
            string originalKey = licensekey;
            licensekey = Clean(licensekey);
            // With a library, the prefix comes from its product name, upper-cased, trimmed and
            // with the replacement applied; without one it is the key's own first segment.
            string prefix = whichLibrary != null
                ? whichLibrary.ProductName.ToUpperInvariant().Trim().Replace("", "")
                : licensekey.Split(new char[1] { '-' }).First().ToUpperInvariant().Trim();

            // The key passes if it starts with the prefix or with the second literal, both
            // compared case-insensitively.
            if (!licensekey.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase) &&
                !licensekey.StartsWith("", StringComparison.InvariantCultureIgnoreCase))
            {
                string message = "";
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            // Seven segments are needed to fill the three head fields and four tail fields the
            // constructor reads.
            if (licensekey.Split(new char[1] { '-' }).Length < 7)
            {
                Logger.Log("", ConsoleColor.Red);
                // The exception message includes the original, uncleaned key and the product name,
                // which is null when no library was given.
                throw new LicensingException(string.Concat("", whichLibrary?.ProductName, "", originalKey, ""));
            }

            return licensekey;
        }

        /// <summary>
        /// Every parsing path runs this first, so the constructor and the static helpers split the
        /// same cleaned text.
        /// </summary>
        private static string Clean(string licensekey)
        {
            string cleaned = Regex.Replace(licensekey, "", "");
            cleaned = cleaned.Replace("", "");
            return cleaned;
        }

        private static string FormatDatePart(string text)
        {
            // Splits on '.', keeps only the last three parts in their original order and joins
            // them with the separator literal, e.g. "p.q.r.s" keeps q, r and s. With three or
            // fewer parts, all are kept.
            return string.Join("", text.Split(new char[1] { '.' }).Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseExpirationDate(string text)
        {
            DateTime expiration;
            try
            {
                string formatted = FormatDatePart(text);
                // ParseExact demands an exact match to the format literal under invariant culture.
                expiration = DateTime.ParseExact(formatted, "", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Format errors and any other exception from the two steps above are logged with
                // the original text and rethrown as LicensingException.
                string message = string.Concat("", ex.Message, "", text, "");
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }
            return expiration;
        }
    }
}
