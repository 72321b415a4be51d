/*
 * Turns a dash-separated license key string into named fields and flags. The constructor first
 * calls ValidateKey, which cleans the key, checks that it starts with the licensee's company text
 * (or "ZZ"), and requires at least nine segments. It then reads segments by position: the first
 * three from the front, the last four from the back, and a reversed signature from the segments in
 * between. The static helpers IsProductionKey, GetProductCount and GetPurchaseDate read the same
 * trailing segments from a raw string. They skip the company check and return false, 0 or null for
 * keys that are blank or have fewer than nine segments.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal class LicenseKey
    {
        /// <summary>
        /// These one-letter markers are set in the static constructor at the end of the class. The
        /// type and scope checks below compare against them with StartsWith and Contains.
        /// </summary>
        static readonly string UnlimitedMarker;
        public static readonly string ProductionPrefix;
        public static readonly string DevelopmentPrefix;
        public static readonly string SuitePrefix;

        /// <summary>
        /// Holds the key exactly as passed in; every other field comes from the cleaned key that
        /// ValidateKey returns.
        /// </summary>
        readonly string rawKey;
        readonly jpjchf owner;
        readonly string product;
        readonly string licenseeName;
        readonly string edition;
        readonly string signature;
        readonly string packageDescription;
        readonly string licenseType;
        readonly string scope;
        readonly string timestampText;
        readonly DateTime purchaseDate;

        public string Key => rawKey;

        public jpjchf Licensee => owner;

        public string Product => product;

        public string LicenseeName => licenseeName;

        public string Edition => edition;

        public string Signature => signature;

        public string PackageDescription => packageDescription;

        public string LicenseType => licenseType;

        public string Scope => scope;

        public string Timestamp => timestampText;

        public DateTime PurchaseDate => purchaseDate;

        /// <summary>
        /// The kind of license is decided only by the first character of the type segment. A type
        /// that starts with none of the three prefixes makes all three flags false.
        /// </summary>
        public bool IsSuite => LicenseType.StartsWith(SuitePrefix, StringComparison.InvariantCulture);

        public bool IsProduction => LicenseType.StartsWith(ProductionPrefix, StringComparison.InvariantCulture);

        public bool IsDevelopment => LicenseType.StartsWith(DevelopmentPrefix, StringComparison.InvariantCulture);

        /// <summary>
        /// Non-production keys give 0. A production key whose scope has no digits gives -1 from
        /// ParseCount.
        /// </summary>
        public int ProductCount
        {
            get
            {
                if (IsProduction)
                {
                    return ParseCount(Scope);
                }
                return 0;
            }
        }

        /// <summary>
        /// This property and the next two test the same thing: the scope segment contains the
        /// unlimited marker and the type is suite or production.
        /// </summary>
        public bool IsUnlimited => (IsSuite || IsProduction) && Scope.Contains(UnlimitedMarker);

        public bool HasUnlimitedProducts => (IsSuite || IsProduction) && Scope.Contains(UnlimitedMarker);

        public bool HasUnlimitedDevelopers => Scope.Contains(UnlimitedMarker) && (IsSuite || IsProduction);

        /// <summary>
        /// A new Iron Suite Development or Stand Alone license key instance. Created from a license key string.
        /// </summary>
        /// <param name="key">License key</param>
        /// <param name="licensee">License for whom?</param>
        public LicenseKey(string key, jpjchf licensee)
        {
            // Only null and the empty string stop here; a whitespace-only key goes on to
            // ValidateKey and fails there.
            if (key == null || key == "")
            {
                string message = @"License key cannot be blank. Learn more: https://licensing.example/";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // ValidateKey throws unless the cleaned key has at least nine dash-separated segments,
            // so every index used below exists.
            string upperString = ValidateKey(key, licensee);
            string[] parts = upperString.Split('-');

            rawKey = key;

            owner = licensee;
            product = parts[0];
            licenseeName = parts[1];
            edition = parts[2];
            // Takes the segments between the first three and the last four, joins them, and
            // reverses the characters. For a nine-segment key, parts.Length - 7 is 2, so parts[3]
            // and parts[4] form the signature. Parts 5 to 8 then fill the package, type, scope and
            // timestamp fields.
            signature = new string(string.Join("", parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
            packageDescription = parts[parts.Length - 4];
            licenseType = parts[parts.Length - 3];
            scope = parts[parts.Length - 2];
            timestampText = parts[parts.Length - 1];
            // Throws a LicensingException if the last segment is not a twelve-digit yyyyMMddHHmm
            // value.
            purchaseDate = ParseTimestamp(Timestamp);
        }

        /// <summary>
        /// Any exception from the constructor, including a licensing failure, is logged and turned
        /// into a null result.
        /// </summary>
        public static LicenseKey TryCreate(string key, jpjchf licensee)
        {
            try
            {
                return new LicenseKey(key, licensee);
            }
            catch (Exception ex)
            {
                Logger.Log("License key checker failed unexpectedly: " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }

        public static bool IsProductionKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }

            key = CleanKey(key);

            var parts = key.Split('-');

            // Uses the same nine-segment minimum as ValidateKey, reading the type from the third
            // segment from the end.
            if (parts.Length >= 9)
            {
                var last = parts[parts.Length - 3];

                return last.StartsWith(ProductionPrefix, StringComparison.InvariantCulture);
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for an empty or unrecognised key.
        /// </summary>
        public static int GetProductCount(string key)
        {
            if (key == null || key == "")
            {
                return 0;
            }

            key = CleanKey(key);

            var parts = key.Split('-');

            if (parts.Length >= 9)
            {
                var last = parts[parts.Length - 2];

                return ParseCount(last);
            }
            return 0;
        }

        public static DateTime? GetPurchaseDate(string key)
        {
            if (key == null || key == "")
            {
                return null;
            }

            key = CleanKey(key);

            var parts = key.Split('-');

            if (parts.Length >= 9)
            {
                var last = parts[parts.Length - 1];

                return ParseTimestamp(last);
            }
            return null;
        }

        public string GetDescription()
        {
            string[] parts = new string[10];

            parts[0] = "IronPdf";
            parts[1] = Product;
            parts[2] = " License for ";
            parts[3] = LicenseeName;
            parts[4] = " <";
            parts[5] = Scope;
            parts[6] = ">";
            parts[7] = PurchaseDate.ToString("MMM d, yyyy", CultureInfo.InvariantCulture);
            parts[8] = ".";
            // Gives "1" when the key is not production and its purchase date is earlier than
            // Licensee.ubclhn, otherwise "0". For production keys the && stops before Licensee is
            // read.
            parts[9] = string.Format("{0}", (!IsProduction && (PurchaseDate < Licensee.ubclhn)) ? 1 : 0);
            return string.Concat(parts);
        }

        /// <summary>
        /// Returns the first run of digits anywhere in the text. For example, "P25X" gives 25,
        /// while text without digits gives -1.
        /// </summary>
        static int ParseCount(string key)
        {
            var rgx = @"(\d+)";
            var match = Regex.Match(key, rgx, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            if (match.Success == false)
                return -1;
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <exception cref="IronSoftware.Exceptions.LicensingException"></exception>
        string ValidateKey(string key, jpjchf licensee)
        {
            var oldKey = key;
            key = CleanKey(key);

            string company;

            // The licensee's ubclho value is upper-cased and trimmed, and its commas become dots.
            // Without a licensee, the key's own first segment is used, so the prefix check below
            // always passes.
            if (licensee != null)
            {
                company = licensee.ubclho.ToUpperInvariant().Trim().Replace(",", ".");
            }
            else
            {
                company = key.Split('-')
                    .First().ToUpperInvariant().Trim();
            }

            // A key that starts with "ZZ" is accepted even when it does not start with the company
            // text.
            if (!key.StartsWith(company, StringComparison.InvariantCulture))
            {
                if (!key.StartsWith("ZZ", StringComparison.InvariantCulture))
                {
                    var message = @"This license key does not match the license signature. " +
                                  "If reference information bellow doesn't match your license, create a support ticket at https://licensing.example/.";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
            }
            var numberOfParts = key.Split('-').Count();

            if (numberOfParts < 9)
            {
                Logger.Log("IronXl is not interpreting the format of your license itm file correctly. ", ConsoleColor.DarkYellow);
                var exception = @"This license key has not been correctly decoded:" + licensee?.ubclho +
                                " . If reference information bellow doesn't match your license, create a support ticket at https://licensing.example/." +
                                 "\nReference information: " + oldKey + " As Expected: " + " - In company: ";
                throw new IronSoftware.Exceptions.LicensingException(exception);
            }

            // Returns the cleaned key, not the original, so the fields parsed in the constructor
            // never contain removed characters.
            return key;
        }

        static string CleanKey(string key)
        {
            // Removes every character other than ASCII letters, digits, underscore and dash. The
            // result then goes through jpjcgz.daecky with the two fixed strings.
            var result = Regex.Replace(key, "[^a-zA-Z0-9_-]+", "");
            result = jpjcgz.daecky(result, "999990", "666");
            return result;
        }

        /// <summary>
        /// Keeps at most the last three dash-separated items. ParseTimestamp passes it a single
        /// segment, which comes back unchanged.
        /// </summary>
        static string ExtractTimestamp(string key)
        {
            string separator = "-";
            string[] items = key.Split(char.Parse("-"));
            var result = items.Reverse().Take(3).Reverse().ToArray();
            return string.Join(separator, result);
        }

        static DateTime ParseTimestamp(string timestamp)
        {
            DateTime result = DateTime.MinValue;
            try
            {
                var jsonTime = ExtractTimestamp(timestamp);
                // The value must be exactly twelve digits: year, month, day, hour and minute, in
                // that order.
                result = DateTime.ParseExact(jsonTime, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string message = @"This license file has not been correctly decoded: " + ex.Message + ".  If reference information bellow doesn't match your license, create a support ticket at https://licensing.example/. <" + timestamp + ">";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            return result;
        }

        /// <summary>
        /// Runs once before the class is first used, so the prefix and marker fields are set before
        /// any instance or static helper reads them.
        /// </summary>
        static LicenseKey()
        {
            UnlimitedMarker = @"X";
            SuitePrefix = @"F";
            ProductionPrefix = @"P";
            DevelopmentPrefix = @"D";
        }
    }
}
