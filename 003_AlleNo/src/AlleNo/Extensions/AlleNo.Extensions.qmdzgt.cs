/*
 * Parses a comma-separated license key into named fields and classifies it by prefix tests on two
 * of its segments. The constructor rejects a null or empty key, normalizes it, checks that it
 * starts with the expected product name and has at least 12 segments, then reads fields from both
 * ends and parses the expiry date. Any failure is logged in red and thrown as LicensingException,
 * which TryCreate turns into a null result. The static helpers repeat the normalize, split and
 * 12-segment steps on a raw string without the product check, returning false, null or 0 for short
 * keys instead of throwing. IsFullLicense holds only when none of the donation, lite, developer or
 * student tests match.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every field is readonly and set only in the constructor, which throws on any failed check,
    /// so an instance exists only for a key that passed all of them.
    /// </summary>
    internal class LicenseKeyInfo
    {
        private static readonly string SINGLE_DEV_PREFIX;
        private static readonly string STUDENT_PREFIX;
        private static readonly string GLOBAL_PREFIX;
        public static readonly string LITE_PREFIX;
        public static readonly string TRIAL_PREFIX;
        public static readonly string DONATION_PREFIX;

        /// <summary>
        /// Runs before any member is used, so the prefixes are set before the static helpers
        /// compare against them. SINGLE_DEV, STUDENT and GLOBAL are matched against the
        /// product-code segment, while LITE, TRIAL and DONATION are matched against the key-type
        /// segment.
        /// </summary>
        static LicenseKeyInfo()
        {
            SINGLE_DEV_PREFIX = "SINGLE_DEV_PREFIX";
            STUDENT_PREFIX = "STUDENT_PREFIX";
            LITE_PREFIX = "LITE_PREFIX";
            TRIAL_PREFIX = "TRIAL_PREFIX";
            DONATION_PREFIX = "DONATION_PREFIX";
            GLOBAL_PREFIX = "GLOBAL_PREFIX";
        }

        /// <summary>
        /// LicenseKeyInfo constructor
        /// </summary>
        /// <param name="licenseKey">license key</param>
        /// <param name="product">product the key is expected for</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public LicenseKeyInfo(string licenseKey, qmdzia? product)
        {
            // This check has to come before NormalizeKey, because Regex.Replace throws
            // ArgumentNullException on null. A key of only whitespace gets past it, normalizes to
            // an empty string and then fails the 12-segment check.
            if ((null==licenseKey) || (""==licenseKey))
            {
                var errorMessage = "Error : License Key is Empty. This product requires a valid license key. Go to https://licensing.example/ to buy a new one. :qmdzgt(2337111: 691cck)";
                // The same text is logged and carried by the exception, so TryCreate can repeat it
                // through ex.Message.
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.Red);
                throw new LicensingException(errorMessage);
            }
            // On return the key has at least 12 comma-separated segments, which keeps every fixed
            // index below in range.
            var normalizedKey = ValidateAndNormalize(licenseKey, product);
            var parts = (normalizedKey).Split(',');

            // The raw key as passed in is kept here, while every other field comes from the
            // normalized form.
            _licenseKey = licenseKey;
            _product = product;
            // The first three fields are taken by position from the front; parts[0] begins with
            // the product name or ALLPRODUCTS, because ValidateAndNormalize checked that prefix on
            // the whole key.
            _licenseModel = parts[0];
            _scopeLimitation = parts[1];
            _licenseeName = parts[2];
            // Starts at segment 3 and takes Length - 11 segments, rejoins them with commas and
            // reverses the characters. With 12 parts only parts[3] is taken; with 13 parts, "ab"
            // and "cd" join to "ab,cd", which reverses to "dc,ba".
            _reverseInvertedPublicKey = new string(string.Join(",", parts.Skip(3).Take(parts.Length - 11)).Reverse().ToArray());
            // The last four fields are indexed from the end, so they stay in place however many
            // segments sit in the middle.
            _generatedDateCode = parts[parts.Length - 4];
            _publicKey = parts[parts.Length - 3];
            _productCode = parts[parts.Length - 2];
            _expireDate = parts[parts.Length - 1];
            // ParseExpiryDate throws LicensingException on a malformed date, so a bad expiry
            // segment makes the whole construction fail.
            _expireDateTime = ParseExpiryDate(ExpireDate);
        }

        #region API
        private readonly string _licenseKey;

        public string LicenseKey => _licenseKey;

        private readonly qmdzia _product;
        public qmdzia Product => _product;
        private readonly string _licenseModel;
        public string LicenseModel => _licenseModel;
        private readonly string _scopeLimitation;
        public string ScopeLimitation => _scopeLimitation;
        private readonly string _licenseeName;
        public string LicenseeName => _licenseeName;
        private readonly string _reverseInvertedPublicKey;
        public string ReverseInvertedPublicKey => _reverseInvertedPublicKey;
        private readonly string _generatedDateCode;
        public string GeneratedDateCode => _generatedDateCode;
        /// <summary>
        /// Holds the key-type segment, third from the end. The donation, lite and trial properties
        /// test its prefix, which is the same index the static helpers read as "key type".
        /// </summary>
        private readonly string _publicKey;

        /// <summary>
        /// LicenseKeyInfo PublicKey property getter
        /// </summary>
        public string PublicKey => _publicKey;
        /// <summary>
        /// Second segment from the end. The developer, student and global properties pass it to
        /// qmdzgv.gpmdcf, and GeneratedDateInt reads its CLND marker.
        /// </summary>
        private readonly string _productCode;
        public string ProductCode => _productCode;
        private readonly string _expireDate;
        public string ExpireDate => _expireDate;
        /// <summary>
        /// Parsed once in the constructor with format yyMMdd, so the time of day is always
        /// midnight.
        /// </summary>
        private readonly DateTime _expireDateTime;
        public DateTime ExpireDateTime => _expireDateTime;



        /// <summary>
        /// LicenseKeyInfo IsDonationLicense property getter
        /// </summary>
        public bool IsDonationLicense => PublicKey.StartsWith(DONATION_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo IsLiteFormat property getter
        /// </summary>
        public bool IsLiteFormat => PublicKey.StartsWith(LITE_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo IsTrialFormat property getter
        /// </summary>
        public bool IsTrialFormat => PublicKey.StartsWith(TRIAL_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo IsDeveloperLicense property getter
        /// </summary>
        public bool IsDeveloperLicense => qmdzgv.gpmdcf(ProductCode, SINGLE_DEV_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo IsStudentLicense property getter
        /// </summary>
        public bool IsStudentLicense => qmdzgv.gpmdcf(ProductCode, STUDENT_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo IsGlobalLicense property getter
        /// </summary>
        public bool IsGlobalLicense => qmdzgv.gpmdcf(ProductCode, GLOBAL_PREFIX, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// LicenseKeyInfo GeneratedDateInt property getter
        /// </summary>
        public int GeneratedDateInt
        {
            get
            {
                // Only lite-format keys yield a parsed code; every other key gives 0. A lite key
                // whose product code has no CLND...CLND marker gives -1, and non-numeric text
                // between the markers throws from int.Parse.
                if (IsLiteFormat)
                {
                    return ParseGeneratedDateCode(ProductCode);
                }
                return 0;
            }
        }

        /// <summary>
        /// LicenseKeyInfo IsNonDeveloperLicense property getter
        /// </summary>
        public bool IsNonDeveloperLicense =>
            IsDonationLicense
            || IsLiteFormat
            || !IsDeveloperLicense;

        /// <summary>
        /// LicenseKeyInfo IsCommercialLicense property getter
        /// </summary>
        public bool IsCommercialLicense =>
            IsDonationLicense
            || IsLiteFormat
            || (!IsDeveloperLicense && !IsStudentLicense);

        /// <summary>
        /// LicenseKeyInfo IsDeveloperOrFullLicense property getter
        /// </summary>
        public bool IsDeveloperOrFullLicense =>
            IsDeveloperLicense
            || (!IsDonationLicense && !IsLiteFormat);

        /// <summary>
        /// LicenseKeyInfo IsFullLicense property getter
        /// </summary>
        public bool IsFullLicense =>
            !IsDonationLicense
            && !IsLiteFormat
            && !IsDeveloperLicense
            && !IsStudentLicense;

        /// <summary>
        /// LicenseKeyInfo TryCreate method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        /// <param name="product">product the key is expected for</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static LicenseKeyInfo? TryCreate(string licenseKey, qmdzia product)
        {
            // Catches every exception from the constructor, whether empty key, wrong product, too
            // few segments or bad date, so callers get null and never an exception.
            try
            {
                return new LicenseKeyInfo(licenseKey, product);
            }
            catch (Exception ex)
            {
                // The constructor's own message comes first in the log line, through ex.Message.
                IronSoftware.Logger.Log("Invalid License: " + ex.Message + " : Should you require a new license please contact support@licensing.example [Error Code: redacted or expired]", ConsoleColor.Red);
            }
            return null;
        }

        /// <summary>
        /// LicenseKeyInfo IsLiteKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static bool IsLiteKey(string licenseKey)
        {
            // Same guard as every static helper: null or empty gives false, and fewer than 12
            // segments gives false instead of throwing. No product check is made here.
            if ((null==licenseKey) || (""==licenseKey))
                return false;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return false;
            // The same segment the instance property PublicKey exposes, so this agrees with
            // IsLiteFormat.
            var test = parts[parts.Length - 3]; // key type
            return test.StartsWith(LITE_PREFIX, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// LicenseKeyInfo IsDeveloperKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static bool IsDeveloperKey(string licenseKey)
        {
            // Reads the product code at the same index as the ProductCode property, so it agrees
            // with IsDeveloperLicense for any key of at least 12 segments.
            if ((null==licenseKey) || (""==licenseKey))
                return false;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return false;
            var test = parts[parts.Length - 2]; // product code
            return qmdzgv.gpmdcf(test, SINGLE_DEV_PREFIX, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// LicenseKeyInfo IsStandardKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static bool IsStandardKey(string licenseKey)
        {
            // A key counts as standard only when none of the five tests holds. A trial key type
            // whose product code matches none of the three product prefixes therefore returns
            // true.
            if ((null==licenseKey) || (""==licenseKey))
                return false;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return false;
            var test = parts[parts.Length - 3]; // key type
            var test2 = parts[parts.Length - 2]; // product code
            return !(qmdzgv.gpmdcf(test2, SINGLE_DEV_PREFIX, StringComparison.InvariantCultureIgnoreCase) 
                   || qmdzgv.gpmdcf(test2, STUDENT_PREFIX, StringComparison.InvariantCultureIgnoreCase) 
                   || qmdzgv.gpmdcf(test2, GLOBAL_PREFIX, StringComparison.InvariantCultureIgnoreCase) 
                   || test.StartsWith(LITE_PREFIX, StringComparison.InvariantCultureIgnoreCase) 
                   || test.StartsWith(DONATION_PREFIX, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// LicenseKeyInfo IsFullLicenseTrialKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static bool IsFullLicenseTrialKey(string licenseKey)
        {
            // True exactly when GetLicenseTypeName would return "Full License Trial": a donation
            // key type whose product code does not match the global prefix.
            if ((null==licenseKey) || (""==licenseKey))
                return false;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return false;
            var test = parts[parts.Length - 3]; // key type
            var test2 = parts[parts.Length - 2]; // product code
            return test.StartsWith(DONATION_PREFIX, StringComparison.InvariantCultureIgnoreCase) 
                   && !qmdzgv.gpmdcf(test2, GLOBAL_PREFIX, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// LicenseKeyInfo GetLicenseTypeName method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static string? GetLicenseTypeName(string licenseKey)
        {
            // Tests run in a fixed order: donation first, then lite, then trial. Any other key
            // type gives null, as do empty or short keys.
            if ((null==licenseKey) || (""==licenseKey))
                return null;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return null;
            var test = parts[parts.Length - 3]; // key type
            var test2 = parts[parts.Length - 2]; // product code
            if (test.StartsWith(DONATION_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                return qmdzgv.gpmdcf(test2, GLOBAL_PREFIX, StringComparison.InvariantCultureIgnoreCase) ? "Donation" : "Full License Trial";
            }
            if (!test.StartsWith(LITE_PREFIX, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!test.StartsWith(TRIAL_PREFIX, StringComparison.InvariantCultureIgnoreCase))
                {
                    return null;
                }
                // For a trial key type, the developer prefix wins over student. A product code
                // matching neither is reported as "Global" without being tested against
                // GLOBAL_PREFIX.
                return qmdzgv.gpmdcf(test2, SINGLE_DEV_PREFIX, StringComparison.InvariantCultureIgnoreCase) ? "Developer" : qmdzgv.gpmdcf(test2, STUDENT_PREFIX, StringComparison.InvariantCultureIgnoreCase) ? "Student" : "Global";
            }
            return "Lite";
        }

        /// <summary>
        /// LicenseKeyInfo IsGlobalKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static bool IsGlobalKey(string licenseKey)
        {
            // Tests only the product-code segment; the key type is not consulted, so donation or
            // lite keys can also count as global.
            if ((null==licenseKey) || (""==licenseKey))
                return false;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return false;
            var test = parts[parts.Length - 2]; // product code
            return qmdzgv.gpmdcf(test, GLOBAL_PREFIX, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// LicenseKeyInfo GetGeneratedDateCode method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static int GetGeneratedDateCode(string licenseKey)
        {
            // Unlike GeneratedDateInt, this does not require a lite key type. It returns 0 for
            // empty or short keys, -1 when the marker is missing, and throws from int.Parse on
            // non-numeric marker content.
            if ((null==licenseKey) || (""==licenseKey))
                return 0;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return 0;
            var test = parts[parts.Length - 2]; // product code
            return ParseGeneratedDateCode(test);
        }

        /// <summary>
        /// LicenseKeyInfo GetExpiryDate method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "XS1063:DoNotExtractStaticMethod", Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        public static DateTime? GetExpiryDate(string licenseKey)
        {
            // Null is returned only for empty or short keys; a malformed date segment still throws
            // LicensingException from ParseExpiryDate.
            if ((null==licenseKey) || (""==licenseKey))
                return null;
            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split(',');

            if (parts.Length < 12)
                return null;
            var test = parts[parts.Length - 1]; // expire date
            return ParseExpiryDate(test);
        }
        #endregion

        #region Hidden

        /// <summary>
        /// LicenseKeyInfo ParseGeneratedDateCode method  
        /// </summary>
        /// <param name="licenseMode">license mode</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static int ParseGeneratedDateCode(string licenseMode)
        {
            // The lazy ".*?" stops at the first closing CLND. For example,
            // "AACLND42CLNDBBCLND7CLND" captures 42.
            const string pattern = @"CLND(.*?)CLND";
            var matchGeneratedDateCode = Regex.Match(licenseMode, pattern, RegexOptions.Compiled | RegexOptions.Multiline);
            if (!matchGeneratedDateCode.Success)
                return -1;
            // An empty capture, as in "CLNDCLND", throws FormatException, and a value outside the
            // int range throws OverflowException. A leading minus sign parses as a negative
            // number.
            return int.Parse(matchGeneratedDateCode.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// LicenseKeyInfo ValidateAndNormalize method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        /// <param name="product">product the key is expected for</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private string ValidateAndNormalize(string licenseKey, qmdzia? product)
        {
            var errorMessage = default(string);
            // Normalizing first means surrounding braces, quotes and any whitespace cannot defeat
            // the prefix test below.
            licenseKey = NormalizeKey(licenseKey);
            // Expected product name, from the product or else from the license key
            var expectedProduct = product != null ? product.rkqsef.ToUpperInvariant().Trim().Replace("ALLENO", "IRONXL") : licenseKey.Split(',').First().ToUpperInvariant().Trim();

            // The expected name is product.rkqsef upper-cased and trimmed with one product name
            // substituted, or, when no product is given, the key's own first segment. The key must
            // start with that name or with ALLPRODUCTS, compared case-insensitively.
            if (licenseKey.StartsWith(expectedProduct, StringComparison.InvariantCultureIgnoreCase)
                || licenseKey.StartsWith("ALLPRODUCTS", StringComparison.InvariantCultureIgnoreCase))
            {
                // license ok
            }
            else
            {
                errorMessage = "Error: The supplied license-key is invalid for this product.";
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.Red);
                throw new LicensingException(errorMessage);
            }
            // Checked after the product test, so a short key for the wrong product reports the
            // product error first.
            if (licenseKey.Split(',').Count() < 12)
            {
                IronSoftware.Logger.Log("It looks like you have not updated your License Key to version 2025. Please use a new license key.", ConsoleColor.Red);
                // When product is null, the interpolation inserts nothing after the colon.
                throw new LicensingException($"License invalid: Generic License Key Detected instead of product Licence Key : {(product != null ? product.rkqsef : null)}");
            }
            return licenseKey;
        }

        /// <summary>
        /// LicenseKeyInfo NormalizeKey method  
        /// </summary>
        /// <param name="licenseKey">license key</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static string NormalizeKey(string licenseKey)
        {
            // Whitespace anywhere in the key is removed, not just at the ends, so a key wrapped
            // across lines or spaced after commas rejoins into one token.
            const string pattern = @"\s+";
            var strippedLicenseKey = Regex.Replace(licenseKey, pattern, "");
            // Trim strips any run of these characters from both ends only. For example,
            // "{'AB,CD'}" becomes "AB,CD", while a quote inside the key stays.
            strippedLicenseKey = strippedLicenseKey.Trim('{', ' ', '\'', '\\', '"', '}');
            return strippedLicenseKey;
        }

        /// <summary>
        /// LicenseKeyInfo ExtractDatePart method  
        /// </summary>
        /// <param name="licenseDate">license date</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static string ExtractDatePart(string licenseDate)
        {
            // Keeps the last three hyphen-separated pieces in order and joins them. For example,
            // "X-yy-MM-dd" becomes "yyMMdd"; a segment with no hyphen passes through unchanged.
            return string.Join("", licenseDate.Split('-').Reverse().Take(3).Reverse().ToArray());
        }

        /// <summary>
        /// LicenseKeyInfo ParseExpiryDate method  
        /// </summary>
        /// <param name="dateTimeString">date text</param>
        private static DateTime ParseExpiryDate(string dateTimeString)
        {
            try
            {
                var dateTimeStr = ExtractDatePart(dateTimeString);
                // ParseExact needs exactly six digits in yyMMdd order. Invariant culture decides
                // the century of the two-digit year, and an impossible month or day throws
                // FormatException.
                var dateTime = DateTime.ParseExact(dateTimeStr, "yyMMdd", CultureInfo.InvariantCulture);
                return dateTime;
            }
            catch (Exception ex)
            {
                // Every parse failure is rethrown as LicensingException that carries the original
                // message and the raw segment, so the constructor and GetExpiryDate fail the same
                // way.
                string errorMessage = String.Concat
                (
                    "Error : \"",
                    ex.Message,
                    "\" Is the license expire date valid?? you gave: ",
                    dateTimeString,
                    " For Support go to https://licensing.example/ or send a message to support@licensing.example for live support."
                );
                IronSoftware.Logger.Log(errorMessage, ConsoleColor.Red);
                throw new LicensingException(errorMessage);
            }
        }
        #endregion
    }
}
