/*
 * Parses a dot-separated license key into named segments and exposes them as read-only properties.
 * The constructor cleans and checks the key through ValidateKey, splits it on the separator
 * character, and assigns each segment by a fixed position counted from the start or the end. The
 * expiry segment then goes through TakeDatePart and ParseDate. Bad input is logged and raised as
 * LicensingException, which TryCreate turns into a null result. The static helpers read one field
 * straight from a raw key: they run CleanKey but not ValidateKey, and return a fallback value
 * instead of throwing when the key has too few parts.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class LicenseKeyInfo
    {
        private static readonly string TierMarkerA = mxpuos.jvjinf(24880);

        private static readonly string TierMarkerB = mxpuos.jvjinf(24890);

        public static readonly string TypePrefixA = mxpuos.jvjinf(25174);

        public static readonly string TypePrefixB = mxpuos.jvjinf(25186);

        public static readonly string TypePrefixC = mxpuos.jvjinf(25196);

        private readonly string rawKey;

        private readonly mxpumu product;

        private readonly string productSegment;

        private readonly string editionSegment;

        private readonly string variantSegment;

        private readonly string body;

        private readonly string qualifier;

        private readonly string keyType;

        private readonly string terms;

        private readonly string expirySegment;

        private readonly DateTime expiry;

        public string Key => rawKey;

        public mxpumu Product => product;

        public string ProductSegment => productSegment;

        public string EditionSegment => editionSegment;

        public string VariantSegment => variantSegment;

        public string Body => body;

        public string Qualifier => qualifier;

        public string KeyType => keyType;

        public string Terms => terms;

        public string ExpirySegment => expirySegment;

        public DateTime Expiry => expiry;

        /// <summary>
        /// The three type checks compare only the start of KeyType, so any suffix after the prefix
        /// is allowed.
        /// </summary>
        public bool IsTypeC => KeyType.StartsWith(TypePrefixC, (StringComparison)mxpuot.jvjini(5));

        public bool IsTypeA => KeyType.StartsWith(TypePrefixA, (StringComparison)mxpuot.jvjini(5));

        public bool IsTypeB => KeyType.StartsWith(TypePrefixB, (StringComparison)mxpuot.jvjini(5));

        /// <summary>
        /// Only type A keys read a number from Terms; ParseNumber gives -1 when Terms has no
        /// matching number, and every other key type returns the fixed fallback.
        /// </summary>
        public int Quantity
        {
            get
            {
                if (IsTypeA)
                {
                    return ParseNumber(Terms);
                }
                return mxpuot.jvjini(0);
            }
        }

        public bool HasExtendedAccess => ComputeExtendedAccess();

        /// <summary>
        /// ValidateKey must run before any indexing, because it enforces the minimum part count
        /// that the fixed positions below depend on.
        /// </summary>
        public LicenseKeyInfo(string licenseKey, mxpumu product)
        {
            if (licenseKey == null || licenseKey == "")
            {
                string text = mxpuos.jvjinf(25755);
                global::IronSoftware.Logger.Log(text, (ConsoleColor)mxpuot.jvjini(4));
                throw new global::IronSoftware.Exceptions.LicensingException(text);
            }
            string normalized = ValidateKey(licenseKey, product);
            string[] parts = normalized.Split(new char[1] { (char)mxpuot.jvjini(46) });
            // The original, uncleaned key is stored here, while every segment is taken from the
            // cleaned text.
            rawKey = licenseKey;
            this.product = product;
            productSegment = parts[mxpuot.jvjini(0)];
            editionSegment = parts[mxpuot.jvjini(1)];
            variantSegment = parts[mxpuot.jvjini(5)];
            // The middle parts are joined and the whole string is then reversed character by
            // character, so both the part order and the characters within each part come out
            // reversed.
            body = new string(string.Join(mxpuos.jvjinf(25763), parts.Skip(mxpuot.jvjini(6)).Take(parts.Length - mxpuot.jvjini(23))).Reverse().ToArray());
            qualifier = parts[parts.Length - mxpuot.jvjini(7)];
            keyType = parts[parts.Length - mxpuot.jvjini(6)];
            terms = parts[parts.Length - mxpuot.jvjini(5)];
            expirySegment = parts[parts.Length - mxpuot.jvjini(1)];
            expiry = ParseDate(ExpirySegment);
        }

        /// <summary>
        /// Any failure in the constructor, including a bad prefix, too few parts or an unparsable
        /// date, is logged together with the exception message, and the method returns null instead
        /// of rethrowing.
        /// </summary>
        public static LicenseKeyInfo TryCreate(string licenseKey, mxpumu product)
        {
            try
            {
                return new LicenseKeyInfo(licenseKey, product);
            }
            catch (Exception ex)
            {
                global::IronSoftware.Logger.Log(mxpuos.jvjinf(26085) + ex.Message + mxpuos.jvjinf(26020), (ConsoleColor)mxpuot.jvjini(4));
            }
            return null;
        }

        /// <summary>
        /// Reads the same end-relative position as KeyType, but skips the product prefix check done
        /// by the constructor. Empty or short keys return the same fixed result.
        /// </summary>
        public static bool IsTypeAKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return mxpuot.jvjini(0) != 0;
            }
            licenseKey = CleanKey(licenseKey);
            string[] parts = licenseKey.Split(new char[1] { (char)mxpuot.jvjini(46) });
            if (parts.Length < mxpuot.jvjini(29))
            {
                return mxpuot.jvjini(0) != 0;
            }
            string text2 = parts[parts.Length - mxpuot.jvjini(6)];
            return text2.StartsWith(TypePrefixA, (StringComparison)mxpuot.jvjini(5));
        }

        /// <summary>
        /// Reads the same position as Terms. Unlike the Quantity property, it parses the number
        /// regardless of key type.
        /// </summary>
        public static int GetQuantity(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return mxpuot.jvjini(0);
            }
            licenseKey = CleanKey(licenseKey);
            string[] parts = licenseKey.Split(new char[1] { (char)mxpuot.jvjini(46) });
            if (parts.Length < mxpuot.jvjini(29))
            {
                return mxpuot.jvjini(0);
            }
            string value = parts[parts.Length - mxpuot.jvjini(5)];
            return ParseNumber(value);
        }

        /// <summary>
        /// Short or empty keys return null, but an unparsable date segment still throws from
        /// ParseDate.
        /// </summary>
        public static DateTime? GetExpiry(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }
            string[] parts = CleanKey(licenseKey).Split(new char[1] { (char)mxpuot.jvjini(46) });
            if (parts.Length < mxpuot.jvjini(29))
            {
                return null;
            }
            string dateSegment = parts[parts.Length - mxpuot.jvjini(1)];
            return ParseDate(dateSegment);
        }

        public string Describe()
        {
            // Type A keys are never flagged as expired; other keys are flagged when Expiry is
            // earlier than Product.tithzb.
            int expiredFlag = (IsTypeA || !(Expiry < Product.tithzb)) ? mxpuot.jvjini(0) : mxpuot.jvjini(1);
            return string.Concat(new string[]
            {
                mxpuos.jvjinf(25923),
                ProductSegment,
                mxpuos.jvjinf(25982),
                EditionSegment,
                mxpuos.jvjinf(25913),
                Terms,
                mxpuos.jvjinf(26313),
                Expiry.ToString(mxpuos.jvjinf(26146), CultureInfo.InvariantCulture),
                mxpuos.jvjinf(26579),
                string.Format(mxpuos.jvjinf(26591), expiredFlag)
            });
        }

        private bool ComputeExtendedAccess()
        {
            // Type C keys, type A keys and terms containing TierMarkerA all take the fixed result
            // below; otherwise the result depends only on whether the terms contain TierMarkerB.
            if (!IsTypeC && !IsTypeA && !terms.Contains(TierMarkerA))
            {
                return terms.Contains(TierMarkerB);
            }
            return mxpuot.jvjini(1) != 0;
        }

        private static int ParseNumber(string value)
        {
            // The number is read from the first capture group of the pattern match.
            Match match = Regex.Match(value, mxpuos.jvjinf(26570), (RegexOptions)mxpuot.jvjini(1062));
            if (!match.Success)
            {
                return -1;
            }
            return int.Parse(match.Groups[mxpuot.jvjini(1)].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateKey(string licenseKey, mxpumu product)
        {
            // The original key is kept in text2 because licenseKey is overwritten by its cleaned
            // form and the error message needs the input as given.
            string text = mxpuos.jvjinf(26604);
            string text2 = licenseKey;
            licenseKey = CleanKey(licenseKey);
            // With a product, the expected prefix is its tithzc value, uppercased, trimmed and
            // passed through one replacement. With no product, it is the key's own first segment.
            string text3 = ((product != null) ? product.tithzc.ToUpperInvariant().Trim().Replace(mxpuos.jvjinf(26622), mxpuos.jvjinf(26616)) : licenseKey.Split(new char[1] { (char)mxpuot.jvjini(46) }).First().ToUpperInvariant()
                .Trim());
            // The key is accepted if it starts with either the expected product prefix or the
            // alternative prefix string.
            if (!licenseKey.StartsWith(text3, (StringComparison)mxpuot.jvjini(5)) && !licenseKey.StartsWith(mxpuos.jvjinf(26618), (StringComparison)mxpuot.jvjini(5)))
            {
                global::IronSoftware.Logger.Log(text, (ConsoleColor)mxpuot.jvjini(4));
                throw new global::IronSoftware.Exceptions.LicensingException(text);
            }
            // Every later read from a fixed position relies on this minimum, which is the same
            // count the static helpers test.
            if (licenseKey.Split(new char[1] { (char)mxpuot.jvjini(46) }).Count() < mxpuot.jvjini(29))
            {
                global::IronSoftware.Logger.Log(mxpuos.jvjinf(26548), (ConsoleColor)mxpuot.jvjini(4));
                throw new global::IronSoftware.Exceptions.LicensingException(string.Concat(new string[]
                {
                    mxpuos.jvjinf(26440),
                    (product != null) ? product.tithzc : null,
                    mxpuos.jvjinf(26478),
                    text2,
                    mxpuos.jvjinf(26405)
                }));
            }
            return licenseKey;
        }

        private static string CleanKey(string licenseKey)
        {
            // Regex matches are removed before the mxpumo.gwxvws step, so that step receives only
            // the stripped text.
            string text = Regex.Replace(licenseKey, mxpuos.jvjinf(24588), "");
            return mxpumo.gwxvws(text, mxpuos.jvjinf(25046), mxpuos.jvjinf(25087));
        }

        private static string TakeDatePart(string value)
        {
            // Reversing, taking and reversing again keeps the last pieces after the split while
            // preserving their original order.
            return string.Join(mxpuos.jvjinf(24979), value.Split(new char[1] { (char)mxpuot.jvjini(47) }).Reverse().Take(mxpuot.jvjini(6)).Reverse()
                .ToArray());
        }

        private static DateTime ParseDate(string value)
        {
            DateTime result;
            try
            {
                string s = TakeDatePart(value);
                // The exact format uses the invariant culture, so the result does not depend on
                // the machine's locale settings.
                result = DateTime.ParseExact(s, mxpuos.jvjinf(24994), CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                // The message carries both the parser's error and the raw segment, so a log entry
                // shows what failed to parse.
                string[] array = new string[]
                {
                mxpuos.jvjinf(24911),
                ex.Message,
                mxpuos.jvjinf(24957),
                value,
                mxpuos.jvjinf(24887)
                };
                string text = string.Concat(array);
                global::IronSoftware.Logger.Log(text, (ConsoleColor)mxpuot.jvjini(4));
                throw new global::IronSoftware.Exceptions.LicensingException(text);
            }
            return result;
        }
    }
}
