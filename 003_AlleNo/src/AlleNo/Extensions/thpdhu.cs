/*
 * Parses and checks a license key string, then exposes its separator-delimited segments and the
 * flags derived from them. The constructor normalizes the key, rejects it through ValidateKey if
 * it lacks the expected prefix or segment count, and then reads segments from both ends of the
 * split. The last three segments are edition, scope and expiry, and ParseDate turns the expiry
 * into a DateTime. The static jnrpg* helpers repeat the normalize, split and count check on a raw
 * key and read one trailing segment without building an instance. Failures are logged through
 * IronSoftware.Logger before a LicensingException is thrown.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Internal license validation.
    /// </summary>
    internal class thpdhu
    {
        #region License Prefixes
        /// <summary>
        /// Scope values are matched against demoPrefix, expiredPrefix and machinePrefix through
        /// thpdhw.ydbcau. The nurir* fields are matched against the edition segment with a
        /// case-insensitive StartsWith.
        /// </summary>
        private static readonly string demoPrefix = thpdkv.nixbtn(15167);
        private static readonly string expiredPrefix = thpdkv.nixbtn(15218);
        private static readonly string machinePrefix = thpdkv.nixbtn(15311);
        public static readonly string nurirn = thpdkv.nixbtn(15287);
        public static readonly string nuriro = thpdkv.nixbtn(13332);
        public static readonly string nurirp = thpdkv.nixbtn(15214);
        #endregion

        #region Instance Properties
        /// <summary>
        /// All instance fields are readonly and assigned once in the constructor, so an instance
        /// never changes after it is built.
        /// </summary>
        private readonly string key;
        private readonly thpdiz registration;
        private readonly string firstSegment;
        private readonly string secondSegment;
        private readonly string thirdSegment;
        private readonly string middleText;
        private readonly string fourthFromLastSegment;
        private readonly string editionSegment;
        private readonly string scopeSegment;
        private readonly string expirySegment;
        private readonly DateTime expiryDate;

        public string xsamev => key;
        public thpdiz xsamew => registration;
        public string xsamex => firstSegment;
        public string xsamey => secondSegment;
        public string xsamez => thirdSegment;
        public string xsamfa => middleText;
        public string xsamfb => fourthFromLastSegment;
        public string xsamfc => editionSegment;
        public string xsamfd => scopeSegment;
        public string xsamfe => expirySegment;
        public DateTime xsamff => expiryDate;

        public bool xsamfg => xsamfc.StartsWith(nurirp, StringComparison.InvariantCultureIgnoreCase);
        public bool xsamfh => xsamfc.StartsWith(nurirn, StringComparison.InvariantCultureIgnoreCase);
        public bool xsamfi => xsamfc.StartsWith(nuriro, StringComparison.InvariantCultureIgnoreCase);
        public bool xsamfj => thpdhw.ydbcau(xsamfd, demoPrefix, StringComparison.InvariantCultureIgnoreCase);
        public bool xsamfk => thpdhw.ydbcau(xsamfd, expiredPrefix, StringComparison.InvariantCultureIgnoreCase);
        public bool xsamfl => thpdhw.ydbcau(xsamfd, machinePrefix, StringComparison.InvariantCultureIgnoreCase);
        /// <summary>
        /// Returns 0 unless the edition starts with nurirn. Otherwise it returns ParseScope's
        /// result, which is -1 when the scope does not match the pattern.
        /// </summary>
        public int xsamfm => xsamfh ? ParseScope(xsamfd) : 0;
        /// <summary>
        /// True when the edition matches nurirp or nurirn, or when the scope does not match
        /// demoPrefix.
        /// </summary>
        public bool xsamfn => xsamfg || xsamfh || !xsamfj;
        /// <summary>
        /// Like xsamfn, except that a non-matching edition also needs a scope that matches neither
        /// demoPrefix nor expiredPrefix.
        /// </summary>
        public bool xsamfo => xsamfg || xsamfh || (!xsamfj && !xsamfk);
        /// <summary>
        /// True for a demoPrefix scope, or for any key whose edition matches neither nurirp nor
        /// nurirn.
        /// </summary>
        public bool xsamfp => xsamfj || (!xsamfg && !xsamfh);
        /// <summary>
        /// True only when all four flags, xsamfg, xsamfh, xsamfj and xsamfk, are false.
        /// </summary>
        public bool xsamfq => !xsamfg && !xsamfh && !xsamfj && !xsamfk;
        #endregion
        #region Constructor
        /// <summary>
        /// Throws LicensingException for a null or empty key, or when ValidateKey or ParseDate
        /// rejects the key, so no partly built instance is ever returned.
        /// </summary>
        public thpdhu(string licenseKey, thpdiz licenseRegistration)
        {
            if (licenseKey == null || licenseKey == "")
            {
                var message = thpdkv.nixbtn(16096);
                IronSoftware.Logger.Log(message, (ConsoleColor)thpdkw.nixbtq(4));
                throw new LicensingException(message);
            }

            // Validation runs before any field is set. The segments are taken from the normalized
            // key, while key keeps the caller's original string.
            var normalized = ValidateKey(licenseKey, licenseRegistration);

            key = licenseKey;
            registration = licenseRegistration;
            var parts = normalized.Split((char)thpdkw.nixbtq(55));
            firstSegment = parts[0];
            secondSegment = parts[1];
            thirdSegment = parts[2];
            // Joins the segments from index 3 onward, taking parts.Length minus nixbtq(32) of
            // them, and then reverses the characters of the whole joined string. For segments "ab"
            // and "cd" joined by S, the result is "dc" + reversed S + "ba".
            middleText = new string(string.Join(thpdkv.nixbtn(16143), parts.Skip(3).Take(parts.Length - thpdkw.nixbtq(32))).Reverse().ToArray());
            // These reads from the end rely on ValidateKey having enforced the minimum segment
            // count.
            fourthFromLastSegment = parts[parts.Length - 4];
            editionSegment = parts[parts.Length - 3];
            scopeSegment = parts[parts.Length - 2];
            expirySegment = parts[parts.Length - 1];
            // ParseDate throws on a malformed expiry, which makes the whole constructor fail.
            expiryDate = ParseDate(xsamfe);
        }
        #endregion

        #region License Checks
        /// <summary>
        /// Wraps the constructor for callers that need no exception. Any failure is logged with its
        /// message and yields null.
        /// </summary>
        public static thpdhu jnrpgh(string licenseKey, thpdiz licenseRegistration)
        {
            try
            {
                return new thpdhu(licenseKey, licenseRegistration);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(thpdkv.nixbtn(16160) + e.Message + thpdkv.nixbtn(16230),
                    (ConsoleColor)thpdkw.nixbtq(4));
            }

            return null;
        }

        /// <summary>
        /// Every static check below returns false, 0 or null for a null or empty key, or for one
        /// with fewer segments than the required minimum. None of them applies the prefix check
        /// that ValidateKey performs.
        /// </summary>
        public static bool jnrpgi(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            // Uses the same minimum segment count as ValidateKey, so these checks treat a key as
            // malformed exactly when the constructor's count check would reject it.
            if (parts.Length < thpdkw.nixbtq(38))
            {
                return false;
            }

            var edition = parts[parts.Length - 3];

            return edition.StartsWith(nurirn, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool jnrpgj(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            if (parts.Length < thpdkw.nixbtq(38))
            {
                return false;
            }

            var scope = parts[parts.Length - 2];

            return thpdhw.ydbcau(scope, demoPrefix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// True only when the scope matches none of the three scope prefixes and the edition starts
        /// with neither nurirn nor nurirp.
        /// </summary>
        public static bool jnrpgk(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            if (parts.Length < thpdkw.nixbtq(38))
            {
                return false;
            }

            var edition = parts[parts.Length - 3];

            var scope = parts[parts.Length - 2];

            return !thpdhw.ydbcau(scope, demoPrefix, StringComparison.InvariantCultureIgnoreCase) &&
                !thpdhw.ydbcau(scope, expiredPrefix, StringComparison.InvariantCultureIgnoreCase) &&
                !thpdhw.ydbcau(scope, machinePrefix, StringComparison.InvariantCultureIgnoreCase) &&
                !edition.StartsWith(nurirn, StringComparison.InvariantCultureIgnoreCase) &&
                !edition.StartsWith(nurirp, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool jnrpgl(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            if (parts.Length < thpdkw.nixbtq(38))
            {
                return false;
            }

            var scope = parts[parts.Length - 2];

            return thpdhw.ydbcau(scope, machinePrefix, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Unlike xsamfm, this parses the scope for every edition, so it can return -1 for a
        /// well-formed key whose scope does not match the pattern.
        /// </summary>
        public static int jnrpgm(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return 0;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            if (parts.Length < thpdkw.nixbtq(38))
            {
                return 0;
            }

            var scope = parts[parts.Length - 2];

            return ParseScope(scope);
        }

        /// <summary>
        /// Returns null only for an empty or short key. An expiry segment that fails to parse makes
        /// ParseDate throw instead.
        /// </summary>
        public static DateTime? jnrpgn(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = NormalizeKey(licenseKey);
            var parts = licenseKey.Split((char)thpdkw.nixbtq(55));

            if (parts.Length < thpdkw.nixbtq(38))
            {
                return null;
            }

            var expiry = parts[parts.Length - 1];
            return ParseDate(expiry);
        }

        /// <summary>
        /// The integer comes from the first capture group of the pattern. A scope that does not
        /// match yields -1.
        /// </summary>
        private static int ParseScope(string value)
        {
            var match = Regex.Match(value, thpdkv.nixbtn(14356), (RegexOptions)thpdkw.nixbtq(1062));

            if (!match.Success)
            {
                return -1;
            }

            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Private Methods
        private string ValidateKey(string licenseKey, thpdiz licenseRegistration)
        {
            var original = licenseKey;

            licenseKey = NormalizeKey(licenseKey);

            // With a registration, the expected prefix is its nteyiw value, upper-cased, trimmed
            // and put through one string replacement. Without one, the prefix is the key's own
            // first segment.
            var prefix = licenseRegistration != null
                ? licenseRegistration.nteyiw.ToUpperInvariant().Trim().Replace(thpdkv.nixbtn(14428), thpdkv.nixbtn(14453))
                : licenseKey.Split((char)thpdkw.nixbtq(55)).First().ToUpperInvariant().Trim();

            // A key is also accepted when it starts with the fixed alternative prefix from
            // nixbtn(14483), whatever the registration says.
            if (!licenseKey.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase) &&
                !licenseKey.StartsWith(thpdkv.nixbtn(14483), StringComparison.InvariantCultureIgnoreCase))
            {
                var message = thpdkv.nixbtn(14512);
                IronSoftware.Logger.Log(message, (ConsoleColor)thpdkw.nixbtq(4));
                throw new LicensingException(message);
            }

            if (licenseKey.Split((char)thpdkw.nixbtq(55)).Count() < thpdkw.nixbtq(38))
            {
                IronSoftware.Logger.Log(thpdkv.nixbtn(14552), (ConsoleColor)thpdkw.nixbtq(4));
                // The error message includes the registration's nteyiw value, or nothing when
                // there is no registration, together with the key as it was before normalization.
                throw new LicensingException(thpdkv.nixbtn(14609) +
                    (licenseRegistration != null ? licenseRegistration.nteyiw : null) +
                    thpdkv.nixbtn(14616) + original + thpdkv.nixbtn(14657));
            }

            return licenseKey;
        }

        private static string NormalizeKey(string licenseKey)
        {
            // Every match of the pattern is removed first, and then thpdhw.ydbcar applies one more
            // substitution to the result.
            var normalized = Regex.Replace(licenseKey, thpdkv.nixbtn(14851), "");

            normalized = thpdhw.ydbcar(normalized, thpdkv.nixbtn(14855), thpdkv.nixbtn(14853));

            return normalized;
        }

        private static string ExtractDatePart(string value)
        {
            // Keeps only the last three pieces split on the nixbtq(56) character, in their
            // original order. For pieces p1, p2, p3, p4 and p5 this joins p3, p4 and p5.
            return string.Join(thpdkv.nixbtn(14888), value.Split((char)thpdkw.nixbtq(56)).Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseDate(string value)
        {
            try
            {
                var datePart = ExtractDatePart(value);

                // The parse is exact and culture-invariant, so only text in the single format
                // string is accepted.
                return DateTime.ParseExact(datePart, thpdkv.nixbtn(14972), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // Any parse failure becomes a LicensingException whose message carries the inner
                // message and the raw segment.
                var message = thpdkv.nixbtn(15033) + e.Message + thpdkv.nixbtn(15051) + value + thpdkv.nixbtn(15088);

                IronSoftware.Logger.Log(message, (ConsoleColor)thpdkw.nixbtq(4));
                throw new LicensingException(message);
            }
        }
        #endregion
    }
}
