/*
 * Parses a dot-separated license key into named segments and derives the key kind, expiry date and
 * related flags from them. The constructor first rejects null or empty input. ValidateKey then
 * normalises the key through UnabbreviateKey, checks its product prefix and requires at least
 * eight segments. Only then are segments mapped to properties, counted from both ends. Failures
 * are logged and raised as LicensingException, and CreateObject turns any failure into a logged
 * null. The static helpers repeat the normalise-and-split steps on a raw key without the product
 * check, returning a default instead of throwing when the key is short.
 */
#nullable enable
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{

    internal class KeyProperties
    {
        /// <summary>
        /// Matched against VersionInfo, the second segment from the end; the three prefixes below
        /// are matched against SignedPart, all ignoring case.
        /// </summary>
        private static readonly string developmentLicenseKeyPrefix = "IRONXL-DEVXL-DP1";
        public static readonly string trailLicenseKeyPrefix = "IRONXL-TRIAL";
        public static readonly string lastDayVersion = "IRONXL-LT.";
        public static readonly string supportExpirationPrefix = "IRONXL-SUPPORT";

        /// <summary>
        /// The license key as it was given
        /// </summary>
        public string LicenseKey { get; }

        /// <summary>
        /// Product/Project Properties
        /// </summary>
        public ProductInfo Product { get; }

        /// <summary>
        /// The first segment of the license key
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// The second segment of the license key
        /// </summary>
        public string ClientName { get; }

        /// <summary>
        /// The third segment of the license key
        /// </summary>
        public string Edition { get; }

        /// <summary>
        /// The middle segments of the license key, joined and reversed
        /// </summary>
        public string AdditionalInfo { get; }

        /// <summary>
        /// The fourth segment from the end of the license key
        /// </summary>
        public string Signature { get; }

        /// <summary>
        /// The third segment from the end of the license key
        /// </summary>
        public string SignedPart { get; }

        /// <summary>
        /// The second segment from the end of the license key
        /// </summary>
        public string VersionInfo { get; }

        /// <summary>
        /// The last segment of the license key
        /// </summary>
        public string ExpirationInfo { get; }

        /// <summary>
        /// Expiration Date
        /// </summary>
        public DateTime ExpirationDate { get; }

        /// <summary>
        /// Is the key a support subscription key
        /// </summary>
        public bool IsSupportKey => SignedPart.StartsWith(supportExpirationPrefix, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Is the key a trial key
        /// </summary>
        public bool IsTrial => SignedPart.StartsWith(trailLicenseKeyPrefix, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Is the key a last-day version key
        /// </summary>
        public bool IsLastDayVersion => SignedPart.StartsWith(lastDayVersion, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Is the key a development key
        /// </summary>
        public bool IsDevelopmentKey => VersionInfo.StartsWith(developmentLicenseKeyPrefix, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Only trial keys have this property
        /// </summary>
        public int ValidForDays
        {
            get
            {
                // For a trial key the value comes from MajorVersionForTies on VersionInfo, which
                // gives -1 when that segment does not match its pattern; every other key gives 0.
                if (IsTrial)
                    return MajorVersionForTies(VersionInfo);

                return 0;
            }
        }

        /// <summary>
        /// False only for a development key that is neither a support nor a trial key; every
        /// support or trial key is version bound, as is any non-development key.
        /// </summary>
        public bool IsVersionBound
        {
            get
            {
                if (!IsSupportKey && !IsTrial)
                {
                    return !IsDevelopmentKey;
                }
                return true;
            }
        }

        /// <summary>
        /// Same rule as IsVersionBound: only a development key that is neither support nor trial is
        /// not expiry bound.
        /// </summary>
        public bool IsExpiryBound
        {
            get
            {
                if (!IsSupportKey && !IsTrial)
                {
                    return !IsDevelopmentKey;
                }
                return true;
            }
        }

        /// <summary>
        /// True for any development key; otherwise true only when the key is neither a support nor
        /// a trial key.
        /// </summary>
        public bool IsFullLicense
        {
            get
            {
                if (!IsDevelopmentKey)
                {
                    if (!IsSupportKey)
                    {
                        return !IsTrial;
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// New KeyProperties Object
        /// </summary>
        /// <param name="key">License Key</param>
        /// <param name="product">Product/Project Properties</param>
        public KeyProperties(string? key, ProductInfo product)
        {
            // The empty check runs before any parsing so a missing key is logged and thrown with
            // its own message rather than failing later on the segment count.
            if ((string.IsNullOrEmpty(key)))
            {
                var error = "Null or Empty License Key. Please make sure you run IronXL.License.LicenseKey = \"YOUR-KEY-HERE\"; before using IronXL";
                IronSoftware.Logger.Log(error, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(error);
            }

            // ValidateKey returns the normalised key and throws unless it has at least eight dot
            // segments, so every index below is in range.
            string validatedKey = ValidateKey(key!, product);

            // LicenseKey keeps the key exactly as passed, while every parsed segment comes from
            // the normalised form.
            LicenseKey = key!;
            Product = product;

            string[] licenseSegments = validatedKey.Split('.');

            Code = licenseSegments[0];
            ClientName = licenseSegments[1];
            Edition = licenseSegments[2];

            // Takes everything between Edition and Signature, joins it with dots and reverses the
            // characters; with eight segments only index 3 is taken, and with nine, 'ab' and 'cd'
            // become 'ab.cd' and then 'dc.ba'.
            AdditionalInfo = new string(string.Join('.', licenseSegments.Skip(3).Take(licenseSegments.Length - 7)).Reverse().ToArray());
            // The last four segments are read from the end, so with eight segments they are
            // indices 4 to 7 whatever the middle holds.
            Signature = licenseSegments[licenseSegments.Length - 4];
            SignedPart = licenseSegments[licenseSegments.Length - 3];
            VersionInfo = licenseSegments[licenseSegments.Length - 2];
            ExpirationInfo = licenseSegments[licenseSegments.Length - 1];
            // Throws LicensingException from FindExpirationDate when the last segment is not a
            // yyyy-MM-dd date.
            ExpirationDate = FindExpirationDate(ExpirationInfo);
        }

        /// <summary>
        /// New KeyProperties Object
        /// </summary>
        public static KeyProperties? CreateObject(string? key, ProductInfo product)
        {
            // Any exception from the constructor, including LicensingException from validation or
            // date parsing, is logged and turned into a null result, so callers must check for
            // null.
            try
            {
                return new KeyProperties(key, product);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log("Error during license key validation: " + e.Message + ". Please reach out support@licensing.example for assistance.", ConsoleColor.Red);
            }

            return null;
        }

        public static bool IsTrialKeyUsed(string? key)
        {
            string[] licenseSegments;

            // A whitespace-only key passes this check, is stripped to an empty string by
            // UnabbreviateKey, splits into one segment and returns false at the length check.
            if (string.IsNullOrEmpty(key) && string.IsNullOrWhiteSpace(key))
                return false;
            key = UnabbreviateKey(key!);
            licenseSegments = key.Split('.');

            // Unlike the constructor, no product prefix is checked here and a short key returns
            // false instead of throwing.
            if (licenseSegments.Length < 8)
                return false;

            string signedPart = licenseSegments[licenseSegments.Length - 3];

            return signedPart.StartsWith(trailLicenseKeyPrefix, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsDevelopmentKeyUsed(string? key)
        {
            string[] licenseSegments;

            if (string.IsNullOrEmpty(key) && string.IsNullOrWhiteSpace(key))
                return false;
            key = UnabbreviateKey(key!);
            licenseSegments = key.Split('.');

            if (licenseSegments.Length < 8)
                return false;

            // Reads the same position the constructor uses for VersionInfo.
            string versionInfo = licenseSegments[licenseSegments.Length - 2];

            return versionInfo.StartsWith(developmentLicenseKeyPrefix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns 0 for an empty or short key, otherwise MajorVersionForTies on the second-to-last
        /// segment, which is -1 when that segment does not match.
        /// </summary>
        public static int MajorVersionFormLicenseKey(string? key)
        {
            string[] licenseSegments;
            if (string.IsNullOrEmpty(key) && string.IsNullOrWhiteSpace(key))
                return 0;
            key = UnabbreviateKey(key!);
            licenseSegments = key.Split('.');
            if (licenseSegments.Length < 8)
                return 0;
            var ver = licenseSegments[licenseSegments.Length - 2];
            return MajorVersionForTies(ver);
        }

        /// <summary>
        /// Returns null for an empty or short key, but still throws LicensingException through
        /// FindExpirationDate when the last segment is not a valid date.
        /// </summary>
        public static DateTime? ExpirationDateFromKey(string key)
        {
            string[] licenseSegments;
            if (string.IsNullOrEmpty(key) && string.IsNullOrWhiteSpace(key))
                return null;
            key = UnabbreviateKey(key);
            licenseSegments = key.Split('.');
            if (licenseSegments.Length < 8)
                return null;
            var ver = licenseSegments[licenseSegments.Length - 1];
            return FindExpirationDate(ver);
        }

        static int MajorVersionForTies(string key)
        {
            const string pattern = @"IRONXL-(FULL|LIC)\-((\d{4})+)(\d{2})";
            // No options are given, so matching is case-sensitive, unlike the prefix checks that
            // ignore case.
            var match = Regex.Match(key, pattern, RegexOptions.None);
            if (match.Success == false)
            {
                return -1;
            }
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateKey(string key, ProductInfo? product)
        {
            key = UnabbreviateKey(key);

            // With a product, the expected prefix is its project name upper-cased with spaces
            // removed; without one it is the key's own first segment, which the key always starts
            // with, so the ownership check then passes.
            string expectedPrefix = product != null
                ? product.ProjectName.ToUpperInvariant().Trim().Replace(" ", "")
                : key.Split('.').First().ToUpperInvariant().Trim();

            // Keys starting with SUITE are accepted for any product.
            if (!key.StartsWith(expectedPrefix, StringComparison.InvariantCultureIgnoreCase) &&
                !key.StartsWith("SUITE", StringComparison.InvariantCultureIgnoreCase))
            {
                var error = "The license key does not belong to this product. Please check that you are using the right license key.";
                IronSoftware.Logger.Log(error, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(error);
            }

            // The count is checked after the prefix, so a key for another product is reported as
            // such even when it is also incomplete.
            if (key.Split('.').Count() < 8)
            {
                IronSoftware.Logger.Log("The license key format is invalid.", ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException("The license key for '" + product?.ProjectName + "' is incomplete. Please check that the whole key was copied.");
            }

            return key;
        }

        static string UnabbreviateKey(string key)
        {
            // Removes all whitespace, including inside the key, so a key copied with spaces or
            // line breaks still splits correctly.
            key = System.Text.RegularExpressions.Regex.Replace(key, @"\s+", "");
            // Replace is case-sensitive, so only the upper-case form is rewritten.
            key = key.Replace("IRONXL-LIC", "IRONXL-FULL");
           return key;
        }

        static string SubDomainFromLicenseKey(string key)
        {
            // Keeps the last three dot segments in their original order; a single segment with no
            // dots, as FindExpirationDate passes, comes back unchanged.
            var seg = string.Join('.',
                key.Split('.').Reverse().Take(3).Reverse().ToArray());
            return seg;
        }

        static DateTime FindExpirationDate(string payload)
        {
            try
            {
                var datestring = SubDomainFromLicenseKey(payload);

                // The value must be exactly yyyy-MM-dd under the invariant culture; the result has
                // no time part.
                var result = 
            DateTime.ParseExact(datestring, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                return result;
            }
            catch (Exception e)
            {
                // Any parse failure is logged and rethrown as LicensingException with the
                // offending value in the message.
                var error = "Could not read the license key expiration date: " + e.Message + " (value '" + payload + "'). Please check your license key.";
                IronSoftware.Logger.Log(error, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(error);
            }
        }
    }
}
