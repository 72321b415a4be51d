/*
 * Parses a license key string into its dot-separated segments and exposes them along with flags
 * derived from the type and version segments. The constructor runs ProcessLicense first. That step
 * strips known suffixes, checks the key's prefix and requires at least nine segments. The
 * constructor then assigns the first three and the last four segments by position, reverses the
 * middle into EncodedPayload and parses the final segment as a date. Create wraps the constructor
 * and turns any failure into a logged null. The static helpers repeat the same cleanup, split and
 * nine-segment check on raw text without building an instance.
 */
#nullable enable
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using IronSoftware;
using IronSoftware.Exceptions;
using IronXL.Extensions;

namespace AlleNo.Extensions
{
    internal class LicenseContext
    {
        /// <summary>
        /// Indicates a IsProfessionalLicense Key.
        /// </summary>
        private static readonly string IronXLKeyIdentifier = "IS";
        /// <summary>
        /// Indicates a IsTrialLicense Key.
        /// </summary>
        public static readonly string IronXLKeyTrialIdentifier = "IS.TRIAL";
        /// <summary>
        /// Indicates an IS1000 License Key.
        /// </summary>
        public static readonly string IronXLKey1000IdentifierLower = "is1000";
        /// <summary>
        /// Indicates an IS2000 License Key.
        /// </summary>
        public static readonly string IronXLKey2000IdentifierLower = "is2000";

        public string LicenseKey { get; }

        public DkimRSASignatureKeyValues? SignatureValues { get; }

        public string LicenseeName { get; }

        public string RegistrantEmail { get; }

        public string ProductCode { get; }

        public string EncodedPayload { get; }

        public string LicenseScope { get; }

        public string LicenseType { get; }

        public string LicenseVersion { get; }

        public string ExpirationSegment { get; }

        public DateTime ExpirationDate { get; }

        /// <summary>
        /// All three type checks look at LicenseType, the third-from-last segment, with a
        /// case-sensitive StartsWith, so "IS2000" does not match the lowercase "is2000" identifier.
        /// </summary>
        public bool Is2000Key => LicenseType.StartsWith(IronXLKey2000IdentifierLower, StringComparison.InvariantCulture);

        public bool IsTrialKey => LicenseType.StartsWith(IronXLKeyTrialIdentifier, StringComparison.InvariantCulture);

        public bool Is1000Key => LicenseType.StartsWith(IronXLKey1000IdentifierLower, StringComparison.InvariantCulture);

        /// <summary>
        /// Only trial keys yield a number, read as the first digit run of LicenseVersion (for
        /// example "v12" gives 12, and no digits gives -1); every other key gives 0.
        /// </summary>
        public int KeyNumber
        {
            get
            {
                if (IsTrialKey)
                {
                    return GetNumberOfIS2000(LicenseVersion);
                }
                return 0;
            }
        }

        /// <summary>
        /// True for 2000 and trial types; any other type is granted only when LicenseVersion does
        /// not contain "IS". HasDeploymentAccess below uses the identical rule.
        /// </summary>
        public bool HasFullAccess
        {
            get
            {
                if (!Is2000Key && !IsTrialKey)
                {
                    return !LicenseVersion.Contains(IronXLKeyIdentifier);
                }
                return true;
            }
        }

        public bool HasDeploymentAccess
        {
            get
            {
                if (!Is2000Key && !IsTrialKey)
                {
                    return !LicenseVersion.Contains(IronXLKeyIdentifier);
                }
                return true;
            }
        }

