/*
 * Parses a dash-separated licence string into an immutable key, rebuilds the payload text from its
 * fields, and checks that payload against a seed. TryParse strips whitespace and splits on dashes.
 * It reads product, release and build from the first three fields, a copy-limit field from the
 * fourth, and route and expiry from the fifth, then hands every remaining field to
 * LicenseSeed.TryParse. Verify requires seed version 1, asks the supplied verifier for plaintext
 * from the seed's route proof, and passes the code seed, ToPayload output and that plaintext to a
 * tag check. MatchesProduct compares the stored product with a caller's product name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Parsed representation of an IronXL licence key.
    /// </summary>
    internal sealed class LicenseKey
    {
        public const byte OuterVersion = 1;
        public const string SuiteProduct = "IRONSUITE";
        private const int PayloadSegmentCount = 5;
        private const string SubscriptionPrefix = "SUB";

        /// <summary>
        /// Indexed by DateTime.Month - 1 in FormatDate, so month 3 maps to index 2, "March".
        /// </summary>
        private static readonly string[] MonthNames = new[]
        {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"
        };

        /// <summary>
        /// Maps three-letter route codes to route values in both directions: TryParseRouteAndExpiry
        /// searches by code and GetRoutePrefix searches by route, each taking the first match.
        /// </summary>
        private static readonly (string Prefix, epdfkc GatedRoute)[] RoutePrefixes = new[]
        {
            ("EXC", epdfkc.Exclusive),
            ("INT", epdfkc.Internal),
            ("MON", epdfkc.Monthly)
        };

        private readonly string product;
        private readonly string release;
        private readonly string build;
        /// <summary>
        /// Holds the fourth dash-separated field, upper-cased; TryParse also reads the copy limit
        /// from this same field.
        /// </summary>
        private readonly string terms;
        private readonly epdfkc route;
        private readonly DateTime expiry;
        /// <summary>
        /// Present only when the route is the internal one, because TryParse rejects any key where
        /// these two disagree.
        /// </summary>
        private readonly int? copyLimit;
        private readonly LicenseSeed seed;

        private LicenseKey(
            string product,
            string release,
            string build,
            string terms,
            epdfkc route,
            DateTime expiry,
            int? copyLimit,
            LicenseSeed seed)
        {
            this.product = product;
            this.release = release;
            this.build = build;
            this.terms = terms;
            this.route = route;
            this.expiry = expiry;
            this.copyLimit = copyLimit;
            this.seed = seed;
        }

        public string Product => product;

        public string Release => release;

        public string Build => build;

        public string Terms => terms;

        public epdfkc Route => route;

        public DateTime Expiry => expiry;

        public int? CopyLimit => copyLimit;

        public LicenseSeed Seed => seed;

        /// <summary>
        /// Rebuilds the fifth field from route and expiry; for example, the monthly route with day
        /// 5 of month 3 gives "MON-05-March-" followed by the four-digit year.
        /// </summary>
        public string RouteAndExpiry => GetRoutePrefix(Route) + "-"
            + FormatDate(Expiry);

        /// <summary>
        /// Joins the five stored fields with dashes to give the text that ToPayload encodes; none
        /// of the seed fields are part of it.
        /// </summary>
        public string PayloadText => string.Join(
            "-",
            Product,
            Release,
            Build,
            Terms,
            RouteAndExpiry);

        /// <summary>
        /// Converts the payload to its embedded form: first byte = outer version, rest = UTF-8.
        /// </summary>
        public byte[] ToPayload()
        {
            // The leading byte comes from the parsed seed, which Verify has already required to be
            // 1, so a 20-byte UTF-8 text yields a 21-byte array.
            var payloadBytes = Encoding.UTF8.GetBytes(PayloadText);
            var payload = new byte[1 + payloadBytes.Length];
            payload[0] = Seed.Version;
            payloadBytes.CopyTo(payload, 1);
            return payload;
        }

        public static bool TryParse(string text, out LicenseKey? key)
        {
            key = null;

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            // Whitespace is removed before splitting, so spaces or line breaks inside a pasted key
            // neither create nor shift fields.
            var compactText = RemoveWhitespace(text);
            var parts = compactText.Split(new[] { '-' });

            // Six fields is the minimum: five fixed ones plus at least one for the seed, which may
            // itself span several fields.
            if (parts.Length < 6)
            {
                return false;
            }

            var product = parts[0].ToUpperInvariant();
            var release = string.Empty;
            var build = string.Empty;
            epdfkc route;
            DateTime expiryDate;
            int? copyLimit = null;
            string checkSeed;

            // The fifth field is checked first, so a bad route or date rejects the key before any
            // other field is read.
            if (!TryParseRouteAndExpiry(
                    parts[4],
                    out route,
                    out expiryDate))
            {
                return false;
            }

            release = parts[1].ToUpperInvariant();
            build = parts[2].ToUpperInvariant();
            // The fourth field is stored as the key's terms and is also scanned for a copy limit
            // below.
            checkSeed = parts[3].ToUpperInvariant();

            var copyText = parts[3].ToUpperInvariant();

            if (!TryParseCopyLimit(copyText, out copyLimit))
            {
                return false;
            }

            // A copy limit must be present exactly when the route is the internal one; a mismatch
            // in either direction fails the parse.
            if (copyLimit.HasValue != (route == epdfkc.Internal))
            {
                return false;
            }

            // Seed fields are concatenated without dashes, so parts "AB" and "CD" become "ABCD".
            var seedText = string.Join(
                string.Empty,
                parts.Skip(5)).ToUpperInvariant();

            if (!LicenseSeed.TryParse(
                    seedText,
                    out var seed))
            {
                return false;
            }

            // key stays null on every false return, since it is assigned only here.
            key = new LicenseKey(
                product,
                release,
                build,
                checkSeed,
                route,
                expiryDate,
                copyLimit,
                seed);

            return true;
        }

        /// <summary>
        /// Scans dot-separated pieces for one of the form CP followed by digits, so "X.CP25" yields
        /// 25. Pieces that are too short, lack the prefix or contain non-digits are skipped, and
        /// text with no such piece leaves the limit null and succeeds.
        /// </summary>
        private static bool TryParseCopyLimit(
            string text,
            out int? copyLimit)
        {
            copyLimit = default(int?);

            foreach (var field in text.Split('.'))
            {
                if (field.Length <= "CP".Length)
                {
                    continue;
                }

                if (!field.StartsWith("CP", StringComparison.Ordinal))
                {
                    continue;
                }

                var digits = field.Substring("CP".Length);

                if (!digits.All(char.IsDigit))
                {
                    continue;
                }

                // A second CP piece, or digits too large for an int, fails the whole parse and
                // clears the limit; NumberStyles.None also rules out signs and spaces.
                if (copyLimit.HasValue
                    || !int.TryParse(
                            digits,
                            NumberStyles.None,
                            CultureInfo.InvariantCulture,
                            out var limit))
                {
                    copyLimit = null;
                    return false;
                }

                copyLimit = limit;
            }

            return true;
        }

        public bool Verify(epdfkx verifier)
        {
            return Verify(verifier, out var result);
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure; result stays Invalid except
        /// when only the tag check fails.
        /// </summary>
        internal bool Verify(
            epdfkx verifier,
            out epdfkb result)
        {
            result = epdfkb.Invalid;

            if (verifier == null)
            {
                return false;
            }

            // Any seed version other than 1 is rejected before the verifier is called.
            if (Seed.Version != 1)
            {
                IronSoftware.Logger.Log(
                    "[IronXL] Invalid licence: outer ciphertext envelope is not supported. "
                    + $"Received version {Seed.Version}; expected version 1.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            // The verifier is asked for plaintext derived from the two route-proof bytes; the log
            // text calls this step decryption, and failure leaves result as Invalid.
            if (!verifier.axhxvh(
                    Seed.RouteProof,
                    out var plaintext))
            {
                IronSoftware.Logger.Log(
                    $"[IronXL] Invalid licence: RSA decryption failed for {KeyDescription}.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            // ToPayload is rebuilt from the stored fields, so a change to any of those fields
            // changes the bytes checked here alongside the 64-byte code seed.
            if (!epdfky.fmlxbs(
                    Seed.CodeSeed,
                    ToPayload(),
                    plaintext))
            {
                result = epdfkb.TagMismatch;

                IronSoftware.Logger.Log(
                    $"[IronXL] Invalid licence: licence tag verification failed for {KeyDescription}.",
                    ConsoleColor.DarkYellow);

                return false;
            }

            result = epdfkb.Valid;
            return true;
        }

        /// <summary>
        /// Prints the two route-proof bytes as decimal numbers, so bytes 3 and 7 give "... public
        /// key 3.7"; LicenseSeed always supplies exactly two bytes.
        /// </summary>
        private string KeyDescription =>
            $"RSA/PKCS1-v1_5 public key {Seed.RouteProof[0]}."
            + Seed.RouteProof[1];

        public bool MatchesProduct(string productName)
        {
            if (string.IsNullOrWhiteSpace(productName))
            {
                return false;
            }

            // A suite key matches any non-blank product name.
            if (Product == SuiteProduct)
            {
                return true;
            }

            // Upper-cases and trims the caller's name and replaces one domain substring with
            // another; the result must then equal the stored product exactly.
            var normalizedName = productName
                .ToUpperInvariant()
                .Trim()
                .Replace("IRONXL.COM", "IRONSOFTWARE.COM");

            return string.Equals(
                Product,
                normalizedName,
                StringComparison.Ordinal);
        }

        private static bool TryParseRouteAndExpiry(
            string text,
            out epdfkc route,
            out DateTime expiry)
        {
            route = default;
            expiry = default;

            // Splits the fifth field on dots: the last three pieces form the date and everything
            // before them forms the route prefix.
            var fields = text.ToUpperInvariant().Split('.');

            if (fields.Length < 5)
            {
                return false;
            }

            // Leading pieces are re-joined with dashes before the lookup, so only a prefix equal
            // to a table entry is accepted.
            var prefix = string.Join(
                "-",
                fields.Take(fields.Length - 3));

            var matches = RoutePrefixes
                .Where(entry => entry.Prefix == prefix)
                .ToArray();

            if (!matches.Any())
            {
                return false;
            }

            route = matches.First().GatedRoute;

            // The last three pieces are re-joined as day-month-year text and parsed in the
            // invariant culture with an abbreviated month name.
            var dateText = string.Join(
                "-",
                fields.Skip(fields.Length - 3));

            return DateTime.TryParseExact(
                dateText,
                new[] { "dd-MMM-yyyy" },
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out expiry);
        }

        /// <summary>
        /// Uses First, so a route value missing from RoutePrefixes throws instead of returning a
        /// prefix.
        /// </summary>
        private static string GetRoutePrefix(epdfkc route)
        {
            return RoutePrefixes
                .First(entry => entry.GatedRoute == route)
                .Prefix;
        }

        /// <summary>
        /// Writes a two-digit day, the full English month name and the year, joined by dashes.
        /// </summary>
        private static string FormatDate(DateTime date)
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0:00}-{1}-{2}",
                date.Day,
                MonthNames[date.Month - 1],
                date.Year);
        }

        private static string RemoveWhitespace(string text)
        {
            return new string(text
                .Where(character => !char.IsWhiteSpace(character))
                .ToArray());
        }
    }
}
