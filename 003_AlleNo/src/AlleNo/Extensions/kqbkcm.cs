/*
 * Parses a '?'-separated license key into named segments and answers edition, package and expiry
 * questions about it. The constructor normalizes the key, checks its header and a minimum of 52
 * segments in ValidateKey, then reads fixed positions counted from both ends and parses the expiry
 * date from the final segment, throwing LicensingException on any failure. The instance properties
 * test the stored segments against the marker strings set in the static constructor. The static
 * qdbdd* helpers repeat the normalize, split and length steps on a raw key, without the header
 * check, and return a default value for an empty or short key instead of throwing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AlleNo;
using AlleNo.Extensions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every field is readonly and is set either in the static constructor or in the instance
    /// constructor, so an instance does not change once built.
    /// </summary>
    internal class kqbkcm
    {
        /// <summary>
        /// These markers are assigned in the static constructor. Package checks look for them
        /// anywhere in the package segment, ignoring case, while the three public edition values
        /// below are matched only as a prefix of the edition segment.
        /// </summary>
        private static readonly string professionalMarker;
        private static readonly string professionalAltMarker;
        private static readonly string annualSubscriptionMarker;
        private static readonly string redistributableMarker;
        public static readonly string sswwor;
        public static readonly string sswwos;
        public static readonly string sswwot;
        /// <summary>
        /// Holds the key exactly as passed in, before normalization; every other segment field is
        /// cut from the normalized key.
        /// </summary>
        private readonly string licenseKey;
        private readonly kqbkdw productVersion;
        private readonly string keyHeader;
        private readonly string leadingField;
        private readonly string innerField;
        /// <summary>
        /// The characters of segments 6 through Length-7, joined and then reversed; with the
        /// minimum of 52 segments that is indices 6 to 45.
        /// </summary>
        private readonly string reversedBody;
        /// <summary>
        /// lastSegment and dateSegment are both taken from the final segment.
        /// </summary>
        private readonly string lastSegment;
        private readonly string editionSegment;
        private readonly string packageSegment;
        private readonly string dateSegment;
        /// <summary>
        /// Parsed from dateSegment during construction, so a key whose last segment is not a valid
        /// date never produces an instance.
        /// </summary>
        private readonly DateTime expiryDate;

        public string xturim
        {
            get { return licenseKey; }
        }

        public kqbkdw xturin
        {
            get { return productVersion; }
        }

        public string xturio
        {
            get { return keyHeader; }
        }

        public string xturip
        {
            get { return leadingField; }
        }

        public string xturiq
        {
            get { return innerField; }
        }

        public string xturir
        {
            get { return reversedBody; }
        }

        public string xturis
        {
            get { return lastSegment; }
        }

        public string xturit
        {
            get { return editionSegment; }
        }

        public string xturiu
        {
            get { return packageSegment; }
        }

        public string xturiv
        {
            get { return dateSegment; }
        }

        public DateTime xturiw
        {
            get { return expiryDate; }
        }

        /// <summary>
        /// Edition tests compare only the start of editionSegment, so extra text after the prefix
        /// does not change the result.
        /// </summary>
        public bool xturix
        {
            get { return xturit.StartsWith(sswwot, StringComparison.OrdinalIgnoreCase); }
        }

        public bool xturiy
        {
            get { return xturit.StartsWith(sswwor, StringComparison.OrdinalIgnoreCase); }
        }

        public bool xturiz
        {
            get { return xturit.StartsWith(sswwos, StringComparison.OrdinalIgnoreCase); }
        }

        public bool xturja
        {
            get { return xturiu.Contains(professionalMarker, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// True for either professional marker, whereas xturja checks only the first one.
        /// </summary>
        public bool xturjb
        {
            get
            {
                return xturiu.Contains(professionalMarker, StringComparison.OrdinalIgnoreCase) ||
                    xturiu.Contains(professionalAltMarker, StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool xturjc
        {
            get { return xturiu.Contains(annualSubscriptionMarker, StringComparison.OrdinalIgnoreCase); }
        }

        public bool xturjd
        {
            get { return xturiu.Contains(redistributableMarker, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Zero when the edition does not start with sswwor; otherwise the two-digit package
        /// number, or -1 when the package segment holds no match.
        /// </summary>
        public int xturje
        {
            get { return xturiy ? ParsePackageNumber(xturiu) : 0; }
        }

        /// <summary>
        /// Each combined check is true whenever the edition does not start with sswwot; for an
        /// sswwot edition it falls back to the package markers named in its expression.
        /// </summary>
        public bool xturjf
        {
            get { return xturjb || !xturix; }
        }

        public bool xturjg
        {
            get { return xturjb || xturjc || !xturix; }
        }

        public bool xturjh
        {
            get { return xturjb || !xturix || xturiy; }
        }

        public bool xturji
        {
            get { return !xturix || xturja || xturjc; }
        }

        /// <summary>
        /// Order matters here. The null or empty check runs before ValidateKey, and ValidateKey
        /// must pass before any index is read, because its 52-segment minimum keeps segments[5] and
        /// segments[Length - 6] in range. Failures are logged and then thrown as
        /// LicensingException.
        /// </summary>
        public kqbkcm(string nckpqn, kqbkdw nckpqo)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                var str = "The license key is null or an empty string.";
                Logger.Log(str, ConsoleColor.Red);
                throw new LicensingException(str);
            }

            string validatedKey = ValidateKey(nckpqn, nckpqo);
            // Indexing from the end lets the middle body vary in length. With 60 segments, the
            // edition is at index 54, the package at 55 and the date at 59.
            string[] segments = validatedKey.Split('?');
            licenseKey = nckpqn;
            productVersion = nckpqo;
            keyHeader = segments[0];
            leadingField = segments[1];
            innerField = segments[5];
            // Skip(6).Take(Length - 12) drops six segments at each end; the joined remainder is
            // then reversed character by character.
            reversedBody = new string(string.Join("", segments.Skip(6).Take(segments.Length - 12)).Reverse().ToArray());
            lastSegment = segments[(segments.Length - 1)];
            editionSegment = segments[(segments.Length - 6)];
            packageSegment = segments[(segments.Length - 5)];
            dateSegment = segments[(segments.Length - 1)];
            expiryDate = ParseExpiryDate(xturiv);
        }

        /// <summary>
        /// Wraps the constructor without throwing: any exception is logged with its message and
        /// turned into null, so callers must check for null.
        /// </summary>
        public static kqbkcm qdbddp(string nckpqn, kqbkdw nckpqo)
        {
            try
            {
                return new kqbkcm(nckpqn, nckpqo);
            }
            catch (Exception exception)
            {
                Logger.Log("Invalid license. Please check the license key. " + exception.Message + ". Contact support@licensing.example", ConsoleColor.Red);
            }
            return null;
        }

        /// <summary>
        /// Each static check normalizes the same way as the constructor and splits on '?'. It
        /// returns its default for an empty key or fewer than 52 segments, and unlike the
        /// constructor it skips the header test.
        /// </summary>
        public static bool qdbddq(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return false;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return false;
            }

            string editionField = segments[(segments.Length - 6)];
            return editionField.StartsWith(sswwor, StringComparison.OrdinalIgnoreCase);
        }

        public static bool qdbddr(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return false;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return false;
            }

            string packageField = segments[(segments.Length - 5)];
            if (packageField.Contains(professionalMarker, StringComparison.OrdinalIgnoreCase) || packageField.Contains(professionalAltMarker, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public static bool qdbdds(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return false;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return false;
            }

            string editionField = segments[(segments.Length - 6)];
            string packageField = segments[(segments.Length - 5)];
            // True only when the package has one of these three markers and the edition also
            // starts with sswwot; every other combination returns false.
            if (packageField.Contains(professionalMarker, StringComparison.OrdinalIgnoreCase) || packageField.Contains(annualSubscriptionMarker, StringComparison.OrdinalIgnoreCase) ||
                packageField.Contains(redistributableMarker, StringComparison.OrdinalIgnoreCase))
            {
                return editionField.StartsWith(sswwot, StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        public static bool qdbddt(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return false;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return false;
            }

            string editionField = segments[(segments.Length - 6)];
            string packageField = segments[(segments.Length - 5)];
            // The reverse edition test of qdbdds: only an edition that does not start with sswwot
            // can report the redistributable marker here.
            if (!editionField.StartsWith(sswwot, StringComparison.OrdinalIgnoreCase))
            {
                return packageField.Contains(redistributableMarker, StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Picks a package name by edition prefix, tested in the order sswwot, sswwor, sswwos; an
        /// edition matching none of them yields null.
        /// </summary>
        public static string qdbddu(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return null;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return null;
            }

            string editionField = segments[(segments.Length - 6)];
            string packageField = segments[(segments.Length - 5)];
            if (editionField.StartsWith(sswwot, StringComparison.OrdinalIgnoreCase))
            {
                return packageField.Contains(redistributableMarker, StringComparison.OrdinalIgnoreCase) ? "Lite Redistributable Core Package" : "Lite Package";
            }
            if (editionField.StartsWith(sswwor, StringComparison.OrdinalIgnoreCase))
            {
                return "Plus Package";
            }
            if (!editionField.StartsWith(sswwos, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            // Under the sswwos edition, the professional marker wins over the annual marker when
            // both are present. A package with neither marker falls through to the redistributable
            // name, whatever else it contains.
            if (packageField.Contains(professionalMarker, StringComparison.OrdinalIgnoreCase))
            {
                return "Professional Package";
            }
            if (packageField.Contains(annualSubscriptionMarker, StringComparison.OrdinalIgnoreCase))
            {
                return "Professional Annual Subscription Package";
            }
            return "Professional Redistributable Core Package";
        }

        public static bool qdbddv(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return false;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return false;
            }

            string packageField = segments[(segments.Length - 5)];
            return packageField.Contains(redistributableMarker, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns 0 for an empty or short key and -1 when the package segment has no number;
        /// unlike xturje, it ignores the edition.
        /// </summary>
        public static int qdbddw(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return 0;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return 0;
            }

            string packageField = segments[(segments.Length - 5)];
            return ParsePackageNumber(packageField);
        }

        /// <summary>
        /// Null only for an empty or short key; a malformed date segment still throws
        /// LicensingException from ParseExpiryDate.
        /// </summary>
        public static DateTime? qdbddx(string nckpqn)
        {
            if (nckpqn == null || "" == nckpqn)
            {
                return null;
            }

            nckpqn = NormalizeKey(nckpqn);
            string[] segments = nckpqn.Split('?');
            if (segments.Length < 52)
            {
                return null;
            }

            string dateField = segments[(segments.Length - 1)];
            return (DateTime?)ParseExpiryDate(dateField);
        }

        private static int ParsePackageNumber(string packageText)
        {
            // The match is not anchored, so the number can sit anywhere in the text. The capture
            // is the two digits after three word characters and a hyphen, so 'pkg:ABC-07' gives 7.
            string pattern = "(?:pkg:|(?:χ:(?='?LE'))|(?:ٗ:(?='?LE'))|(?:ç:(?='?L'))|(?:á:(?='?L'))|(?:§:(?='?L'))|(?:έ:(?='?L'))).?\\w{3}-(\\d{2})";
            var match = Regex.Match(packageText, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                // -1 marks a package segment with no number, which keeps it apart from the 0 that
                // xturje and qdbddw return in their other cases.
                return -1;
            }

            // Group 1 is exactly two digits, so the result lies in 0 to 99 and the parse cannot
            // overflow.
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private static string ValidateKey(string key, kqbkdw version)
        {
            // Keeps the caller's unmodified key for the error message below.
            string pattern = key;
            key = NormalizeKey(key);
            // With a version, the expected header is its xsxhmm value, upper-cased and trimmed,
            // with 'ZZZ' replaced by 'CHI'. Without a version, the key's own first segment is
            // used, so the key is compared with itself.
            string licenceKeyHeader = version != null ? version.xsxhmm.ToUpperInvariant().Trim().Replace("ZZZ", "CHI") : key.Split('?').First().ToUpperInvariant().Trim();
            // A key that starts with TRIAL passes whatever the expected header is.
            if (!key.StartsWith(licenceKeyHeader, StringComparison.OrdinalIgnoreCase) && !key.StartsWith("TRIAL", StringComparison.OrdinalIgnoreCase))
            {
                Logger.Log("License key has incorrect format or it's corrupted.", ConsoleColor.Red);
                throw new LicensingException("Invalid License key: " + pattern + ": Please contact support@licensing.example");
            }

            // The count is taken on the normalized key, which is the same string the constructor
            // splits afterwards.
            if (key.Split('?').Count() < 52)
            {
                Logger.Log("License key is incomplete", ConsoleColor.Red);
                throw new LicensingException("License key is incomplete. Key received: " + key + " Version: " + (version != null ? version.xsxhmm : null) +
                    " Note - License key must be used as is, and not be split with new line feed. Please contact support@licensing.example");
            }

            // Returns the normalized key, not the original, so the constructor's segments come
            // from the normalized form.
            return key;
        }

        private static string NormalizeKey(string key)
        {
            // '.?$' removes one character at the end: 'AB?C1' becomes 'AB?C'. An empty key stays
            // empty.
            string normalized = Regex.Replace(key, ".?$", "");
            // Every 'O' in the key, header included, becomes 'á' before the header test and the
            // split.
            normalized = normalized.Replace("O", "á");
            return normalized;
        }

        /// <summary>
        /// Keeps only the last six '@'-separated pieces and joins them with ':', so
        /// 'x@2030@01@31@23@59@59' gives '2030:01:31:23:59:59'. With fewer than six pieces, the
        /// joined text does not fit the exact format and the parse fails.
        /// </summary>
        private static string ExtractDateText(string dateField)
        {
            string[] segments = dateField.Split('@');
            return string.Join(":", segments.Reverse().Take(6).Reverse().ToArray());
        }

        private static DateTime ParseExpiryDate(string dateField)
        {
            DateTime result;
            string dateTime;
            try
            {
                dateTime = ExtractDateText(dateField);
                // Any exception from building or parsing the text is logged and rethrown as
                // LicensingException, which carries the received segment.
                result = DateTime.ParseExact(dateTime, "yyyy:MM:dd:HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (Exception exception)
            {
                string message = "Invalid License key. Please check the license key: " + exception.Message + " The valid key format is PRODUCTSUITE.PDF.WINDOWS.XXXXX-.Key Received" + dateField;
                Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }
            return result;
        }

        /// <summary>
        /// Runs before any member of the class is used, so the marker and edition strings are set
        /// before any instance or static check reads them.
        /// </summary>
        static kqbkcm()
        {
            professionalMarker = "@ô";
            professionalAltMarker = "@_";
            annualSubscriptionMarker = "@-";
            redistributableMarker = "@À";
            sswwor = "χ";
            sswwos = "ٗ";
            sswwot = "¶";
        }
    }
}