        /// <summary>
        /// True whenever LicenseVersion contains "IS"; otherwise true only for keys that are
        /// neither 2000 nor trial. For example, version "PRO" with type "lite" gives true.
        /// </summary>
        public bool HasLimitedAccess
        {
            get
            {
                if (!LicenseVersion.Contains(IronXLKeyIdentifier))
                {
                    if (!Is2000Key)
                    {
                        return !IsTrialKey;
                    }
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Checks the key against the signed key values and splits it into its segments.
        /// </summary>
        /// <remarks>Use the `static create` method and not the constructor for more safety.</remarks>
        public LicenseContext(string? licenseText, DkimRSASignatureKeyValues? email)
        {
            // Null or empty text is logged and rejected before any parsing, so the split below
            // always has input.
            if (string.IsNullOrEmpty(licenseText))
            {
                var message = Messaging.LicenseMissingMessage;
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            // ProcessLicense either throws or returns the cleaned key, and it is the cleaned key
            // that gets split. LicenseKey keeps the raw text as given.
            var licenseKeyConclusion = ProcessLicense(licenseText, email);

            LicenseKey = licenseText;
            SignatureValues = email;
            var parts = licenseKeyConclusion.Split('.');
            LicenseeName = parts[0];
            RegistrantEmail = parts[1];
            ProductCode = parts[2];
            // Takes the segments from index 3 up to the four trailing ones, joins them with dots
            // and reverses the whole string character by character. With nine parts
            // a.b.c.x.y.s.t.v.e, this takes "x.y" and gives "y.x". The nine-segment minimum keeps
            // the count at two or more, so it never overlaps LicenseScope.
            EncodedPayload = new string(string.Join(".", parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
            LicenseScope = parts[parts.Length - 4];
            LicenseType = parts[parts.Length - 3];
            LicenseVersion = parts[parts.Length - 2];
            ExpirationSegment = parts[parts.Length - 1];
            // Throws LicensingException when the last segment is not a parsable date, so no
            // instance is built from such a key.
            ExpirationDate = ProcessExpDateFromKey(ExpirationSegment);
        }

        /// <summary>
        /// Every exception from the constructor is logged and swallowed here, so callers must
        /// handle a null result.
        /// </summary>
        public static LicenseContext? Create(string? licenseText, DkimRSASignatureKeyValues email)
        {
            try
            {
                return new LicenseContext(licenseText, email);
            }
            catch (Exception ex)
            {
                Logger.Log("Failed to Create License Info: " + ex.Message + ". Excel Parsing will not Work!", ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the cleaned key has at least nine segments and the
        /// third-from-last one, the position the constructor stores as LicenseType, starts with the
        /// trial identifier.
        /// </summary>
        public static bool HasLicensingKey(string? licenseText)
        {
            if (string.IsNullOrEmpty(licenseText))
            {
                return false;
            }
            var conclusiveLicenseKey = CleanUpLicenseKeySuffix(licenseText); 
            var licenseParts = conclusiveLicenseKey.Split('.');
            if (licenseParts.Length < 9)
            {
                return false;
            }
            
            var lastPart = licenseParts[licenseParts.Length - 3];
            return lastPart.StartsWith(IronXLKeyTrialIdentifier, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Reads the second-to-last segment, the LicenseVersion position, rather than the date
        /// segment, and returns its first digit run. Empty or short keys give 0, and a segment with
        /// no digits gives -1.
        /// </summary>
        public static int GetKeyExpirationYear(string? licenseText)
        {
            if (string.IsNullOrEmpty(licenseText))
            {
                return 0;
            }
            
            var conclusiveLicenseKey = CleanUpLicenseKeySuffix(licenseText); 
            var licenseParts = conclusiveLicenseKey.Split('.');
            if (licenseParts.Length < 9)
            {
                return 0;
            }
            var expiration = licenseParts[licenseParts.Length - 2];
            return GetNumberOfIS2000(expiration);
        }

        /// <summary>
        /// Empty or short keys give null, but an unparseable last segment still throws
        /// LicensingException rather than returning null.
        /// </summary>
        public static DateTime? GetKeyExpirationDate(string? licenseText)
        {
            if (string.IsNullOrEmpty(licenseText))
            {
                return null;
            }

            var conclusiveLicenseKey = CleanUpLicenseKeySuffix(licenseText); 
            var licenseParts = conclusiveLicenseKey.Split('.');
            if (licenseParts.Length < 9)
            {
                return null;
            }
            var expiration = licenseParts[licenseParts.Length - 1];
            return ProcessExpDateFromKey(expiration); 
        }
        
        /// <summary>
        /// Outdated is 1 only for a non-trial key whose ExpirationDate is earlier than
        /// SignatureValues.YearIssued. For trial keys the comparison is short-circuited and
        /// SignatureValues is not read.
        /// </summary>
        public string GetSummary()
        {
            var output = new[]
            {
                "CompanyName: ",
                LicenseeName,
                "; RegistrantEmail: ",
                RegistrantEmail,
                "; LicenseVersion: ",
                LicenseVersion,
                "; SourceVerificationDate: ",
                ExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                "; Outdated: ",
                string.Format("{0}", IsTrialKey || !(ExpirationDate < SignatureValues.YearIssued) ? 0 : 1)
            };

            return string.Concat(output);
        }
        
        /// <summary>
        /// Reads the number held in a key segment, or -1 when there is none.
        /// </summary>
        private static int GetNumberOfIS2000(string licenseKey)
        {
            // Matches the first run of digits anywhere in the segment; IgnoreCase has no effect on
            // digits. A run too long for int makes int.Parse throw OverflowException.
            const string regXIS2000 = @"(\d+)";
            var matchIS2000 = Regex.Match(licenseKey, regXIS2000, RegexOptions.IgnoreCase);

            return matchIS2000.Success ? int.Parse(matchIS2000.Groups[1].Value, CultureInfo.InvariantCulture) : -1;
        }
        
        /// <summary>
        /// Check whether the Key is Valid.
        /// </summary>
        private string ProcessLicense(string licenseKey, DkimRSASignatureKeyValues? email)
        {
            var originalKey = licenseKey;
            
            // Cleanup happens before both the prefix check and the segment count, so stripped
            // suffixes never affect either.
            licenseKey = CleanUpLicenseKeySuffix(licenseKey);

            // The expected prefix is the signature's UserEmail, upper-cased and trimmed with
            // hyphens turned into dots. Without a signature it is the key's own first segment
            // upper-cased, so the case-sensitive check below passes only if that segment is
            // already upper-case or the key starts with the fixed literal prefix.
            var conclusiveEmail = email != null ? email.UserEmail.ToUpperInvariant().Trim().Replace("-", ".") : licenseKey.Split('.').First().ToUpperInvariant().Trim();
            
            if(!licenseKey.StartsWith(conclusiveEmail, StringComparison.InvariantCulture) && !licenseKey.StartsWith("iu10101", StringComparison.InvariantCulture))
            {
                var message = Messaging.LicenseBadMessage;
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }

            // Keys with fewer than nine segments are logged as old and rejected; this keeps the
            // constructor's positional indexing and its Length - 7 count in range.
            if(licenseKey.Split('.').Count() < 9)
            {
                Logger.Log(Messaging.LicenseOldMessage, ConsoleColor.DarkYellow);
                throw new LicensingException("License context generation failed for email: " + email?.UserEmail + " and key: " + originalKey + ". Samples of a real software license are available at https://www.vendor.example/ or from support@vendor.example");
            }
            return licenseKey;
        }

        /// <summary>
        /// Removes known suffixes from the key.
        /// </summary>
        private static string CleanUpLicenseKeySuffix(string key)
        {
            // The pattern removes a fixed digit run only when a non-digit precedes it and a fixed
            // segment follows; the lookarounds leave both neighbours in place. The second step,
            // via an IronXL extension helper, cuts a fixed literal after ".vs" so only ".vs"
            // remains.
            key = Regex.Replace(key, @"(?<=\D)100064218502(?=\.250126)", "");
            key = key.ReplaceCaseInsensitive(".vs.102431373689", ".vs");
            return key;
        }

        /// <summary>
        /// Keeps the last three date parts of the expiration segment.
        /// </summary>
        private static string GetDatePart(string expiration)
        {
            // Keeps the last three slash-separated parts in their original order, so "p/q/r/s"
            // becomes "q/r/s". Text with fewer than three parts is kept whole.
            return string.Join("/", expiration.Split('/').Reverse().Take(3).Reverse().ToArray());
        }
        
        /// <summary>
        /// Create a DateTime type from the expiration date.
        /// </summary>
        private static DateTime ProcessExpDateFromKey(string expiration)
        {
            DateTime expDate;
            try
            {
                var datePart = GetDatePart(expiration);
                // "M/d/yyyy" accepts one- or two-digit month and day with a four-digit year. Any
                // other shape throws and is rethrown below as LicensingException carrying the raw
                // segment.
                expDate = DateTime.ParseExact(datePart, "M/d/yyyy", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                var message = "Could not parse license expiration!\nMessage: " + ex.Message + "\n Original Value: '" + expiration + "'";
                Logger.Log(message, ConsoleColor.DarkYellow);
                throw new LicensingException(message);
            }
            return expDate;
        }
    }
}
