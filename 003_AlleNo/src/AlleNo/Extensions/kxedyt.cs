/*
 * Turns a hyphen-separated license key into a read-only record and offers static checks that read
 * single segments of a key without building that record. The constructor normalizes and validates
 * the key, then splits it on '-'. The first three segments are taken from the front and the last
 * four from the end, and the final segment is parsed into the expiration. The boolean properties
 * classify the key by comparing the product-info and license-type segments against strings set
 * once in the static constructor. upjsiz wraps the constructor so callers get null instead of a
 * LicensingException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
    internal class kxedyt
    {
        private static readonly string matchedLicenseType;
        public static readonly string rptopr;
        public static readonly string rptops;
        public static readonly string rptopt;
        private readonly string licenseKeyString;
        private readonly kxedzo licenseSource;
        private readonly string licensePlatformValue;
        private readonly string namedUser;
        private readonly string licensee;
        private readonly string invoiceNumber;
        private readonly string companyName;
        private readonly string productInfo;
        private readonly string licenseType;
        private readonly string licenseCreatedDate;
        private readonly DateTime expiration;

        /// <summary>
        /// Every StartsWith and twiwgy comparison below depends on these four strings, which are
        /// read from kxeebj.xlhhvp once per type load.
        /// </summary>
        static kxedyt()
        {
            matchedLicenseType = kxeebj.xlhhvp(30067);
            rptopr = kxeebj.xlhhvp(29989);
            rptops = kxeebj.xlhhvp(29991);
            rptopt = kxeebj.xlhhvp(29984);
        }

        public string wgcmfc => licenseKeyString;

        public kxedzo wgcmfd => licenseSource;

        public string wgcmfe => licensePlatformValue;

        public string wgcmff => namedUser;

        public string wgcmfg => licensee;

        public string wgcmfh => invoiceNumber;

        public string wgcmfi => companyName;

        public string wgcmfj => productInfo;

        public string wgcmfk => licenseType;

        public string wgcmfl => licenseCreatedDate;

        public DateTime wgcmfm => expiration;

        public bool wgcmfn => wgcmfj.StartsWith(rptopt, StringComparison.InvariantCultureIgnoreCase);

        public bool wgcmfo => wgcmfj.StartsWith(rptopr, StringComparison.InvariantCultureIgnoreCase);

        public bool wgcmfp => wgcmfj.StartsWith(rptops, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// True when the license-type segment matches matchedLicenseType, ignoring case, as decided
        /// by kxedyv.twiwgy.
        /// </summary>
        public bool wgcmfq => kxedyv.twiwgy(wgcmfk, matchedLicenseType, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Parses the license-type segment only when product info starts with rptopr; otherwise it
        /// returns 0. That keeps 0 separate from the -1 ParseNumber gives when the pattern does not
        /// match.
        /// </summary>
        public int wgcmfr
        {
            get
            {
                if (wgcmfo)
                {
                    return ParseNumber(wgcmfk);
                }

                return 0;
            }
        }

        public bool wgcmfs
        {
            get
            {
                if (!wgcmfn && !wgcmfo)
                {
                    return !wgcmfq;
                }

                return true;
            }
        }

        public bool wgcmft
        {
            get
            {
                if (!wgcmfn && !wgcmfo)
                {
                    return !wgcmfq;
                }

                return true;
            }
        }

        /// <summary>
        /// True when wgcmfq holds, or when product info starts with neither rptopt nor rptopr.
        /// </summary>
        public bool wgcmfu
        {
            get
            {
                if (!wgcmfq)
                {
                    if (!wgcmfn)
                    {
                        return !wgcmfo;
                    }

                    return false;
                }

                return true;
            }
        }

        public kxedyt(string key, kxedzo source)
        {
            if (string.IsNullOrEmpty(key))
            {
                string message = kxeebj.xlhhvp(29000);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkBlue);
                throw new LicensingException(message);
            }

            // Returns the normalized key, which is what gets split; the unnormalized key is kept
            // in licenseKeyString.
            string normalizedKey = ValidateLicenseKey(key, source);
            string[] split = normalizedKey.Split(new char[] { '-' });
            licenseKeyString = key;
            licenseSource = source;
            licensePlatformValue = split[0];
            namedUser = split[1];
            licensee = split[2];
            // Joins the middle segments after the first three with a kxeebj.xlhhvp separator, then
            // reverses the whole string character by character.
            invoiceNumber = new string(string.Join(kxeebj.xlhhvp(28939), split.Skip(3).Take(split.Length - kxeebk.xlhhvs(44))).Reverse().ToArray());
            // The trailing four fields are indexed from the end, so the number of middle segments
            // does not shift them.
            companyName = split[split.Length - 4];
            productInfo = split[split.Length - 3];
            licenseType = split[split.Length - 2];
            licenseCreatedDate = split[split.Length - 1];
            // Throws LicensingException, via ParseDate, if the last segment is not a date in the
            // expected format, so no instance exists with an unparsed expiration.
            expiration = ParseDate(wgcmfl);
        }

        /// <summary>
        /// Any exception from construction is logged and turned into a null return, so callers must
        /// check for null.
        /// </summary>
        public static kxedyt upjsiz(string key, kxedzo source)
        {
            try
            {
                return new kxedyt(key, source);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(kxeebj.xlhhvp(29129) + ex.Message + kxeebj.xlhhvp(29063), ConsoleColor.DarkBlue);
            }

            return null;
        }

        public static bool upjsja(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = NormalizeLicenseKey(key);
            string[] split = key.Split(new char[] { '-' });
            // Keys with fewer than kxeebk.xlhhvs(38) segments give false instead of an index
            // error; the same guard appears in the three methods below.
            if (split.Length >= kxeebk.xlhhvs(38))
            {
                string lastPartOfLicense = split[split.Length - 3];
                // Reads the same segment that wgcmfo tests on a built instance.
                return lastPartOfLicense.StartsWith(rptopr, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        public static bool upjsjb(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = NormalizeLicenseKey(key);
            string[] split = key.Split(new char[] { '-' });
            if (split.Length >= kxeebk.xlhhvs(38))
            {
                string lastPartOfLicense = split[split.Length - 2];
                return kxedyv.twiwgy(lastPartOfLicense, matchedLicenseType, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Returns 0 for an empty or short key, or -1 when ParseNumber finds no match.
        /// </summary>
        public static int upjsjc(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }

            key = NormalizeLicenseKey(key);
            string[] split = key.Split(new char[] { '-' });
            if (split.Length >= kxeebk.xlhhvs(38))
            {
                string lastPartOfLicense = split[split.Length - 2];
                return ParseNumber(lastPartOfLicense);
            }

            return 0;
        }

        /// <summary>
        /// Returns null for an empty or short key, but ParseDate still throws LicensingException
        /// when the last segment does not parse.
        /// </summary>
        public static DateTime? upjsjd(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            key = NormalizeLicenseKey(key);
            string[] split = key.Split(new char[] { '-' });
            if (split.Length >= kxeebk.xlhhvs(38))
            {
                string lastPartOfLicence = split[split.Length - 1];
                return ParseDate(lastPartOfLicence);
            }

            return null;
        }

        private static int ParseNumber(string value)
        {
            // The pattern's first capture group must hold the digits. int.Parse can still throw if
            // that group is outside the int range.
            string text = kxeebj.xlhhvp(30421);
            Match match = Regex.Match(value, text, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return -1;
            }

            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateLicenseKey(string key, kxedzo source)
        {
            key = NormalizeLicenseKey(key);
            string packageInfo;
            // With a source, the key must begin with its rmkyxv text after upper-casing, trimming
            // and one substitution. Without a source, the key's own first segment is used, so the
            // prefix test always passes.
            if (source != null)
            {
                packageInfo = source.rmkyxv.ToUpperInvariant().Trim().Replace(kxeebj.xlhhvp(30337), kxeebj.xlhhvp(30555));
            }
            else
            {
                packageInfo = key.Split(new char[] { '-' }).First().ToUpperInvariant().Trim();
            }

            if (!key.StartsWith(packageInfo, StringComparison.InvariantCultureIgnoreCase)
                && !key.StartsWith(kxeebj.xlhhvp(30553), StringComparison.InvariantCultureIgnoreCase))
            {
                string message = kxeebj.xlhhvp(30541);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkBlue);
                throw new LicensingException(message);
            }

            // Same minimum segment count as the static checks, so every index the constructor uses
            // exists.
            if (key.Split(new char[] { '-' }).Count() < kxeebk.xlhhvs(38))
            {
                IronSoftware.Logger.Log(kxeebj.xlhhvp(30501), ConsoleColor.DarkBlue);
                throw new LicensingException(kxeebj.xlhhvp(30717) + (source != null ? source.rmkyxv : null) + kxeebj.xlhhvp(30708) + kxeebj.xlhhvp(30669));
            }

            return key;
        }

        private static string NormalizeLicenseKey(string key)
        {
            // First removes every regex match, then passes the result through kxedyv.twiwgv with
            // two more kxeebj.xlhhvp strings.
            string result = Regex.Replace(key, kxeebj.xlhhvp(29711), "");
            result = kxedyv.twiwgv(result, kxeebj.xlhhvp(29906), kxeebj.xlhhvp(29885));
            return result;
        }

        private static string ExtractDatePart(string value)
        {
            string separator = kxeebj.xlhhvp(29883);
            // Keeps only the last three pieces, in their original order. For pieces p1..p5 the
            // result is p3, p4 and p5 joined by the separator; fewer than three pieces are all
            // kept.
            string[] parts = value.Split(new char[] { (char)kxeebk.xlhhvs(57) })
                .Reverse()
                .Take(3)
                .Reverse()
                .ToArray();

            return string.Join(separator, parts);
        }

        private static DateTime ParseDate(string value)
        {
            try
            {
                string text = ExtractDatePart(value);
                return DateTime.ParseExact(text, kxeebj.xlhhvp(29881), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // Any parse failure becomes a LicensingException whose message includes the raw
                // segment.
                string message = kxeebj.xlhhvp(29869) + ex.Message + kxeebj.xlhhvp(29855) + value + kxeebj.xlhhvp(30068);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkBlue);
                throw new LicensingException(message);
            }
        }
    }
}
