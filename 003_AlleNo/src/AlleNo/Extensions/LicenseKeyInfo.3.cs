/*
 * Parses a license key string into its '?'-separated fields and classifies it by comparing the
 * edition and kind fields against SAML URN constants set in the static constructor. The
 * constructor strips a small set of markup tags and checks the key against an expected prefix and
 * a minimum of 46 fields. It then reads the first three fields, a reversed payload from the
 * middle, and the last four fields: scope, edition, kind and expiry text. The instance properties
 * combine edition and kind tests into flags. The static Is* and Get* helpers read the same field
 * positions directly from a raw key and return false, null, 0 or no date for empty or short keys;
 * TryCreate wraps the constructor, logging failures and returning null.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    class LicenseKeyInfo
    {
        /// <summary>
        /// The URN and prefix values are set once by the static constructor. Kind tests compare
        /// with Equals and edition tests with StartsWith, both ignoring case.
        /// </summary>
        private static readonly string RedirectBinding;
        private static readonly string UriBinding;
        private static readonly string PostBinding;
        private static readonly string SsoProfile;
        public static readonly string BundlePrefix;
        public static readonly string ResponsePrefix;
        public static readonly string AssertionPrefix;
        /// <summary>
        /// Holds the key exactly as passed in, before markup is stripped; every other part comes
        /// from the normalized key.
        /// </summary>
        private readonly string keyCode;
        private readonly LicenseKeyEntry source;
        private readonly string firstPart;
        private readonly string secondPart;
        private readonly string thirdPart;
        private readonly string payload;
        private readonly string scope;
        private readonly string edition;
        private readonly string kind;
        private readonly string expiryText;
        /// <summary>
        /// Parsed from expiryText in the constructor, which throws when parsing fails, so a
        /// constructed instance always has a parsed date.
        /// </summary>
        private readonly DateTime expiryDate;
        public string KeyCode
        {
            get
            {
                return keyCode;
            }
        }
        public LicenseKeyEntry Source
        {
            get
            {
                return source;
            }
        }
        public string FirstPart
        {
            get
            {
                return firstPart;
            }
        }
        public string SecondPart
        {
            get
            {
                return secondPart;
            }
        }
        public string ThirdPart
        {
            get
            {
                return thirdPart;
            }
        }
        public string Payload
        {
            get
            {
                return payload;
            }
        }
        public string Scope
        {
            get
            {
                return scope;
            }
        }
        public string Edition
        {
            get
            {
                return edition;
            }
        }
        public string Kind
        {
            get
            {
                return kind;
            }
        }
        public string ExpiryText
        {
            get
            {
                return expiryText;
            }
        }
        public DateTime ExpiryDate
        {
            get
            {
                return expiryDate;
            }
        }
        /// <summary>
        /// A prefix test, so an edition that begins with the assertion name and carries further
        /// text still matches.
        /// </summary>
        public bool IsAssertionEdition
        {
            get
            {
                return Edition.StartsWith(AssertionPrefix, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsBundleEdition
        {
            get
            {
                return Edition.StartsWith(BundlePrefix, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsResponseEdition
        {
            get
            {
                return Edition.StartsWith(ResponsePrefix, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsRedirectKind
        {
            get
            {
                return Kind.Equals(RedirectBinding, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// True when the kind equals either the redirect binding or the URI binding.
        /// </summary>
        public bool IsRedirectOrUriKind
        {
            get
            {
                if (!Kind.Equals(RedirectBinding, StringComparison.InvariantCultureIgnoreCase))
                {
                    return Kind.Equals(UriBinding, StringComparison.InvariantCultureIgnoreCase);
                }
                return true;
            }
        }
        public bool IsPostKind
        {
            get
            {
                return Kind.Equals(PostBinding, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        public bool IsSsoKind
        {
            get
            {
                return Kind.Equals(SsoProfile, StringComparison.InvariantCultureIgnoreCase);
            }
        }
        /// <summary>
        /// Returns 0 for bundle editions. For other editions it passes the kind field to
        /// ParseNumber, which returns -1 when the kind has no content= or width= attribute with a
        /// quoted number.
        /// </summary>
        public int NumericLimit
        {
            get
            {
                if (!IsBundleEdition)
                {
                    return ParseNumber(this.Kind);
                }
                return 0;
            }
        }
        /// <summary>
        /// True only when the kind is neither redirect nor URI and the edition is not an assertion
        /// edition.
        /// </summary>
        public bool IsUnboundNonAssertion
        {
            get
            {
                if (!IsRedirectOrUriKind)
                {
                    return !IsAssertionEdition;
                }
                return false;
            }
        }
        /// <summary>
        /// The same test as IsUnboundNonAssertion, with POST added to the excluded kinds.
        /// </summary>
        public bool IsUnboundNonPostNonAssertion
        {
            get
            {
                if (!IsRedirectOrUriKind)
                {
                    if (!IsPostKind)
                    {
                        return !IsAssertionEdition;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// True for redirect or URI kinds whatever the edition. For any other kind, it is true only
        /// when the edition is neither an assertion nor a bundle edition.
        /// </summary>
        public bool IsRedirectOrUnboundEdition
        {
            get
            {
                if (!IsRedirectOrUriKind)
                {
                    if (!IsAssertionEdition)
                    {
                        return !IsBundleEdition;
                    }
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// True when the edition is not an assertion edition and the kind is neither redirect nor
        /// POST, so a URI kind passes here even though IsRedirectOrUriKind would group it with
        /// redirect.
        /// </summary>
        public bool IsGeneralEdition
        {
            get
            {
                if (!IsAssertionEdition)
                {
                    if (!IsRedirectKind)
                    {
                        return !IsPostKind;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// A null or empty key is logged and rejected before normalization. NormalizeKey throws on
        /// a prefix mismatch or on fewer than 46 fields, so the indexing below always stays in
        /// range.
        /// </summary>
        public LicenseKeyInfo(string key, LicenseKeyEntry source)
        {
            if (key == null || key == "")
            {
                string message = "334REYfQ2LzHzJgwzZABw\u002BmL+UMpwMzPV7iw8YJz\u002BTd3\u002Bai1XcrCXGcx/tL9Fd7wp";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            string normalizedKey = NormalizeKey(key, source);
            string[] parts = normalizedKey.Split('?');
            keyCode = key;
            this.source = source;
            firstPart = parts[0];
            secondPart = parts[1];
            thirdPart = parts[2];
            // Worked example: with 46 fields, Skip(3).Take(39) takes fields 3 to 41 and leaves
            // fields 42 to 45 for scope, edition, kind and expiry. The taken fields are joined
            // with "A", and the whole string is reversed character by character.
            payload = new string(string.Join("A", parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
            // The last four fields are counted from the end, so extra fields in the middle only
            // lengthen the payload.
            scope = parts[parts.Length - 4];
            edition = parts[parts.Length - 3];
            kind = parts[parts.Length - 2];
            expiryText = parts[parts.Length - 1];
            expiryDate = ParseDate(this.ExpiryText);
        }
        /// <summary>
        /// Any exception from the constructor is logged with its message and turned into a null
        /// result, including LicensingException from normalization or date parsing, so callers must
        /// check for null.
        /// </summary>
        public static LicenseKeyInfo TryCreate(string key, LicenseKeyEntry source)
        {
            try
            {
                return new LicenseKeyInfo(key, source);
            }
            catch (Exception exception)
            {
                IronSoftware.Logger.Log("Failed validating license: " + exception.Message + ". Please contact support@licensing.example", ConsoleColor.Red);
            }
            return null;
        }
        /// <summary>
        /// Works on the raw key with no prefix check. After markup is stripped, a key with fewer
        /// than 46 fields is never treated as a bundle key, and the edition is read as the third
        /// field from the end, as in the constructor.
        /// </summary>
        public static bool IsBundleKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                return parts[parts.Length - 3].StartsWith(BundlePrefix, StringComparison.InvariantCultureIgnoreCase);
            }
            return false;
        }
        /// <summary>
        /// Static counterpart of IsRedirectOrUriKind, reading the kind as the second field from the
        /// end.
        /// </summary>
        public static bool IsRedirectOrUriKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                string keyKind = parts[parts.Length - 2];
                if (!keyKind.Equals(RedirectBinding, StringComparison.InvariantCultureIgnoreCase))
                {
                    return keyKind.Equals(UriBinding, StringComparison.InvariantCultureIgnoreCase);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when the kind is none of redirect, POST or the SSO profile and the edition is
        /// not an assertion edition. A URI kind counts as other here.
        /// </summary>
        public static bool IsOtherKindKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                string keyEdition = parts[parts.Length - 3];
                string keyKind = parts[parts.Length - 2];
                if (!keyKind.Equals(RedirectBinding, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!keyKind.Equals(PostBinding, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!keyKind.Equals(SsoProfile, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return !keyEdition.StartsWith(AssertionPrefix, StringComparison.InvariantCultureIgnoreCase);
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// True when the edition starts with the assertion name and the kind is anything but the
        /// SSO profile.
        /// </summary>
        public static bool IsAssertionNonSsoKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                string keyEdition = parts[parts.Length - 3];
                string keyKind = parts[parts.Length - 2];
                if (keyEdition.StartsWith(AssertionPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    return !keyKind.Equals(SsoProfile, StringComparison.InvariantCultureIgnoreCase);
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Picks a label from the edition first and then the kind. Assertion editions give "URI",
        /// or "SAMLRequestPost" when the kind is the SSO profile. Bundle editions give "BUNDLE".
        /// Response editions give "GEN" for redirect, "URI" for POST and "SAMLResponsePost" for any
        /// other kind. Any other edition, an empty key or a short key gives null.
        /// </summary>
        public static string GetKeyCategory(string key)
        {
            if (key == null || key == "")
            {
                return null;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                string keyEdition = parts[parts.Length - 3];
                string keyKind = parts[parts.Length - 2];
                if (keyEdition.StartsWith(AssertionPrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!keyKind.Equals(SsoProfile, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return "URI";
                    }
                    return "SAMLRequestPost";
                }
                if (keyEdition.StartsWith(BundlePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    return "BUNDLE";
                }
                if (keyEdition.StartsWith(ResponsePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (keyKind.Equals(RedirectBinding, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return "GEN";
                    }
                    if (keyKind.Equals(PostBinding, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return "URI";
                    }
                    return "SAMLResponsePost";
                }
                return null;
            }
            return null;
        }
        public static bool IsSsoKey(string key)
        {
            if (key == null || key == "")
            {
                return false;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                string keyKind = parts[parts.Length - 2];
                return keyKind.Equals(SsoProfile, StringComparison.InvariantCultureIgnoreCase);
            }
            return false;
        }
        /// <summary>
        /// Unlike the NumericLimit property, this does not treat bundle editions specially. It
        /// parses the kind field of any key with at least 46 fields and returns 0 only for empty or
        /// short keys.
        /// </summary>
        public static int GetNumericLimit(string key)
        {
            if (key == null || key == "")
            {
                return 0;
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                return ParseNumber(parts[parts.Length - 2]);
            }
            return 0;
        }
        /// <summary>
        /// Returns no date for an empty or short key. A long key whose last field does not parse
        /// still throws LicensingException from ParseDate.
        /// </summary>
        public static DateTime? GetExpiryDate(string key)
        {
            if (key == null || key == "")
            {
                return default(DateTime?);
            }
            key = StripMarkup(key);
            string[] parts = key.Split('?');
            if (parts.Length >= 46)
            {
                return new DateTime?(ParseDate(parts[parts.Length - 1]));
            }
            return default(DateTime?);
        }
        /// <summary>
        /// Searches anywhere in the value for content= or width= followed by digits in single or
        /// double quotes; when nothing matches, it returns -1.
        /// </summary>
        private static int ParseNumber(string value)
        {
            string expressionPattern = "(content|width)=(?:'|\")(\\d+)(?:'|\")";
            Match match = Regex.Match(value, expressionPattern, RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            if (!match.Success)
            {
                return -1;
            }
            return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Strips markup, then requires the key to start with an expected prefix. With a source
        /// entry, the prefix is the entry's KeyCode upper-cased, trimmed and with en dashes
        /// replaced by hyphens. Without one, the prefix is the key's own first field, upper-cased
        /// and trimmed. The stripped key, not the original, is returned.
        /// </summary>
        private string NormalizeKey(string key, LicenseKeyEntry source)
        {
            string originalKey = key;
            key = StripMarkup(key);
            string expectedPrefix = (source != null ? source.KeyCode.ToUpperInvariant().Trim().Replace("–", "-") : key.Split('?').First().ToUpperInvariant().Trim());
            if (!key.StartsWith(expectedPrefix, StringComparison.InvariantCultureIgnoreCase))
            {
                // A key that begins with this fixed literal is accepted even when it does not
                // match the expected prefix.
                if (!key.StartsWith("1PCACZI6ADN2\u002Bi2lARb02Rk2D4tzfWQ\u002BJw\u002BsNQl", StringComparison.InvariantCultureIgnoreCase))
                {
                    string message = "Failed license key validation: Keycode does not match the license key.";
                    IronSoftware.Logger.Log(message, ConsoleColor.Red);
                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
            }
            // The field count is checked after the prefix, so a key with a mismatched prefix
            // reports the keycode error first. The count is taken on the stripped text.
            if (key.Split('?').Count() < 46)
            {
                IronSoftware.Logger.Log("Failed license key validation: Keycode found, but verification of signature failed.", ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException("Failed license key validation: Keycode found, but verification of signature failed. This key was ratified by an old version of the public key infrastructure and is signed using an old style key. Please contact support@licensing.example with your current license keycode and we'll replace this for you with a new style key.\r\n\r\nKeyCode: " + (source != null ? source.KeyCode : null) + "\r\n\r\nLicense key: " + originalKey + "\r\n\r\nNote: If you are encrypting license keys in code, ensure your keycode has not been mangled e.g. say by stripping whitespace characters.");
            }
            return key;
        }
        /// <summary>
        /// Every parsing path calls this before splitting on '?', so field counts and positions are
        /// always taken from the stripped text.
        /// </summary>
        private static string StripMarkup(string value)
        {
            // Only the listed tag names are removed, with their attributes; other tags stay in the
            // text. Tags are removed before "&amp;" is decoded, and no other entity is decoded.
            string stripped = Regex.Replace(value, "<\\/?(r|i|u|sup|sub|SignatureValue|Signature)[^<>]*>", "");
            stripped = stripped.Replace("&amp;", "&");
            return stripped;
        }
        /// <summary>
        /// Splits on '@' and keeps the last three pieces in their original order, joined with "_".
        /// For example, "a@b@c@d" gives "b_c_d"; a value with no '@' comes back unchanged.
        /// </summary>
        private static string ExtractDateText(string value)
        {
            string[] parts = value.Split('@');
            return string.Join("_", parts.Reverse().Take(3).Reverse().ToArray());
        }
        /// <summary>
        /// Parses with the invariant culture and the fixed pattern shown. Any failure, including
        /// one from ExtractDateText, is logged and rethrown as LicensingException, with the
        /// examined value in the message.
        /// </summary>
        private static DateTime ParseDate(string value)
        {
            DateTime parsed = default(DateTime), result = default(DateTime);
            try
            {
                string dateText = ExtractDateText(value);
                parsed = DateTime.ParseExact(dateText, "ddd, dd MMM yyyy HH:mm:ss ZZZZZ", CultureInfo.InvariantCulture);
                result = parsed;
            }
            catch (Exception exception)
            {
                string message = "Failed to parse/convert date string \"" + exception.Message + "\". Expected e.g. \"ddd, dd MMM yyyy HH:mm:ss ZZZZZ\". Examined: \"" + value + "\". Please contact support@licensing.example with details.";
                IronSoftware.Logger.Log(message, ConsoleColor.Red);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }
            return result;
        }
        /// <summary>
        /// Sets every comparison constant before any member can use them. BundlePrefix is a plain
        /// word, while the others are SAML 2.0 binding or profile URNs or SAML 1.0 assertion names.
        /// </summary>
        static LicenseKeyInfo()
        {
            RedirectBinding = "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-Redirect";
            PostBinding = "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST";
            ResponsePrefix = "urn:oasis:names:tc:SAML:1.0:assertion:Response";
            AssertionPrefix = "urn:oasis:names:tc:SAML:1.0:assertion:Assertion";
            UriBinding = "urn:oasis:names:tc:SAML:2.0:bindings:URI";
            SsoProfile = "urn:oasis:names:tc:SAML:2.0:profiles:SSO:browser";
            BundlePrefix = "BUNDLE";
        }
    }
}
