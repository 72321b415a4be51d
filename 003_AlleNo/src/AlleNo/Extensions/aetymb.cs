/*
 * Reads a product license key in one of two formats and exposes its holder, contact, edition list,
 * type and expiry. The constructor asks aetymp.reagcu for the format. For format aetymo.acvfmo it
 * parses an aetyms signed key and checks it against the product. Otherwise it normalizes the text,
 * checks its prefix and that it has at least 53 comma-separated fields, and picks fields by
 * position from both ends. Instance flags test the type prefix or the edition list, and static
 * helpers answer the same questions from a raw key string, returning false, zero or null for empty
 * or short keys.
 */
using IronSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal class aetymb
    {
        /// <summary>
        /// The edition and type-prefix strings are all set once in the static constructor from
        /// aetyps.alufbm text and are read-only afterwards.
        /// </summary>
        private static readonly string primaryEdition;
        private static readonly string secondaryEdition;
        private static readonly string legacyEdition;
        private static readonly string specialEdition;
        private static readonly string currentEdition;
        public const int epplys = 12;
        public static readonly string epplyt;
        public static readonly string epplyu;
        public static readonly string epplyv;
        /// <summary>
        /// Stays null for the comma-separated format, which makes gfhnqu return false for such
        /// keys.
        /// </summary>
        private readonly aetyms signedKey;
        private readonly string licenseKey;
        private readonly aetymo keyFormat;
        private readonly aetynu product;
        private readonly string holder;
        private readonly string contact;
        private readonly string reference;
        /// <summary>
        /// Filled only for comma-separated keys from the middle fields, reversed character by
        /// character; empty for signed keys.
        /// </summary>
        private readonly string reversedSegment;
        private readonly string extraField;
        private readonly string licenseType;
        private readonly string editions;
        private readonly string expiryText;
        private readonly DateTime expiryDate;

        public string wcvfmm { get { return licenseKey; } }

        public aetymo wcvfmn { get { return keyFormat; } }

        public aetynu wcvfmo { get { return product; } }

        public string wcvfmp { get { return holder; } }

        public string wcvfmq { get { return contact; } }

        public string wcvfmr { get { return reference; } }

        public string wcvfms { get { return reversedSegment; } }

        public string wcvfmt { get { return extraField; } }

        public string wcvfmu { get { return licenseType; } }

        public string wcvfmv { get { return editions; } }

        public string wcvfmw { get { return expiryText; } }

        public DateTime wcvfmx { get { return expiryDate; } }

        /// <summary>
        /// For signed keys licenseType is exactly one of the three prefixes chosen by
        /// PrefixForType; for comma keys it is a raw field, so only its start is compared.
        /// </summary>
        public bool wcvfmy { get { return wcvfmu.StartsWith(epplyv, StringComparison.InvariantCulture); } }

        public bool wcvfmz { get { return wcvfmu.StartsWith(epplyt, StringComparison.InvariantCulture); } }

        public bool wcvfna { get { return wcvfmu.StartsWith(epplyu, StringComparison.InvariantCulture); } }

        public bool wcvfnb { get { return HasEdition(primaryEdition); } }

        /// <summary>
        /// True when the edition list holds either primaryEdition or secondaryEdition.
        /// </summary>
        public bool wcvfnc { get { return HasEdition(primaryEdition) || HasEdition(secondaryEdition); } }

        /// <summary>
        /// The edition tested depends on the key format: legacyEdition for comma keys,
        /// currentEdition for signed keys.
        /// </summary>
        public bool wcvfnd { get { return HasEdition(EditionForFormat(wcvfmn)); } }

        public bool wcvfne { get { return HasEdition(specialEdition); } }

        /// <summary>
        /// Nonzero only for the epplyt type. Signed keys take ffhahr from the signed key; comma
        /// keys parse a number out of the edition field.
        /// </summary>
        public int wcvfnf { get { return wcvfmz ? ReadLimit(signedKey, wcvfmv) : 0; } }

        public bool wcvfng { get { return !wcvfnc && !wcvfmy; } }

        public bool wcvfnh { get { return !wcvfnc && !wcvfnd && !wcvfmy; } }

        public bool wcvfni { get { return wcvfnc || (!wcvfmy && !wcvfmz); } }

        public bool wcvfnj { get { return !wcvfmy && !wcvfnb && !wcvfnd; } }

        /// <summary>
        /// Throws LicensingException on a null or empty key and lets parsing failures from the
        /// helpers escape as well. gfhnqs is the non-throwing wrapper.
        /// </summary>
        public aetymb(string key, aetynu productInfo)
        {
            if ((key == null) || (key == ""))
            {
                string message = aetyps.alufbm(4701);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                throw new LicensingException(message);
            }
            licenseKey = key;
            product = productInfo;
            // Every later field depends on this format; the branch below either fills the fields
            // from the signed key or from positional fields.
            keyFormat = aetymp.reagcu(key);
            if (wcvfmn == aetymo.acvfmo)
            {
                signedKey = ParseSignedKey(key, productInfo);
                expiryDate = signedKey.ffhahq;
                holder = signedKey.ffhahl;
                reversedSegment = String.Empty;
                licenseType = PrefixForType(signedKey.ffhahp);
                // Contact joins two signed-key fields with a separator text between them.
                contact = signedKey.ffhahm + aetyps.alufbm(4709) + signedKey.ffhahn;
                extraField = String.Empty;
                reference = String.Empty;
                expiryText = signedKey.ffhaht;
                editions = signedKey.ffhaho;
            }
            else
            {
                signedKey = null;
                // ReadLegacyKey has already checked that the key splits into at least 53 fields,
                // so the fixed indexes below stay in range.
                string[] parts = ReadLegacyKey(key, productInfo).Split(',');
                contact = parts[1];
                // The last field is kept as expiryText and also parsed into expiryDate; a bad date
                // throws from ParseExpiry.
                expiryDate = ParseExpiry(expiryText = parts[parts.Length - 1]);
                reference = parts[5];
                // With exactly 53 fields, Skip(6).Take(36) keeps indexes 6 to 41. These are joined
                // with a separator, and the whole string is reversed. The tail fields read next
                // are 46 for extraField, 47 for licenseType, 48 for editions and 52 for expiry.
                reversedSegment = new String(string.Join(aetyps.alufbm(4707), parts.Skip(6).Take(parts.Length - 17)).Reverse().ToArray());
                extraField = parts[parts.Length - 7];
                editions = parts[parts.Length - 5];
                licenseType = parts[parts.Length - 6];
                holder = parts[0];
            }
        }

        /// <summary>
        /// Logs the exception message between two texts and returns null instead of throwing.
        /// </summary>
        public static aetymb gfhnqs(string key, aetynu productInfo)
        {
            try
            {
                return new aetymb(key, productInfo);
            }
            catch (Exception error)
            {
                IronSoftware.Logger.Log(aetyps.alufbm(4893) + error.Message + aetyps.alufbm(4980), ConsoleColor.DarkRed);
            }
            return null;
        }

        public bool gfhnqt(aetynm scope = null)
        {
            aetymq status;
            return gfhnqu(out status, scope);
        }

        /// <summary>
        /// Status starts at 0 and is only overwritten when a signed key exists, because the
        /// &amp;&amp; skips rbiuem for comma keys. A null scope falls back to aetynm.cmvksx.
        /// </summary>
        internal bool gfhnqu(out aetymq status, aetynm scope = null)
        {
            status = 0;
            return (signedKey != null) && signedKey.rbiuem(scope ?? aetynm.cmvksx, out status);
        }

        /// <summary>
        /// Hashes the bytes from rbiuei with SHA-256, encodes the hash with aetylt.egstuz and keeps
        /// the first 25 characters. Comma keys and unparsable signed keys return false with an
        /// empty fingerprint.
        /// </summary>
        public static bool gfhnqv(string key, out string fingerprint)
        {
            fingerprint = string.Empty;
            aetyms parsed;
            if ((!TryReadSignedKey(key, out parsed)) || (parsed == null)) return false;
            var hasher = System.Security.Cryptography.SHA256.Create();
            try
            {
                fingerprint = aetylt.egstuz(hasher.ComputeHash(parsed.rbiuei())).Substring(0, 25);
                return true;
            }
            finally
            {
                // Runs whether the hash or encoding succeeds or throws, so the hasher is released
                // in both cases.
                if (hasher != null) hasher.Dispose();
            }
        }

        /// <summary>
        /// Unlike the instance check, this parses the key itself and calls rbiuel rather than
        /// rbiuem.
        /// </summary>
        public static bool gfhnqw(string key, aetynm scope = null)
        {
            aetyms parsed;
            return (TryReadSignedKey(key, out parsed)) && (parsed != null) && parsed.rbiuel(scope ?? aetynm.cmvksx);
        }

        /// <summary>
        /// Throws when rbiuej cannot parse the key, or when the product name ylwshv is rejected by
        /// rbiuen. A null productInfo skips the product check.
        /// </summary>
        private static aetyms ParseSignedKey(string key, aetynu productInfo)
        {
            aetyms parsed;
            if (!aetyms.rbiuej(key, out parsed))
            {
                string message = aetyps.alufbm(5018);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                throw new LicensingException(aetyps.alufbm(5026) + ((productInfo != null) ? productInfo.ylwshv : null) + aetyps.alufbm(5037) + key + aetyps.alufbm(5064));
            }
            if ((productInfo != null) && (!parsed.rbiuen(productInfo.ylwshv)))
            {
                string message = aetyps.alufbm(5258);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                throw new LicensingException(message);
            }
            return parsed;
        }

        /// <summary>
        /// Returns true whenever the format is the signed one, even if rbiuej fails, so parsed may
        /// still be null and callers test it. False means the key is comma-separated and callers
        /// fall back to field parsing.
        /// </summary>
        private static bool TryReadSignedKey(string key, out aetyms parsed)
        {
            parsed = null;
            if (aetymp.reagcu(key) != aetymo.acvfmo) return false;
            aetyms.rbiuej(key, out parsed);
            return true;
        }

        /// <summary>
        /// Maps the three signed-key types to the type prefixes. Any other value throws, and the
        /// constructor does not catch this.
        /// </summary>
        private static string PrefixForType(aetymr type)
        {
            switch (type)
            {
                case aetymr.hufyyj:
                    return epplyu;
                case aetymr.hufyyk:
                    return epplyt;
                case aetymr.hufyyl:
                    return epplyv;
                default:
                    throw new ArgumentOutOfRangeException(aetyps.alufbm(5330));
            }
        }

        /// <summary>
        /// True for type epplyt. A comma key with only 52 fields returns false before any field is
        /// read.
        /// </summary>
        public static bool gfhnra(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return parsed != null && parsed.ffhahp == aetymr.hufyyk;
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return false;
            string type = parts[parts.Length - 6];
            return type.StartsWith(epplyt, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Signed keys match whole tokens in the edition list, while comma keys compare the edition
        /// field through aetymd.wblgoy.
        /// </summary>
        public static bool gfhnrb(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed != null) && (ContainsToken(parsed.ffhaho, primaryEdition) || ContainsToken(parsed.ffhaho, secondaryEdition));
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return false;
            string edition = parts[parts.Length - 5];
            return (aetymd.wblgoy(edition, primaryEdition, StringComparison.InvariantCulture) || aetymd.wblgoy(edition, secondaryEdition, StringComparison.InvariantCulture));
        }

        /// <summary>
        /// The signed branch excludes currentEdition and the comma branch excludes legacyEdition,
        /// matching the per-format edition chosen by EditionForFormat.
        /// </summary>
        public static bool gfhnrc(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed != null) && !ContainsToken(parsed.ffhaho, primaryEdition) && !ContainsToken(parsed.ffhaho, currentEdition) && !ContainsToken(parsed.ffhaho, specialEdition) && (parsed.ffhahp != aetymr.hufyyl);
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return false;
            string type = parts[parts.Length - 6];
            string edition = parts[parts.Length - 5];
            return !aetymd.wblgoy(edition, primaryEdition, StringComparison.InvariantCulture) && !aetymd.wblgoy(edition, legacyEdition, StringComparison.InvariantCulture) && !aetymd.wblgoy(edition, specialEdition, StringComparison.InvariantCulture) && !type.StartsWith(epplyv, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// True for type epplyv unless the edition list holds specialEdition.
        /// </summary>
        public static bool gfhnrd(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed != null) && (parsed.ffhahp == aetymr.hufyyl) && !ContainsToken(parsed.ffhaho, specialEdition);
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return false;
            string type = parts[parts.Length - 6];
            string edition = parts[parts.Length - 5];
            return type.StartsWith(epplyv, StringComparison.InvariantCulture) && !aetymd.wblgoy(edition, specialEdition, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Returns one of several description texts chosen by type and edition, or null for an
        /// empty or short key or a type that matches none of the three prefixes.
        /// </summary>
        public static string gfhnre(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed != null) ? DescribeSignedKey(parsed) : null;
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return null;
            string type = parts[parts.Length - 6];
            string edition = parts[parts.Length - 5];
            if (type.StartsWith(epplyv, StringComparison.InvariantCulture))
            {
                return (aetymd.wblgoy(edition, specialEdition, StringComparison.InvariantCulture) == false) ? aetyps.alufbm(5344) : aetyps.alufbm(5424);
            }
            else if (type.StartsWith(epplyt, StringComparison.InvariantCulture))
            {
                return aetyps.alufbm(5432);
            }
            else if (type.StartsWith(epplyu, StringComparison.InvariantCulture))
            {
                // For type epplyu, primaryEdition is tested first, then legacyEdition, and any
                // other edition gets the last text.
                return (aetymd.wblgoy(edition, primaryEdition, StringComparison.InvariantCulture) == false) ? ((aetymd.wblgoy(edition, legacyEdition, StringComparison.InvariantCulture) == false) ? aetyps.alufbm(5465) : aetyps.alufbm(5456)) : aetyps.alufbm(5421);
            }
            return null;
        }

        public static bool gfhnrf(string key)
        {
            if (string.IsNullOrEmpty(key)) return false;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed != null) && ContainsToken(parsed.ffhaho, specialEdition);
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return false;
            string edition = parts[parts.Length - 5];
            return aetymd.wblgoy(edition, specialEdition, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Returns 0 for empty or short keys. For comma keys the number comes from ParseLimit on
        /// the edition field.
        /// </summary>
        public static int gfhnrg(string key)
        {
            if (string.IsNullOrEmpty(key)) return 0;
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return ReadLimit(parsed, (parsed != null) ? parsed.ffhaho : null);
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return 0;
            string edition = parts[parts.Length - 5];
            return ParseLimit(edition);
        }

        /// <summary>
        /// A non-null signed key gives ffhahr, or 0 when it has no value. A null key parses the
        /// list, or gives 0 when the list is null, as happens for an unparsable signed key in
        /// gfhnrg.
        /// </summary>
        private static int ReadLimit(aetyms parsed, string editionList)
        {
            return (parsed == null) ? ((editionList != null) ? ParseLimit(editionList) : 0) : parsed.ffhahr.GetValueOrDefault();
        }

        /// <summary>
        /// Signed keys give their stored expiry. Comma keys parse the last field, which throws
        /// LicensingException on a bad date instead of returning null.
        /// </summary>
        public static DateTime? gfhnri(string key)
        {
            if (string.IsNullOrEmpty(key)) return (null);
            aetyms parsed;
            if (TryReadSignedKey(key, out parsed)) return (parsed == null) ? ((DateTime?)null) : parsed.ffhahq;
            key = NormalizeKey(key);
            string[] parts = key.Split(',');
            if (parts.Length < 53) return (null);
            string dateText = parts[parts.Length - 1];
            return ParseExpiry(dateText);
        }

        /// <summary>
        /// Applies only to signed keys that are not of type epplyt. Type epplyv compares against
        /// today's UTC date, and other types compare against the date part of now. Expiry falling
        /// on the same day as now already counts as reached.
        /// </summary>
        internal bool gfhnrk(DateTime now)
        {
            if (((wcvfmn != aetymo.acvfmo) || wcvfmz)) return false;
            var today = !wcvfmy ? now.Date : DateTime.UtcNow.Date;
            return today >= expiryDate.Date;
        }

        /// <summary>
        /// Type hufyyl picks between two texts by specialEdition, and hufyyk has one text. Any
        /// other type checks primaryEdition, then currentEdition, then falls back to a default
        /// text.
        /// </summary>
        private static string DescribeSignedKey(aetyms parsed)
        {
            if (parsed.ffhahp == aetymr.hufyyl)
                return ContainsToken(parsed.ffhaho, specialEdition) ? (aetyps.alufbm(6223)) : aetyps.alufbm(6164);
            else if (parsed.ffhahp == aetymr.hufyyk)
                return (aetyps.alufbm(6248));
            return ContainsToken(parsed.ffhaho, primaryEdition) ?
                aetyps.alufbm(6283) :
                (ContainsToken(parsed.ffhaho, currentEdition) ? aetyps.alufbm(6308) : aetyps.alufbm(6334));
        }

        private static string EditionForFormat(aetymo format)
        {
            return (format != aetymo.acvfmo) ? legacyEdition : currentEdition;
        }

        /// <summary>
        /// Comma keys compare the whole edition field through aetymd.wblgoy; signed keys search the
        /// list for a whole token.
        /// </summary>
        private bool HasEdition(string edition)
        {
            return (wcvfmn != aetymo.acvfmo) ? aetymd.wblgoy(wcvfmv, edition, StringComparison.InvariantCulture) : ContainsToken(wcvfmv, edition);
        }

        /// <summary>
        /// Wraps both the list and the token in the same delimiter so that only whole entries
        /// match. With delimiter d, list XdAB and token A, searching for dAd inside dXdABd finds
        /// nothing.
        /// </summary>
        private static bool ContainsToken(string list, string token)
        {
            return (list != null) && (aetyps.alufbm(6429) + list + aetyps.alufbm(6429)).IndexOf(aetyps.alufbm(6429) + token + aetyps.alufbm(6429), StringComparison.InvariantCulture) >= 0;
        }

        /// <summary>
        /// NumberStyles.None accepts digits only, so group text 05 gives 5. A sign, an empty group,
        /// no match or a value past int range all give 0.
        /// </summary>
        private static int ParseLimit(string text)
        {
            string pattern = aetyps.alufbm(6435);
            var match = Regex.Match(text, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            int value;
            return (!match.Success) || ((!int.TryParse(match.Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out value))) ? 0 : value;
        }

        /// <summary>
        /// The expected prefix is the upper-cased, trimmed product name with one substring
        /// replaced, or the key's own first field when productInfo is null. The key must start with
        /// that prefix or with a second allowed text.
        /// </summary>
        private string ReadLegacyKey(string key, aetynu productInfo)
        {
            string original = key;
            key = NormalizeKey(key);
            var prefix = (productInfo != null) ? productInfo.ylwshv.ToUpperInvariant().Trim().Replace(aetyps.alufbm(6487), aetyps.alufbm(6485)) : key.Split(',').First().ToUpperInvariant().Trim();
            if (!key.StartsWith(prefix, StringComparison.InvariantCulture) && !key.StartsWith(aetyps.alufbm(6483), StringComparison.InvariantCulture))
            {
                string message = aetyps.alufbm(6489);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                throw new LicensingException(message);
            }
            // Fewer than 53 fields would make the positional reads in the constructor run out of
            // range, so this throws with the product name and the raw key in the message.
            if (key.Split(',').Count() < 53)
            {
                IronSoftware.Logger.Log(aetyps.alufbm(6497), ConsoleColor.DarkRed);
                throw new LicensingException(aetyps.alufbm(6537) + ((productInfo != null) ? productInfo.ylwshv : null) + aetyps.alufbm(6576) + original + aetyps.alufbm(6617));
            }
            return key;
        }

        /// <summary>
        /// Removes every match of a regex and then applies one replacement through aetymd.wblgov.
        /// Every comma-key path normalizes before splitting so that field positions agree.
        /// </summary>
        private static string NormalizeKey(string key)
        {
            string normalized = System.Text.RegularExpressions.Regex.Replace(key, aetyps.alufbm(6881), "");
            normalized = aetymd.wblgov(normalized, aetyps.alufbm(6893), aetyps.alufbm(6891));
            return normalized;
        }

        /// <summary>
        /// Keeps the last six dash-separated pieces in their order. a-b-c-d-e-f-g-h becomes the
        /// pieces c to h joined with the separator text.
        /// </summary>
        private static string TakeDateParts(string text)
        {
            string[] pieces = text.Split('-');
            return string.Join(aetyps.alufbm(6926), pieces.Reverse().Take(6).Reverse().ToArray());
        }

        /// <summary>
        /// Any parse failure becomes a logged LicensingException that carries the original text and
        /// the inner message.
        /// </summary>
        private static DateTime ParseExpiry(string text)
        {
            DateTime result;
            try
            {
                string dateText = TakeDateParts(text);
                result = DateTime.ParseExact(dateText, aetyps.alufbm(6920), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception error)
            {
                string message = aetyps.alufbm(6971) + error.Message + aetyps.alufbm(6957) + text + aetyps.alufbm(7026);
                IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
                throw new LicensingException(message);
            }
            return result;
        }

        /// <summary>
        /// Runs before any member is used, so the edition and prefix comparisons never see unset
        /// strings.
        /// </summary>
        static aetymb()
        {
            primaryEdition = aetyps.alufbm(7156);
            currentEdition = aetyps.alufbm(7168);
            epplyv = aetyps.alufbm(7177);
            specialEdition = aetyps.alufbm(7223);
            epplyu = aetyps.alufbm(7231);
            secondaryEdition = aetyps.alufbm(7229);
            legacyEdition = aetyps.alufbm(7225);
            epplyt = aetyps.alufbm(7211);
        }
    }

}
