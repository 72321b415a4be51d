/*
 * Parses licence key strings that are split into '?'-separated segments, exposing the product
 * name, tier code, subscription id and expiry date, and classifying the key by prefix matches on
 * those segments. Every path first runs the key through CompactKey, so the static checks and the
 * constructor read the same normalised text. Positions are counted from the end of the segment
 * list, so the tier code, subscription id and expiry sit at fixed offsets no matter how many body
 * segments come between. The static helpers read a raw key and fall back to false, null or 0 on
 * short input. The constructor validates the key and stores each segment once for the instance
 * properties to reuse.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal class nknusi
    {
        #region Static Methods

        /// <summary>
        /// Fills the seven prefix strings before any static method or instance property runs, since
        /// every classification below is a StartsWith test against one of them.
        /// </summary>
        static nknusi()
        {
            standardSubscriptionPrefix = nknuvr.gpkltt(30409);
            standardSubscriptionAltPrefix = nknuvr.gpkltt(30252);
            oemSubscriptionPrefix = nknuvr.gpkltt(30260);
            professionalSubscriptionPrefix = nknuvr.gpkltt(30246);
            oeysjs = nknuvr.gpkltt(30224);
            oeysjt = nknuvr.gpkltt(30231);
            oeysju = nknuvr.gpkltt(30254);
        }

        /// <summary>
        /// Returns a key data object containing data parsed from a license key string.
        /// </summary>
        /// <param name="licenseKey">String containing license key.</param>
        /// <returns>Key data object; otherwise NULL on fail.</returns>
        public static nknusi pnoxkm(string licenseKey, nknutt productInfo)
        {
            // Builds through the constructor so all its validation runs, and turns any thrown
            // exception into a logged message and a null result.
            try
            {
                var key = new nknusi(licenseKey, productInfo);
                return key;
            }
            catch (Exception e)
            {
                Logger.Log(nknuvr.gpkltt(30968) + e.Message + nknuvr.gpkltt(30782), System.ConsoleColor.Red);
            }

            return null;
        }

        /// <summary>
        /// Checks if the tier code of a license key starts with the trial setup prefix.
        /// </summary>
        /// <param name="key">The license key string.</param>
        /// <returns>A boolean value.</returns>
        public static bool pnoxkn(string key)
        {
            // A null or empty key cannot hold any segment, so the check fails without compacting.
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            // Compacts before splitting so that removed characters cannot shift the segment count
            // or the offsets read below.
            key = CompactKey(key);

            string[] keyParts = key.Split('?');
            // With at least 8 segments, index ^6 is at least 2, so the read below never falls on
            // the product-name segment; shorter keys report false.
            if (keyParts.Length >= 8)
            {
                // Only the tier code (sixth from the end) is tested; the subscription segment
                // plays no part here.
                string subscriptionID = keyParts[^6];
                return subscriptionID.StartsWith(oeysjs, StringComparison.Ordinal) == true;
            }

            return false;
        }

        /// <summary>
        /// Checks if a license key is a Standard License.
        /// </summary>
        /// <param name="key">The license key string.</param>
        /// <returns>A boolean value.</returns>
        public static bool pnoxko(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');
            if (keyParts.Length >= 8)
            {
                // Either standard prefix on the subscription id (fifth from the end) qualifies,
                // whatever the tier code holds.
                string subscriptionID = keyParts[^5];
                return (subscriptionID.StartsWith(standardSubscriptionPrefix, StringComparison.Ordinal) == true) || (subscriptionID.StartsWith(standardSubscriptionAltPrefix, StringComparison.Ordinal) == true);
            }

            return false;
        }

        /// <summary>
        /// Checks if license key is a Professional License.
        /// </summary>
        /// <param name="key">The license key string.</param>
        /// <returns>A boolean value.</returns>
        public static bool pnoxkp(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');

            if (keyParts.Length >= 8)
            {
                string firstDigit = keyParts[^6];
                string subscriptionID = keyParts[^5];
                // The tier code must not start with oeysju, and the subscription id must start
                // with the standard, OEM or professional prefix.
                return !firstDigit.StartsWith(oeysju, StringComparison.Ordinal) &&
                    ((subscriptionID.StartsWith(standardSubscriptionPrefix, StringComparison.Ordinal) == true) || (subscriptionID.StartsWith(oemSubscriptionPrefix, StringComparison.Ordinal) == true) ||
                    (subscriptionID.StartsWith(professionalSubscriptionPrefix, StringComparison.Ordinal) == true));
            }
            return false;
        }

        /// <summary>
        /// Checks if the tier code and the subscription of a license key both match the professional plus prefixes.
        /// </summary>
        /// <param name="key">The license key string.</param>
        /// <returns>A boolean value.</returns>
        public static bool pnoxkq(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');

            if (keyParts.Length >= 8)
            {
                string firstDigit = keyParts[^6];
                string subscriptionID = keyParts[^5];
                // Both conditions must hold: tier code with oeysju and subscription id with the
                // professional prefix.
                return firstDigit.StartsWith(oeysju, StringComparison.Ordinal) && (subscriptionID.StartsWith(professionalSubscriptionPrefix, StringComparison.Ordinal));
            }
            return false;
        }

        /// <summary>
        /// Returns a license tier from the license key.
        /// </summary>
        /// <param name="key">The license key string</param>
        /// <returns>A string value for the license tier</returns>
        public static string pnoxkr(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');

            if (keyParts.Length >= 8)
            {
                string firstDigit = keyParts[^6];
                string subscriptionID = keyParts[^5];

                // The tier prefixes are tested in the order oeysju, oeysjs, oeysjt, and the first
                // match decides the result, so a tier code matching more than one prefix takes the
                // earliest branch.
                if (firstDigit.StartsWith(oeysju, StringComparison.Ordinal))
                {
                    if (!subscriptionID.StartsWith(professionalSubscriptionPrefix, StringComparison.Ordinal))
                    {
                        return nknuvr.gpkltt(30780);
                    }

                    return nknuvr.gpkltt(30758);
                }

                if (firstDigit.StartsWith(oeysjs, StringComparison.Ordinal))
                {
                    return nknuvr.gpkltt(30766);
                }

                // Within this tier the standard prefix is tested before the OEM prefix, and any
                // other subscription id falls through to the last string.
                if (firstDigit.StartsWith(oeysjt, StringComparison.Ordinal))
                {
                    if (subscriptionID.StartsWith(standardSubscriptionPrefix, StringComparison.Ordinal))
                    {
                        return nknuvr.gpkltt(30747);
                    }

                    if (subscriptionID.StartsWith(oemSubscriptionPrefix, StringComparison.Ordinal))
                    {
                        return nknuvr.gpkltt(30726);
                    }

                    return nknuvr.gpkltt(30735);
                }
            }
            // Reached for short keys and for tier codes matching none of the three prefixes.
            return null;
        }

        public static bool pnoxks(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');

            if (keyParts.Length >= 8)
            {
                string subscriptionID = keyParts[^5];
                // Tests the subscription id alone against the professional prefix, unlike pnoxkq,
                // which also requires the oeysju tier.
                return subscriptionID.StartsWith(professionalSubscriptionPrefix, StringComparison.Ordinal);
            }

            return false;
        }

        /// <summary>
        /// Returns an integer value for the number of machines covered by this license.
        /// </summary>
        /// <param name="key">The license key string.</param>
        /// <returns>An integer value.</returns>
        public static int pnoxkt(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');

            if (keyParts.Length >= 8)
            {
                string oem = keyParts[^5];
                // The result can be -1 when the subscription id does not match the count pattern,
                // so callers see 0 only for empty or short keys.
                return ParseMachineCount(oem);
            }
            return 0;
        }

        public static DateTime? pnoxku(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            key = CompactKey(key);

            string[] keyParts = key.Split('?');
            if (keyParts.Length >= 8)
            {
                // The expiry segment is always the last one; ParseExpiryDate throws
                // LicensingException on a bad date, so this method can throw rather than return
                // null.
                string expiryDate = keyParts[^1];
                var expiry = ParseExpiryDate(expiryDate);
                return expiry;
            }

            return null;
        }
        #endregion Static Methods

        #region Private static methods

        /// <summary>
        /// Attempts to parse number of OEM machines from input string.
        /// If input format is unrecognized, returns -1.
        /// </summary>
        /// <param name="str">Number of OEM machines string representation.</param>
        /// <returns>Number of OEM machines count.</returns>
        private static int ParseMachineCount(string str)
        {
            var pattern = nknuvr.gpkltt(30817);

            // The match is case-insensitive, and whitespace inside the pattern text is ignored.
            var match = Regex.Match(str, pattern, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            if (!match.Success)
            {
                return -1;
            }
            // Group 1 holds the count; int.Parse throws if that capture is not an integer in int
            // range.
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateKey(string input, nknutt productInfo)
        {
            string productName;
            var unsanitizedInput = input;
            input = CompactKey(input);
            // With product info the expected name comes from xobmmk after upper-casing, trimming
            // and one replacement. Without it the key's own first segment, upper-cased, is used,
            // so the check below then passes only if that segment is already upper case or the
            // second prefix matches.
            var userProductName = productInfo != null ? productInfo.xobmmk.ToUpperInvariant().Trim().Replace(nknuvr.gpkltt(30829), nknuvr.gpkltt(30803)) : input.Split('?').First().ToUpperInvariant().Trim();
            // The key passes if it starts with the expected product name or with the second fixed
            // prefix; otherwise the message is logged and thrown.
            if (!input.StartsWith(userProductName, StringComparison.Ordinal) && !input.StartsWith(nknuvr.gpkltt(30801), StringComparison.Ordinal))
            {
                productName = nknuvr.gpkltt(30815);
                Logger.Log(productName, System.ConsoleColor.Red);
                throw new LicensingException(productName);
            }

            // Rejects keys with fewer than 8 segments, so the constructor can index from either
            // end without going out of range.
            if (input.Split('?').Count() < 8)
            {
                Logger.Log(nknuvr.gpkltt(31143), System.ConsoleColor.Red);
                // The thrown message carries the raw key as given, not the compacted form.
                throw new LicensingException(nknuvr.gpkltt(31119) + (productInfo != null ? productInfo.xobmmk : null) + nknuvr.gpkltt(31222) + unsanitizedInput + nknuvr.gpkltt(31199));
            }

            // Returns the compacted key, which is the text the constructor splits.
            return input;
        }

        private static string CompactKey(string input)
        {
            string patternToRemove = nknuvr.gpkltt(30361);
            string replaceWith = nknuvr.gpkltt(30339);
            // Pattern matches are deleted first, and then one literal is replaced, so the
            // replacement is applied to text that is already stripped.
            string compacted = Regex.Replace(input, patternToRemove, "");
            compacted = compacted.Replace(nknuvr.gpkltt(30365), replaceWith);
            return compacted;
        }

        private static string JoinDateParts(string input)
        {
            string[] parts = input.Split('@');
            // Splits the expiry segment on '@' and joins only its last six parts. For example,
            // a@b@c@d@e@f@g yields b through g; with six or fewer parts all of them are kept.
            string value = string.Join(nknuvr.gpkltt(30337), parts.Reverse().Take(6).Reverse().ToArray());
            return value;
        }

        private static DateTime ParseExpiryDate(string str)
        {
            DateTime dt;
            try
            {
                var cleaned = JoinDateParts(str);
                // The format string is fixed and the culture is invariant, so parsing does not
                // depend on the machine's locale settings.
                dt = DateTime.ParseExact(cleaned, nknuvr.gpkltt(30343), CultureInfo.InvariantCulture);
                return dt;
            }
            catch (Exception ex)
            {
                var message = nknuvr.gpkltt(30451) + ex.Message + nknuvr.gpkltt(30461) + str + nknuvr.gpkltt(30410);
                Logger.Log(message, System.ConsoleColor.Red);
                // Any parse failure, including from JoinDateParts, is logged and rethrown as
                // LicensingException that carries the original segment.
                throw new LicensingException(message);
            }
        }

        #endregion Private static methods

        #region Fields

        /// <summary>
        /// Subscription-id prefixes, set once in the static constructor and compared ordinally.
        /// </summary>
        private static readonly string standardSubscriptionPrefix;
        private static readonly string standardSubscriptionAltPrefix;
        private static readonly string oemSubscriptionPrefix;
        private static readonly string professionalSubscriptionPrefix;
        /// <summary>
        /// Tier-code prefixes, public so that other code can run the same tests.
        /// </summary>
        public static readonly string oeysjs;
        public static readonly string oeysjt;
        public static readonly string oeysju;

        private readonly string rawLicenseKey;
        private readonly nknutt product;
        private readonly string productName;
        private readonly string keyPart1;
        private readonly string keyPart5;
        private readonly string reversedBody;
        private readonly string keyPart7FromEnd;
        private readonly string tierCode;
        private readonly string subscriptionId;
        private readonly string expiryText;
        private readonly DateTime expiry;

        #endregion Fields

        #region Constructors

        public nknusi(string licenseKey, nknutt productInfo)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                var message = nknuvr.gpkltt(30866);
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }
            string str = ValidateKey(licenseKey, productInfo);
            string[] keyParts = str.Split('?');

            rawLicenseKey = licenseKey;
            product = productInfo;
            productName = keyParts[0];
            keyPart1 = keyParts[1];
            keyPart5 = keyParts[5];
            // Skips the first 6 segments and takes Length minus 12, joins them and reverses the
            // joined text character by character. With 14 segments that means segments 6 and 7;
            // with 12 or fewer, Take gets zero or a negative count and the result is empty.
            reversedBody = new string(string.Join(nknuvr.gpkltt(30970), keyParts.Skip(6).Take(keyParts.Length - 12)).Reverse().ToArray());
            keyPart7FromEnd = keyParts[^7];
            tierCode = keyParts[^6];
            subscriptionId = keyParts[^5];
            expiryText = keyParts[^1];
            // Runs last because it reads the expiry segment through hhinmf, which is assigned on
            // the line above; a bad date makes the whole construction throw.
            expiry = ParseExpiryDate(this.hhinmf);
        }

        #endregion Constructors

        #region Properties

        public string hhinlw
        {
            get => rawLicenseKey;
        }

        public nknutt hhinlx
        {
            get => product;
        }

        public string hhinly
        {
            get => productName;
        }

        public string hhinlz
        {
            get => keyPart1;
        }

        public string hhinma
        {
            get => keyPart5;
        }

        public string hhinmb
        {
            get => reversedBody;
        }

        public string hhinmc
        {
            get => keyPart7FromEnd;
        }

        public string hhinmd
        {
            get => tierCode;
        }

        public string hhinme
        {
            get => subscriptionId;
        }

        public string hhinmf
        {
            get => expiryText;
        }

        public DateTime hhinmg
        {
            get => expiry;
        }

        public bool hhinmh
        {
            // Tier-code prefix test, the same as the one pnoxkq and pnoxkr make on a raw key.
            get => hhinmd.StartsWith(oeysju, StringComparison.Ordinal);
        }

        public bool hhinmi
        {
            get => hhinmd.StartsWith(oeysjs, StringComparison.Ordinal);
        }

        public bool hhinmj
        {
            get => hhinmd.StartsWith(oeysjt, StringComparison.Ordinal);
        }

        public bool hhinmk
        {
            // Tests only the main standard prefix, unlike hhinml, which also accepts the
            // alternative one.
            get => hhinme.StartsWith(standardSubscriptionPrefix, StringComparison.Ordinal) == true;
        }

        public bool hhinml
        {
            get => hhinme.StartsWith(standardSubscriptionPrefix, StringComparison.Ordinal) == true || hhinme.StartsWith(standardSubscriptionAltPrefix, StringComparison.Ordinal) == true;
        }

        public bool hhinmm
        {
            get => hhinme.StartsWith(oemSubscriptionPrefix, StringComparison.Ordinal) == true;
        }

        public bool hhinmn
        {
            get => hhinme.StartsWith(professionalSubscriptionPrefix, StringComparison.Ordinal) == true;
        }

        public int hhinmo
        {
            // The count is parsed from the subscription id only for an oeysjs tier and can still
            // be -1 there; any other tier gives 0.
            get => hhinmi == true ? ParseMachineCount(hhinme) : 0;
        }

        public bool hhinmp
        {
            // Either standard prefix on the subscription id, excluding the oeysju tier.
            get => (hhinml == true) && (hhinmh == false);
        }

        public bool hhinmq
        {
            // As hhinmp, but also excluding subscription ids with the OEM prefix.
            get => (hhinml == true) && (hhinmm == false && (hhinmh == false));
        }

        public bool hhinmr
        {
            // True if either standard prefix matches, or if the tier code starts with oeysju or
            // oeysjs.
            get => (hhinml != false || (hhinmh != false || hhinmi != false));
        }

        public bool hhinms
        {
            // True only when the tier is not oeysju and the subscription id has neither the main
            // standard prefix nor the OEM prefix.
            get => (hhinmh == false && (hhinmk == false && (hhinmm == false)));
        }

        #endregion Properties
    }
}
