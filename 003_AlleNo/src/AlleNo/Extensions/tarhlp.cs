/*
 * Parses a dotted license key into named segments, checks that the key's prefix matches the
 * requested product, and exposes those segments and the dates and flags derived from them. The
 * constructor strips the marker lines, splits the key on the separator character and stores fixed
 * positions counted from both ends. The static helpers read the same trailing positions from a raw
 * key without building an object or checking the product. Bad keys raise LicensingException from
 * the constructor, while yghvut turns that failure into a logged null.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class tarhlp
    {
        /// <summary>
        /// Substring "A1"; HasAcceptedVerificationCode looks for it in the verification segment
        /// before looking for SecondCodeMarker.
        /// </summary>
        private static readonly string FirstCodeMarker;

        private static readonly string SecondCodeMarker;

        /// <summary>
        /// Key-prefix constants, set in the static constructor and matched case-insensitively
        /// against the signed-key segment by jdsomt, jdsomu, jdsoms and yghvuu.
        /// </summary>
        public static readonly string bwegdp;

        public static readonly string bwegdq;

        public static readonly string bwegdr;

        /// <summary>
        /// Keeps the key exactly as passed in, before markers and spaces are stripped.
        /// </summary>
        private readonly string keyText;

        private readonly tarhlw product;

        private readonly string area;

        private readonly string customerId;

        private readonly string licenseFormat;

        private readonly string label;

        private readonly string version;

        private readonly string signedKey;

        private readonly string verificationCode;

        private readonly string fingerprint;

        private readonly DateTime expiryDate;

        public string jdsomh => keyText;

        public tarhlw jdsomi => product;

        public string jdsomj => area;

        public string jdsomk => customerId;

        public string jdsoml => licenseFormat;

        public string jdsomm => label;

        public string jdsomn => version;

        public string jdsomo => signedKey;

        public string jdsomp => verificationCode;

        public string jdsomq => fingerprint;

        public DateTime jdsomr => expiryDate;

        /// <summary>
        /// These three checks look at the start of the signed-key segment, not at the whole key.
        /// </summary>
        public bool jdsoms => jdsomo.StartsWith(bwegdr, StringComparison.OrdinalIgnoreCase);

        public bool jdsomt => jdsomo.StartsWith(bwegdp, StringComparison.OrdinalIgnoreCase);

        public bool jdsomu => jdsomo.StartsWith(bwegdq, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// For a key whose signed segment starts with bwegdp, returns the verification segment read
        /// as a two-digit number (-1 if it is not one). Any other key returns tarhnv.ewqdju(0).
        /// </summary>
        public int jdsomv
        {
            get
            {
                int a;
                if (jdsomt) { a = 0; } else { a = 1; }
                if (a == 0)
                {
                    return ParseTwoDigitNumber(jdsomp);
                }
                return tarhnv.ewqdju(0);
            }
        }

        public bool jdsomw => HasAcceptedVerificationCode();

        /// <summary>
        /// Throws LicensingException for a null or empty key, or for one that NormalizeKey rejects.
        /// A key with too few segments for the fixed indexes can also fail with an index exception.
        /// </summary>
        public tarhlp(string licenseKey, tarhlw product)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                string message = "License cannot be empty.";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            string normalizedKey = NormalizeKey(licenseKey, product);
            char[] separators = new char[tarhnv.ewqdju(1)];
            separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
            string[] parts = normalizedKey.Split(separators);
            keyText = licenseKey;
            this.product = product;
            area = parts[tarhnv.ewqdju(0)];
            customerId = parts[tarhnv.ewqdju(1)];
            licenseFormat = parts[tarhnv.ewqdju(5)];
            // Skips a fixed number of leading segments, takes parts.Length minus a fixed count of
            // them, joins them with "-" and reverses the characters of the result.
            label = new string(Enumerable.ToArray(Enumerable.Reverse(string.Join("-", Enumerable.Take(Enumerable.Skip(parts, tarhnv.ewqdju(6)), parts.Length - tarhnv.ewqdju(23))))));
            version = parts[parts.Length - tarhnv.ewqdju(7)];
            signedKey = parts[parts.Length - tarhnv.ewqdju(6)];
            verificationCode = parts[parts.Length - tarhnv.ewqdju(5)];
            fingerprint = parts[parts.Length - tarhnv.ewqdju(1)];
            // Must come after the fingerprint assignment, because the expiry date is parsed from
            // that segment through jdsomq.
            expiryDate = ParseDate(jdsomq);
        }

        /// <summary>
        /// Wraps the constructor so that any exception is logged and null is returned. Callers must
        /// therefore check for null and not catch.
        /// </summary>
        public static tarhlp yghvut(string licenseKey, tarhlw product)
        {
            try
            {
                return new tarhlp(licenseKey, product);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Failed to Decode license key! - " + ex.Message + " YOU MAY BE TRYING TO VERIFY A NEW LICENSE AGAINST A VERY OLD DLL. ENSURE YOU HAVE THE LATEST NUGET PACKAGE.", ConsoleColor.Red);
            }
            return null;
        }

        /// <summary>
        /// Reads only the signed-key segment of a raw key and tests it for the bwegdp prefix. An
        /// empty key, or one with too few segments, gets the same fallback value.
        /// </summary>
        public static bool yghvuu(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return tarhnv.ewqdju(0) != 0;
            }
            licenseKey = StripKeyMarkers(licenseKey);
            char[] separators = new char[tarhnv.ewqdju(1)];
            separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
            string[] parts = licenseKey.Split(separators);
            if (parts.Length < tarhnv.ewqdju(29))
            {
                return tarhnv.ewqdju(0) != 0;
            }
            string segment = parts[parts.Length - tarhnv.ewqdju(6)];
            return segment.StartsWith(bwegdp, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the verification segment as a two-digit number. It returns tarhnv.ewqdju(0) for
        /// an empty or short key, and -1 when the segment is not exactly two digits.
        /// </summary>
        public static int yghvuv(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return tarhnv.ewqdju(0);
            }
            licenseKey = StripKeyMarkers(licenseKey);
            char[] separators = new char[tarhnv.ewqdju(1)];
            separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
            string[] parts = licenseKey.Split(separators);
            if (parts.Length < tarhnv.ewqdju(29))
            {
                return tarhnv.ewqdju(0);
            }
            string segment = parts[parts.Length - tarhnv.ewqdju(5)];
            return ParseTwoDigitNumber(segment);
        }

        /// <summary>
        /// Returns null for an empty or short key. A segment that cannot be parsed still throws
        /// LicensingException from ParseDate.
        /// </summary>
        public static DateTime? yghvuw(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return default(DateTime?);
            }
            licenseKey = StripKeyMarkers(licenseKey);
            char[] separators = new char[tarhnv.ewqdju(1)];
            separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
            string[] parts = licenseKey.Split(separators);
            if (parts.Length < tarhnv.ewqdju(29))
            {
                return default(DateTime?);
            }
            string segment = parts[parts.Length - tarhnv.ewqdju(1)];
            return ParseDate(segment);
        }

        /// <summary>
        /// Builds a one-line summary from area, customer id, verification code and expiry date.
        /// Slots left unset stay null, and string.Concat treats them as empty.
        /// </summary>
        public string yghvux()
        {
            string[] pieces = new string[tarhnv.ewqdju(25)];
            pieces[tarhnv.ewqdju(0)] = "Parsed license: ";
            pieces[tarhnv.ewqdju(1)] = jdsomj;
            pieces[tarhnv.ewqdju(5)] = "->";
            pieces[tarhnv.ewqdju(6)] = jdsomk;
            pieces[tarhnv.ewqdju(7)] = "-";
            pieces[tarhnv.ewqdju(8)] = jdsomp;
            pieces[tarhnv.ewqdju(4)] = ".";
            pieces[tarhnv.ewqdju(23)] = jdsomr.ToString("d", CultureInfo.InvariantCulture);
            pieces[tarhnv.ewqdju(11)] = " ";
            int lastIndex = tarhnv.ewqdju(29);
            string licenseeFormat = "(Licensee {0})";
            int licenseeFlag;
            // The flag is tarhnv.ewqdju(1) only when the key is not a bwegdp key and the expiry
            // date falls before jdsomi.slknvs. In every other case it is tarhnv.ewqdju(0).
            if ((!jdsomt ? 0 : 1) != 0 || (!(jdsomr < jdsomi.slknvs) ? 0 : 1) == 0) { licenseeFlag = tarhnv.ewqdju(0); } else { licenseeFlag = tarhnv.ewqdju(1); }
            pieces[lastIndex] = string.Format(licenseeFormat, licenseeFlag);
            return string.Concat(pieces);
        }

        /// <summary>
        /// Keys with the bwegdr or bwegdp prefix, and keys whose verification segment lacks "A1",
        /// fall through to the default result. A segment containing "A1" is accepted only if it
        /// also contains "A2".
        /// </summary>
        private bool HasAcceptedVerificationCode()
        {
            if ((!jdsoms ? 0 : 1) == 0)
            {
                if ((!jdsomt ? 0 : 1) == 0)
                {
                    int c;
                    if (jdsomp.Contains(FirstCodeMarker)) { c = 0; } else { c = 1; }
                    if (c == 0)
                    {
                        return jdsomp.Contains(SecondCodeMarker);
                    }
                }
            }
            return tarhnv.ewqdju(1) != 0;
        }

        /// <summary>
        /// The pattern is anchored and allows exactly two digits. "07" gives 7, while "7" or "123"
        /// gives -1.
        /// </summary>
        private static int ParseTwoDigitNumber(string text)
        {
            string pattern = "^([0-9]{2})$"; Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            if ((!match.Success ? 0 : 1) == 0)
            {
                return -1;
            }
            return int.Parse(match.Groups[tarhnv.ewqdju(1)].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the stripped key, not the original one. The caller splits this result, while the
        /// raw text goes into keyText.
        /// </summary>
        private string NormalizeKey(string licenseKey, tarhlw product)
        {
            string originalKey = licenseKey;
            licenseKey = StripKeyMarkers(licenseKey);
            string productCode;
            if (product != null)
            {
                productCode = product.slknvt.ToUpperInvariant().Trim().Replace("JAVA", "JAVASCRIPT");
            }
            else
            {
                char[] separators = new char[tarhnv.ewqdju(1)];
                separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
                // With no product given, the expected code is the key's own first segment, so the
                // prefix check below compares the key with itself.
                productCode = licenseKey.Split(separators).First().ToUpperInvariant().Trim();
            }
            // A key starting with "IC" passes whatever the product code is. Any other mismatch
            // throws.
            if ((!licenseKey.StartsWith(productCode, StringComparison.OrdinalIgnoreCase) ? 0 : 1) == 0)
            {
                if ((!licenseKey.StartsWith("IC", StringComparison.OrdinalIgnoreCase) ? 0 : 1) == 0)
                {
                    string message = "Sorry this license does not allow this product. Did you choose the wrong product pack? Key:";
                    IronSoftware.Logger.Log(message, ConsoleColor.Red);
                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
            }
            char[] dots = new char[tarhnv.ewqdju(1)];
            dots[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(46);
            // This segment-count check runs only after the prefix check has passed, so a product
            // mismatch is reported first.
            if (licenseKey.Split(dots).Count() < tarhnv.ewqdju(29))
            {
                IronSoftware.Logger.Log("Failed to Decode license key correctly. This license key may be created for an earlier Iron Software DLLs. Please request a new key!", ConsoleColor.Red);
                string[] pieces = new string[tarhnv.ewqdju(8)];
                pieces[tarhnv.ewqdju(0)] = "This ";
                pieces[tarhnv.ewqdju(1)] = ((product == null ? 0 : 1) != 0 ? product.slknvt : null);
                pieces[tarhnv.ewqdju(5)] = " license key is invalid! Required to have 2 dots (they are a,b,c licensee ID, expiry date): ";
                pieces[tarhnv.ewqdju(6)] = originalKey;
                pieces[tarhnv.ewqdju(7)] = ". YOU MAY BE TRYING TO USE A LICENSE KEY DESIGNED FOR AN EARLIER VERSION OF IRON SOFTWARE DLLs. E.G WHERE LICENSE KEY DOES NOT CONTAIN a.b.c and Expiry.";
                throw new IronSoftware.Exceptions.LicensingException(string.Concat(pieces));
            }
            return licenseKey;
        }

        private static string StripKeyMarkers(string licenseKey)
        {
            // Removes the BEGIN/END marker text and every space character, then passes the result
            // through tarhlq.enjrvx with "\r" and "\n".
            string result = Regex.Replace(licenseKey, "-----BEGIN LICENSE KEY-----|-----END LICENSE KEY-----| ", "");
            result = tarhlq.enjrvx(result, "\r", "\n");
            return result;
        }

        /// <summary>
        /// Splits the segment on the character from tarhnv.ewqdju(47), keeps a fixed number of
        /// trailing pieces in their original order, and joins them with "-".
        /// </summary>
        private static string GetDateText(string segment)
        {
            string joiner = "-"; char[] separators = new char[tarhnv.ewqdju(1)];
            separators[tarhnv.ewqdju(0)] = (char)tarhnv.ewqdju(47);
            return string.Join(joiner, Enumerable.ToArray(Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(segment.Split(separators)), tarhnv.ewqdju(6)))));
        }

        /// <summary>
        /// Any failure in splitting or in the exact "yyyyMMdd" parse is logged and rethrown as
        /// LicensingException, with the offending segment included in the message.
        /// </summary>
        private static DateTime ParseDate(string segment)
        {
            DateTime result;
            try
            {
                string dateText = GetDateText(segment);
                result = DateTime.ParseExact(dateText, "yyyyMMdd", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                string[] pieces = new string[tarhnv.ewqdju(8)];
                pieces[tarhnv.ewqdju(0)] = "Cannot decode end of support date from license key. Have you updated from an earlier version of Iron Software DLL? This will not work. Contact support@vendor.example. Exception: ";
                pieces[tarhnv.ewqdju(1)] = ex.Message;
                pieces[tarhnv.ewqdju(5)] = ". YOU MAY BE TRYING TO USE A LICENSE KEY DESIGNED FOR AN EARLIER VERSION OF IRON SOFTWARE DLLs. E.G WHERE LICENSE KEY DOES NOT CONTAIN a.b.c and Expiry. Key: ";
                pieces[tarhnv.ewqdju(6)] = segment;
                pieces[tarhnv.ewqdju(7)] = ". ";
                string message = string.Concat(pieces); IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            return result;
        }

        static tarhlp()
        {
            FirstCodeMarker = "A1";
            bwegdq = "IRONBARCODE";
            bwegdp = "IRONOCR";
            bwegdr = "IRONPDF";
            SecondCodeMarker = "A2";
        }
    }
}
