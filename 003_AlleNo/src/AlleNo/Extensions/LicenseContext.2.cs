/*
 * Parses a comma-separated license key into named fields and classifies it by the prefixes of a
 * few fixed positions. The constructor cleans and validates the key through ValidateLicenseKey,
 * then slices the result into vendor, licensee, organization, a reversed details block and four
 * trailing fields. The computed properties classify the license from the Version and Salt fields.
 * The static helpers repeat the same clean, split and 46-field check on a raw key, reading the
 * same positions counted from the end, so callers can classify a key without building an instance.
 * All prefix tests use the seven readonly strings set in the static constructor and compare
 * case-insensitively.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class LicenseContext
    {
        /// <summary>
        /// Prefixes tested against the Salt field, the second-to-last field of the key; they are
        /// set once in the static constructor.
        /// </summary>
        private static readonly string _IRONOP;
        private static readonly string _IRONUN;
        private static readonly string _IRONST;
        private static readonly string _IRONTE;
        /// <summary>
        /// Public prefixes tested against the Version field, the third-to-last field, marking
        /// trial, multi-product and perpetual keys.
        /// </summary>
        public static readonly string _IRONOAT;
        public static readonly string _IRONOAM;
        public static readonly string _IRONOAF;

        public string LicenseKey { get; }
        public ProductLicenseInfo ProductInfo { get; }
        public string Vendor { get; }
        public string Licensee { get; }
        public string Organization { get; }
        public string LicenseDetails { get; }
        public string Plan { get; }
        public string Version { get; }
        public string Salt { get; }
        public string DateSignatureText { get; }
        public DateTime DateSignature { get; }
        public bool IsPerpetual => Version.StartsWith(_IRONOAF, StringComparison.InvariantCultureIgnoreCase);
        public bool IsTrial => Version.StartsWith(_IRONOAT, StringComparison.InvariantCultureIgnoreCase);
        public bool IsMultiProduct => Version.StartsWith(_IRONOAM, StringComparison.InvariantCultureIgnoreCase);
        public bool IsCustom => Salt.StartsWith(_IRONOP, StringComparison.InvariantCultureIgnoreCase);
        /// <summary>
        /// IsCustom accepts only _IRONOP, while this also accepts _IRONUN, so a key salted with
        /// _IRONUN is valid custom but not custom.
        /// </summary>
        public bool IsValidCustom => (Salt.StartsWith(_IRONOP, StringComparison.InvariantCultureIgnoreCase)
                                        || Salt.StartsWith(_IRONUN, StringComparison.InvariantCultureIgnoreCase));
        public bool IsStandardBilling => Salt.StartsWith(_IRONST, StringComparison.InvariantCultureIgnoreCase);
        public bool IsTeamBilling => Salt.StartsWith(_IRONTE, StringComparison.InvariantCultureIgnoreCase);

        public int LicensedNumberOfDevelopers
        {
            get
            {
                // Trials report 0; otherwise the count comes from Salt and is -1 when the
                // developer pattern finds no match.
                if (IsTrial) return 0;
                return GetNumberDevelopers(Salt);
            }
        }

        public bool IsSubscription
        {
            get
            {
                // Valid custom keys are never subscriptions; any other key is one unless its
                // Version marks it perpetual, so trial keys count as subscriptions here.
                if (IsValidCustom)
                {
                    return false;
                }

                return !IsPerpetual;
            }
        }

        public bool IsNonStandardSubscription
        {
            get
            {
                // Like IsSubscription but also excludes standard billing; e.g. a non-perpetual key
                // salted with _IRONTE yields true, one salted with _IRONST yields false.
                if (IsValidCustom || IsStandardBilling)
                {
                    return false;
                }

                return !IsPerpetual;
            }
        }

        public bool IsCustomOrSubscription
        {
            get
            {
                // Differs from IsSubscription by treating trials as false, while valid custom keys
                // are true rather than false.
                if (IsValidCustom)
                {
                    return true;
                }

                if (IsPerpetual)
                {
                    return false;
                }

                return !IsTrial;
            }
        }

        public bool Deprecated
        {
            get
            {
                // Perpetual, trial or _IRONOP-custom keys are never deprecated; of the rest only
                // standard billing escapes, so a trial-free, non-perpetual key salted with _IRONTE
                // reports true.
                if (IsPerpetual || IsTrial || IsCustom)
                {
                    return false;
                }

                return !IsStandardBilling;
            }
        }

        public LicenseContext(string salt, ProductLicenseInfo version)
        {
            // The salt parameter carries the whole license key and becomes LicenseKey; the Salt
            // property is a single field parsed from it. Null or empty input is logged and thrown
            // before any parsing.
            if (salt == null || salt == string.Empty)
            {
                var msg = "_IRONSLT";
                IronSoftware.Logger.Log(msg, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(msg);
            }

            // Validation runs before any property is assigned, so a bad key throws without leaving
            // a partly filled instance; the returned string is the cleaned key, not the original.
            var details = ValidateLicenseKey(salt, version);

            ProductInfo = version;
            LicenseKey = salt;

            // With 46 fields, Skip(3).Take(39) gathers indices 3 to 41 into LicenseDetails, and
            // indices 42, 43, 44 and 45 become Plan, Version, Salt and DateSignatureText.
            var fields = details.Split(',');
            Vendor = fields[0];
            Licensee = fields[1];
            Organization = fields[2];
            // The middle fields are rejoined with a fixed separator and the whole character
            // sequence is reversed, separators included.
            LicenseDetails = new string(string.Join("_IRJOIN", fields.Skip(3).Take(fields.Length - 7)).Reverse().ToArray());
            Plan = fields[fields.Length - 4];
            Version = fields[fields.Length - 3];
            Salt = fields[fields.Length - 2];
            DateSignatureText = fields[fields.Length - 1];
            // ParseDateSignature throws on an unreadable date, so that also fails construction.
            DateSignature = ParseDateSignature(DateSignatureText);
        }

        public static LicenseContext TryCreate(string licenseKey, ProductLicenseInfo version)
        {
            try
            {
                // Any construction failure is logged by message and turned into null, so callers
                // must check the result.
                return new LicenseContext(licenseKey, version);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("_IREXP" + ex.Message + "_IRFS", ConsoleColor.Red);
            }
            return null;
        }

        public static bool IsTrialKey(string licenseKey)
        {
            // Like the other static helpers, this returns a neutral value for null, empty or
            // under-46-field keys instead of throwing.
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return false;
            }

            // Same field and prefix as the instance IsTrial property.
            var systemLine = lines[lines.Length - 3];
            return systemLine.StartsWith(_IRONOAT, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsCustomKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return false;
            }

            var codeline = lines[lines.Length - 2];
            // Same test as IsValidCustom, accepting either custom prefix.
            return codeline.StartsWith(_IRONOP, StringComparison.InvariantCultureIgnoreCase) || codeline.StartsWith(_IRONUN, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsLegacyKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return false;
            }

            var systemLine = lines[lines.Length - 3];
            var codeline = lines[lines.Length - 2];

            // Keys salted as _IRONOP custom, standard or team billing, or versioned as trial, are
            // not legacy; any other key is legacy unless perpetual. A key salted with _IRONUN is
            // not excluded by this check.
            if (codeline.StartsWith(_IRONOP, StringComparison.InvariantCultureIgnoreCase)
                || codeline.StartsWith(_IRONST, StringComparison.InvariantCultureIgnoreCase)
                || codeline.StartsWith(_IRONTE, StringComparison.InvariantCultureIgnoreCase)
                || systemLine.StartsWith(_IRONOAT, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return !systemLine.StartsWith(_IRONOAF, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsPerpetualSingleKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = CleanLicenseKey(licenseKey);
            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return false;
            }

            var systemLine = lines[lines.Length - 3];
            var codeline = lines[lines.Length - 2];
            // True only for a perpetual Version whose Salt is not team billing.
            if (systemLine.StartsWith(_IRONOAF, StringComparison.InvariantCultureIgnoreCase))
            {
                return !codeline.StartsWith(_IRONTE, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        public static string GetLicenseTypeName(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return null;
            }

            var systemLine = lines[lines.Length - 3];
            var codeline = lines[lines.Length - 2];

            // Version is tested in the order perpetual, trial, multi-product, with the Salt
            // refining the perpetual and multi-product cases; a Version matching none of them
            // returns null.
            if (systemLine.StartsWith(_IRONOAF, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!codeline.StartsWith(_IRONTE, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "_IRLT_1";
                }
                return "_IRLT_2";
            }

            if (systemLine.StartsWith(_IRONOAT, StringComparison.InvariantCultureIgnoreCase))
            {
                return "_IRLT_3";
            }

            if (systemLine.StartsWith(_IRONOAM, StringComparison.InvariantCultureIgnoreCase))
            {
                if (codeline.StartsWith(_IRONOP, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "_IRLT_4";
                }

                if (codeline.StartsWith(_IRONST, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "_IRLT_5";
                }

                return "_IRLT_6";
            }

            return null;
        }

        public static bool IsTeamKey(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return false;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return false;
            }

            var codeline = lines[lines.Length - 2];
            return codeline.StartsWith(_IRONTE, StringComparison.InvariantCultureIgnoreCase);
        }

        public static int GetLicensedNumberOfDevelopers(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return 0;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return 0;
            }

            var codeline = lines[lines.Length - 2];
            // Unlike the instance property, trial keys are not special-cased here, so they return
            // whatever the Salt pattern yields.
            return GetNumberDevelopers(codeline);
        }

        public static DateTime? GetDateSignature(string licenseKey)
        {
            if (licenseKey == null || licenseKey == "")
            {
                return null;
            }

            licenseKey = CleanLicenseKey(licenseKey);

            var lines = licenseKey.Split(',');
            if (lines.Length < 46)
            {
                return null;
            }

            var dateline = lines[lines.Length - 1];
            // ParseDateSignature throws rather than returning null on a bad date, so only null,
            // empty and short keys yield null.
            return ParseDateSignature(dateline);
        }

        private static int GetNumberDevelopers(string codeline)
        {
            var _IROX = "_IRGN_D";
            // Returns -1 when the pattern does not match; otherwise the first capture group is
            // parsed as an invariant-culture integer.
            var match = Regex.Match(codeline, _IROX, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return -1;
            }
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        private string ValidateLicenseKey(string licenseKey, ProductLicenseInfo version)
        {
            // The untouched key is kept only for the error message below.
            var fullKey = licenseKey;
            licenseKey = CleanLicenseKey(licenseKey);

            string firstKeyLine;
            // With a product, the expected prefix comes from its trimmed, upper-cased product name
            // after a substitution; without one, from the key's own first field.
            if (version != null)
            {
                firstKeyLine = version.ProductName.ToUpperInvariant().Trim().Replace("_IRPIPE", "_IRPIP_");
            }
            else
            {
                firstKeyLine = licenseKey.Split(',').First().ToUpperInvariant().Trim();
            }

            // The cleaned key must begin, case-insensitively, with that prefix or with a fixed
            // alternative prefix.
            if (!(licenseKey.StartsWith(firstKeyLine, StringComparison.InvariantCultureIgnoreCase) || licenseKey.StartsWith("_IRKelc", StringComparison.InvariantCultureIgnoreCase)))
            {
                var Message = "_IRTP_1";
                IronSoftware.Logger.Log(Message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(Message);
            }

            // 46 fields is the same minimum the static helpers check and the constructor's index
            // arithmetic relies on; the error message includes the full original key.
            if (licenseKey.Split(',').Count() < 46)
            {
                IronSoftware.Logger.Log("_IREAD_", ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException("_IRVEND" + (version == null ? null : version.ProductName) + "_IRKEYE" + fullKey + "_IRURF1");
            }

            return licenseKey;
        }

        private static string CleanLicenseKey(string licenseKey)
        {
            // Removes every regex match first, then replaces a literal substring; every caller
            // cleans before splitting, so field positions are counted on the cleaned text.
            var licenseKeyClean = Regex.Replace(licenseKey, "_IROWS_", "");
            licenseKeyClean = licenseKeyClean.Replace("_IRNELI", "_IRJxRm");
            return licenseKeyClean;
        }

        private static string GetDateParts(string licence)
        {
            var _IRROC = "_IRrQuAtKaT";
            // Takes the last up to three comma fields, in their original order, and joins them
            // with a fixed separator. ParseDateSignature passes one already-split field with no
            // commas, so it comes back unchanged.
            return string.Join(_IRROC, licence.Split(',').Reverse().Take(3).Reverse().ToArray());
        }

        private static DateTime ParseDateSignature(string dateSignature)
        {
            try
            {
                var sr = GetDateParts(dateSignature);
                // ParseExact with the invariant culture needs the text to match the format
                // exactly; any failure is rethrown as a LicensingException carrying the offending
                // text.
                DateTime dateValue = DateTime.ParseExact(sr, "_IROP3", CultureInfo.InvariantCulture);

                return dateValue;
            }
            catch (Exception ex)
            {
                string Message = "_IROP4" + ex.Message + "_IRFS" + dateSignature + "_IROP5";
                IronSoftware.Logger.Log(Message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(Message);
            }
        }

        static LicenseContext()
        {
            // Runs once before the class is first used, so every prefix is set before any property
            // or static helper compares against it.
            _IRONOP = "_IROP12";
            _IRONUN = "_IROP_8";
            _IRONTE = "_IROP_9";
            _IRONST = "_IROP11";
            _IRONOAT = "_IROP14";
            _IRONOAM = "_IROP15";
            _IRONOAF = "_IROP16";
        }
    }
}
