/*
 * Splits a license key into hyphen-separated segments and answers questions about its type,
 * package, seat count and expiry. The constructor and each static check share one pipeline:
 * Sanitize strips the key, the key must have at least 40 segments, and fields are then read by
 * fixed position from both ends. The instance path also checks the prefix in Normalize and throws
 * LicensingException on bad input, while yxsdnv and the static helpers turn bad input into null,
 * false, 0 or -1 instead.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Key parser and validator.
    /// </summary>
    internal class tvelfb
    {
        /// <summary>
        /// Package codes are compared whole and case-insensitively against the second-to-last
        /// segment.
        /// </summary>
        private static readonly string EnginePackage = "LRS20250101";
        private static readonly string ProductsPackage = "LRP20250101";
        private static readonly string TeamsPackage = "LRT20250101";
        /// <summary>
        /// These three are prefixes tested with StartsWith against the third-to-last segment, so
        /// any type segment that begins with one of them counts.
        /// </summary>
        public static readonly string bbxpjx = "IR";
        public static readonly string bbxpjy = "SCREW";
        public static readonly string bbxpjz = "TRIAL";
        /// <summary>
        /// Every field below is assigned once in the constructor and never changed.
        /// </summary>
        private readonly string rawKey;
        private readonly tvelgg keyTemplate;
        private readonly string versionPart;
        private readonly string seatPart;
        private readonly string productLine;
        private readonly string startDate;
        private readonly string packageValue;
        private readonly string licenseType;
        private readonly string packageCode;
        private readonly string expiryPart;
        private readonly DateTime expiryDate;

        /// <summary>
        ///     Raw license key.
        /// </summary>
        public string cwcigw => rawKey;

        public tvelgg cwcigx => keyTemplate;

        public string cwcigy => versionPart;

        public string cwcigz => seatPart;

        public string cwciha => productLine;

        public string cwcihb => startDate;

        public string cwcihc => packageValue;

        public string cwcihd => licenseType;

        public string cwcihe => packageCode;

        public string cwcihf => expiryPart;

        public DateTime cwcihg => expiryDate;


	/// <summary>
        ///     Is this key a trial key?
        /// </summary>
        public bool cwcihh => cwcihd.StartsWith(bbxpjz, StringComparison.InvariantCultureIgnoreCase);

	/// <summary>
        ///     Is this key an IR key?
        /// </summary>
        public bool cwcihi => cwcihd.StartsWith(bbxpjx, StringComparison.InvariantCultureIgnoreCase);

	/// <summary>
        ///     Is this a SCREW key?
        /// </summary>
        public bool cwcihj => cwcihd.StartsWith(bbxpjy, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Unlike the type checks above, these package checks need an exact, case-insensitive
        /// match.
        /// </summary>
        public bool cwcihk => string.Equals(cwcihe, EnginePackage, StringComparison.InvariantCultureIgnoreCase);

        public bool cwcihl => string.Equals(cwcihe, ProductsPackage, StringComparison.InvariantCultureIgnoreCase);

        public bool cwcihm => string.Equals(cwcihe, TeamsPackage, StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Seat count is read from the package code only for IR keys; other keys report 0, and an
        /// IR key whose code lacks the seat pattern reports -1.
        /// </summary>
        public int cwcihn =>
            cwcihi
                ? ParseSeatCount(cwcihe)
                : 0;

        /// <summary>
        /// True for trial or IR keys, or any package other than the engine one; for example, a
        /// SCREW key with the products package gives true.
        /// </summary>
        public bool cwciho => cwcihh || cwcihi || !cwcihk;

        /// <summary>
        /// True for trial or IR keys, or when the package is neither engine nor products.
        /// </summary>
        public bool cwcihp => cwcihh || cwcihi || (!cwcihk && !cwcihl);

        /// <summary>
        /// True for the engine package, or for any key that is neither trial nor IR.
        /// </summary>
        public bool cwcihq => cwcihk || (!cwcihh && !cwcihi);

        /// <summary>
        /// True only when the key is not trial or IR and its package is neither engine nor
        /// products.
        /// </summary>
        public bool cwcihr => !cwcihh && !cwcihi && !cwcihk && !cwcihl;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public tvelfb(string key, tvelgg template)
        {
            if (string.IsNullOrEmpty(key))
            {
                var message = "License key is empty or null. Please set a valid license key.";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            // Normalize runs first and throws unless the key has at least 40 segments, which keeps
            // every fixed index below in range.
            var normalizedKey = Normalize(key, template);
            var parts = normalizedKey.Split('-');
            // expiryPart must be set before the next line, because ParseExpiryDate reads it back
            // through cwcihf.
            expiryPart = parts[parts.Length - 1];
            expiryDate = ParseExpiryDate(cwcihf);
            versionPart = parts[0];
            // Joins the segments after index 3, taking parts.Length - 30 of them, and reverses the
            // characters; with 40 segments this is segments 3 through 12, ten in all.
            startDate = new string(
                string.Join(string.Empty, parts.Skip(3)
                    .Take(parts.Length - 30))
                    .Reverse()
                    .ToArray());
            seatPart = parts[1];
            // Fields at the end are read by offset from the last segment, so their position holds
            // even when the key has more than 40 segments.
            packageValue = parts[parts.Length - 4];
            licenseType = parts[parts.Length - 3];
            keyTemplate = template;
            rawKey = key;
            packageCode = parts[parts.Length - 2];
            productLine = parts[2];
        }

        /// <summary>
        ///     Create a new license key object.
        /// </summary>
        public static tvelfb yxsdnv(string key, tvelgg template)
        {
            // Callers of this factory must check for null, because it logs any exception from the
            // constructor and swallows it.
            try
            {
                return new tvelfb(key, template);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"Unexpected license key exception: {ex.Message}", ConsoleColor.Red);
                return null;
            }
        }

        /// <summary>
        ///     Validates that a license key is an IR key.
        /// </summary>
        public static bool yxsdnw(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            key = Sanitize(key);
            var parts = key.Split('-');
            // A key with fewer than 40 segments is not treated as an IR key, and no other segment
            // is checked.
            if (parts.Length < 40)
                return false;
            var type = parts[parts.Length - 3];
            return type.StartsWith(bbxpjx, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Validates a license key is for the IREngine product line.
        /// </summary>
        public static bool yxsdnx(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            key = Sanitize(key);
            var parts = key.Split('-');
            if (parts.Length < 40)
                return false;
            var package = parts[parts.Length - 2];
            return string.Equals(package, EnginePackage, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Checks that a license key matches none of the known packages and is neither an IR nor a trial key.
        /// </summary>
        public static bool yxsdny(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            key = Sanitize(key);
            var parts = key.Split('-');
            // Short keys return false here, even though they also match none of the known
            // packages.
            if (parts.Length < 40)
                return false;
            var type = parts[parts.Length - 3];
            var package = parts[parts.Length - 2];
            return !string.Equals(package, EnginePackage, StringComparison.InvariantCultureIgnoreCase)
                   && !string.Equals(package, ProductsPackage, StringComparison.InvariantCultureIgnoreCase)
                   && !string.Equals(package, TeamsPackage, StringComparison.InvariantCultureIgnoreCase)
                   && !type.StartsWith(bbxpjx, StringComparison.InvariantCultureIgnoreCase)
                   && !type.StartsWith(bbxpjz, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Gets the edition name of a license key, or null if it cannot be determined.
        /// </summary>
        public static string yxsdnz(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            key = Sanitize(key);
            var parts = key.Split('-');
            if (parts.Length < 40)
                return null;
            var type = parts[parts.Length - 3];
            var package = parts[parts.Length - 2];
            // Order matters: trial is tested before IR and SCREW, so a type starting with TRIAL
            // never reaches the later branches.
            if (type.StartsWith(bbxpjz, StringComparison.InvariantCultureIgnoreCase))
            {
                if (!string.Equals(package, TeamsPackage, StringComparison.InvariantCultureIgnoreCase))
                    return "Trial";
                return "TrialTeams";
            }

            if (type.StartsWith(bbxpjx, StringComparison.InvariantCultureIgnoreCase))
                return "IR";

            if (type.StartsWith(bbxpjy, StringComparison.InvariantCultureIgnoreCase))
            {
                if (string.Equals(package, EnginePackage, StringComparison.InvariantCultureIgnoreCase))
                    return "Engine";
                if (string.Equals(package, ProductsPackage, StringComparison.InvariantCultureIgnoreCase))
                    return "Products";
                // A SCREW key with any package other than engine or products, including an unknown
                // one, is reported as Teams.
                return "Teams";
            }

            // Types that start with none of the three prefixes give null.
            return null;
        }

        /// <summary>
        ///     Validates a license key is for the IRTeams product line.
        /// </summary>
        public static bool yxsdoa(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            key = Sanitize(key);
            var parts = key.Split('-');
            if (parts.Length < 40)
                return false;
            var package = parts[parts.Length - 2];
            return string.Equals(package, TeamsPackage, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        ///     Gets the number of users/devices/servers that a license key will authorize.
        /// </summary>
        public static int yxsdob(string key)
        {
            if (string.IsNullOrEmpty(key)) return 0;
            key = Sanitize(key);
            var parts = key.Split('-');
            if (parts.Length < 40)
                return 0;
            var package = parts[parts.Length - 2];
            // Unlike cwcihn, this does not require an IR type, and it returns -1 rather than 0
            // when the package has no seat pattern.
            return ParseSeatCount(package);
        }

        /// <summary>
        ///     Gets the package expiry date from the license key
        /// </summary>
        public static DateTime? yxsdoc(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            key = Sanitize(key);
            var parts = key.Split('-');
            if (parts.Length < 40)
                return null;
            var expiry = parts[parts.Length - 1];
            return ParseExpiryDate(expiry);
        }

        /// <summary>
        ///     Gets the number of users/devices/servers that a license key part will authorize.
        ///     Returns -1 on failure.
        /// </summary>
        private static int ParseSeatCount(string value)
        {
            // The pattern needs LIR, then at most one B, then one or more digits, matched
            // case-insensitively; Multiline also lets ^ match at the start of any line.
            var pattern =
                @"^LIR[B]{0,1}(\d{1,})"; // matches LIR1234..., LIRB123..., LIRBB789... but no other LIR alphabets
            var match = Regex.Match(value, pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (!match.Success) return -1;
            // A digit run past the int range makes int.Parse throw OverflowException, which this
            // method does not catch.
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     Cleans the license key and checks its prefix and number of segments.
        /// </summary>
        /// <param name="key">The license key</param>
        /// <param name="template">The group templates object definition</param>
        /// <returns>Returns the cleaned license key</returns>
        private string Normalize(string key, tvelgg template)
        {
            var originalKey = key;
            key = Sanitize(key);
            // With no template, the prefix is the key's own first segment, so the first check
            // below passes by itself and only the segment count is enforced.
            var prefix = template != null
                ? template.rgpqmd.ToUpperInvariant().Trim()
                    .Replace("LIRLIR20130607LIR", "LIR20130622LIR")
                : key.Split('-').First().ToUpperInvariant().Trim();

            // A key is also accepted if it starts with this one fixed alternative prefix, whatever
            // the template says.
            if (!key.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase) &&
                !key.StartsWith("LIRT20240611", StringComparison.InvariantCultureIgnoreCase))
            {
                const string message =
                    "Invalid license key content, bad package key prefix";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }

            if (key.Split('-').Count() < 40)
            {
                IronSoftware.Logger.Log("Invalid license key content", ConsoleColor.Red);
                // Only the first eight characters of the original, unsanitized key are echoed in
                // the exception message.
                throw new LicensingException(
                    $"Invalid or expired license key ({template?.rgpqmd}): {(originalKey.Length > 8 ? originalKey.Substring(0, 8) : originalKey)}... Please verify your license key or contact support@vendor.example");
            }

            return key;
        }

        /// <summary>
        ///     Remove non-hex characters & replace similar but different characters
        /// </summary>
        private static string Sanitize(string key)
        {
            // Keeps only hex digits and hyphens, so whitespace, letters past F and any other
            // separators are dropped before the key is split.
            var cleaned = Regex.Replace(key, "[^0-9a-fA-F-]", "");
            // The substring replacement runs after filtering, so it applies to the filtered text,
            // not the raw key.
            cleaned = cleaned.Replace("BA13", "BB13");
            return cleaned;
        }

        /// <summary>
        ///     Extracts the date part of the expiry segment
        /// </summary>
        private static string ExtractDatePart(string value)
        {
            var separator = "-";
            // Takes the last three '='-separated pieces and joins them with hyphens; for example,
            // "x=01=Jan=2030" becomes "01-Jan-2030", and fewer than three pieces yield a shorter
            // string that will not parse.
            return string.Join(separator, value.Split('=').Reverse().Take(3).Reverse().ToArray());
        }

        /// <summary>
        ///     Parses an expiration date string into a DateTime object.
        /// </summary>
        private static DateTime ParseExpiryDate(string value)
        {
            // Any failure, including from ExtractDatePart, is logged and rethrown as
            // LicensingException, so the constructor fails on a bad expiry segment.
            try
            {
                var datePart = ExtractDatePart(value);
                return DateTime.ParseExact(datePart, "dd-MMM-yyyy", CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                var message = "Line Error: Invalid format! Error: " + ex.Message + " - Could not convert to date: " +
                              value + ", expects format format: yyyy-MM-dd HH:mm:ss";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new LicensingException(message);
            }
        }
    }
}
