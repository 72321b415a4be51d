/*
 * Parses a whitespace-insensitive license key string into product, licensee, tier, options, a
 * type-and-expiry field and a trailing signature, and checks that signature against a public key
 * from a key store. TryParse is the only way to build an instance: it upper-cases each field,
 * requires a subscription number in the options exactly when the type is one particular value, and
 * hands the remaining parts to LicenseSignature.TryParse. Validate rebuilds the signed bytes from
 * the parsed fields, so TypeAndExpiry and SignedPayload must reproduce the text that was signed.
 * The static constructor fills the month-name and license-type tables that parsing and formatting
 * both read.
 */
using System;
using System.Globalization;
using System.Linq;
namespace AlleNo.Extensions
{
    internal sealed class LicenseKey
    {
        public const byte SupportedSignatureVersion = 1;
        public const string SuiteProduct = "BRATALIX";
        /// <summary>
        /// Filled by the static constructor and indexed by month minus one in FormatDate.
        /// </summary>
        private static readonly string[] monthNames;
        /// <summary>
        /// Pairs each accepted type name with its enum value; TryParseTypeAndExpiry searches it by
        /// name and FormatType by value, each taking the first match.
        /// </summary>
        private static readonly (string, vnhvat)[] licenseTypes;
        private const int PayloadFieldCount = 5;
        private const string SubscriptionPrefix = "SUB";
        private readonly string product;
        private readonly string licensee;
        private readonly string tier;
        private readonly string options;
        private readonly vnhvat type;
        private readonly DateTime expiry;
        /// <summary>
        /// Set only when the options carry a subscription token, and TryParse rejects any key where
        /// its presence disagrees with the license type.
        /// </summary>
        private readonly int? subscriptionNumber;
        private readonly LicenseSignature signature;
        private LicenseKey(string product, string licensee, string tier, string options, vnhvat type, DateTime expiry, int? subscriptionNumber, LicenseSignature signature)
        {
        this.product = product;
        this.subscriptionNumber = subscriptionNumber;
        this.expiry = expiry;
        this.signature = signature;
        this.tier = tier;
        this.options = options;
        this.type = type;
        this.licensee = licensee;
    }
    public string Product
    {
        get
        {
            return product;
        }
    }
    public string Licensee
    {
        get
        {
            return licensee;
        }
    }
    public string Tier
    {
        get
        {
            return tier;
        }
    }
    public string Options
    {
        get
        {
            return options;
        }
    }
    public vnhvat Type
    {
        get
        {
            return type;
        }
    }
    public DateTime Expiry
    {
        get
        {
            return expiry;
        }
    }
    public int? SubscriptionNumber
    {
        get
        {
            return subscriptionNumber;
        }
    }
    public LicenseSignature Signature
    {
        get
        {
            return signature;
        }
    }
    public string TypeAndExpiry
    {
        get
        {
            // Rebuilds the type and date text from the parsed values rather than keeping the input
            // text, so the signed text depends only on the parsed type and date.
            return FormatType(Type) + vnhvdu.yspvfh(19534) + FormatDate(Expiry);
        }
    }
    public string SignedPayload
    {
        get
        {
            // Joins the five fields in a fixed order; changing the order, the separator or any
            // field's formatting changes the bytes Validate checks and invalidates signatures made
            // over the earlier layout.
            return string.Join(vnhvdu.yspvfh(19530), new[] { Product, Licensee, Tier, Options, TypeAndExpiry });
        }
    }
    /// <summary>
    /// Builds the exact bytes the signature covers: the signature version byte followed by the
    /// UTF-8 payload, so a 40-byte payload gives a 41-byte array with the version at index 0.
    /// </summary>
    public byte[] GetSignedBytes() 
    {
        var payload = System.Text.Encoding.UTF8.GetBytes(SignedPayload);
        var result = new byte[1 + payload.Length];
        result[0] = Signature.Version;
        payload.CopyTo(result, 1);
        return result;
    }
    public static bool TryParse(string text, out LicenseKey key)
    {
        key = null;
        // Null, empty or all-whitespace text fails before any splitting.
        if(string.IsNullOrWhiteSpace(text)) return vnhvdv.yspvfk(0) != 0;
        // Whitespace anywhere is dropped, so keys wrapped across lines or pasted with spaces still
        // parse.
        var cleaned = RemoveWhiteSpace(text);
        var parts = cleaned.Split((char)vnhvdv.yspvfk(15));
        // Rejects text with fewer parts than the minimum count before the fields are read by
        // index.
        if(parts.Length < vnhvdv.yspvfk(4)) return vnhvdv.yspvfk(0) != 0;
        var keyProduct = parts[vnhvdv.yspvfk(0)].ToUpperInvariant();
        string keyLicensee;
        string keyTier;
        string keyOptions;
        // The type-and-expiry part is parsed first, and an unknown type name or a bad date rejects
        // the key.
        if(!TryParseTypeAndExpiry(parts[vnhvdv.yspvfk(7)], out var keyType, out var keyExpiry)) return vnhvdv.yspvfk(0) != 0;
        keyLicensee = parts[vnhvdv.yspvfk(1)].ToUpperInvariant();
        keyTier = parts[vnhvdv.yspvfk(5)].ToUpperInvariant();
        keyOptions = parts[vnhvdv.yspvfk(6)].ToUpperInvariant();
        // A malformed or repeated subscription token in the options rejects the key.
        if(!TryParseSubscription(keyOptions, out var keySubscription)) return vnhvdv.yspvfk(0) != 0;
        // A subscription number must be present exactly when the type equals the value compared
        // here and absent for every other type.
        if(keySubscription.HasValue != ((int)keyType == vnhvdv.yspvfk(1))) return vnhvdv.yspvfk(0) != 0;
        // All parts after the fields are concatenated without separators, so a signature that
        // itself contains the separator is rejoined before decoding.
        var signatureText = string.Join("", parts.Skip(vnhvdv.yspvfk(8))).ToUpperInvariant();
        if(!LicenseSignature.TryParse(signatureText, out var keySignature)) return vnhvdv.yspvfk(0) != 0;
        // Stores the upper-cased fields, which SignedPayload later joins back together for
        // verification.
        key = new(keyProduct, keyLicensee, keyTier, keyOptions, keyType, keyExpiry, keySubscription, keySignature);
        return vnhvdv.yspvfk(1) != 0;
    }
    /// <summary>
    /// Returns true with null when no token has the prefix; a prefixed token whose suffix has a
    /// character outside the checked range is skipped, while a second numeric token or one
    /// int.TryParse rejects, such as an overflowing number, fails the whole parse and resets the
    /// number to null.
    /// </summary>
    private static bool TryParseSubscription(string text, out int? number)
    {
        number = null;
        foreach (var token in text.Split((char)vnhvdv.yspvfk(67)))
        {
            if (token.Length > vnhvdu.yspvfh(19543).Length && token.StartsWith(vnhvdu.yspvfh(19543),StringComparison.Ordinal))
            {
                var digits = token[vnhvdu.yspvfh(19543).Length..];
                if(!digits.All(character => character >= vnhvdv.yspvfk(28) && character <= vnhvdv.yspvfk(1048))) continue;
                if(number.HasValue || !int.TryParse(digits, NumberStyles.None,CultureInfo.InvariantCulture,out var parsed))
                {
                    number = null;
                    return vnhvdv.yspvfk(0) != 0;
                }
                number = parsed;
            }
        }
        return vnhvdv.yspvfk(1) != 0;
    }
    public bool IsValid(vnhvbo keyStore)
    {
        return Validate(keyStore, out _);
    }
    /// <summary>
    /// The status set at the top is kept for a null store, an unsupported version or an unknown key
    /// id; a failed signature check sets a different status, and only a verified signature sets the
    /// status that goes with true.
    /// </summary>
    internal bool Validate(vnhvbo keyStore, out vnhvas status)
    {
        status = (vnhvas)vnhvdv.yspvfk(1);
        if(keyStore == null) return vnhvdv.yspvfk(0) != 0;
        // Keys signed under any other version are logged and rejected before any key lookup.
        if(Signature.Version != vnhvdv.yspvfk(1)) 
        { 
            IronSoftware.Logger.Log(vnhvdu.yspvfh(19616) + string.Format(vnhvdu.yspvfh(19692), Signature.Version) + string.Format(vnhvdu.yspvfh(19653), (byte)vnhvdv.yspvfk(1)), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        // The key id selects the public key, and an id the store doesn't know is logged and
        // rejected.
        if (!keyStore.yhhbmy(Signature.KeyId,out var publicKey))
        { 
            IronSoftware.Logger.Log(vnhvdu.yspvfh(19765) + KeyIdText + vnhvdu.yspvfh(19835), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        // Verifies against GetSignedBytes, so the version byte is covered along with the payload.
        if (!vnhvbp.sbwinr(Signature.SignatureBytes, GetSignedBytes(), publicKey))
        { 
            status = (vnhvas)vnhvdv.yspvfk(5);
            IronSoftware.Logger.Log(vnhvdu.yspvfh(19279) + KeyIdText + vnhvdu.yspvfh(19835), ConsoleColor.DarkYellow);
            return vnhvdv.yspvfk(0) != 0;
        }
        status = (vnhvas)vnhvdv.yspvfk(0);
        return vnhvdv.yspvfk(1) != 0;
    }
    private string KeyIdText
    {
        get
        {
            // Formats the two key-id bytes for the log messages in Validate.
            return string.Format(vnhvdu.yspvfh(19354), Signature.KeyId[vnhvdv.yspvfk(0)], Signature.KeyId[vnhvdv.yspvfk(1)]);
        }
    }
    public bool IsForProduct(string productName)
    {
        if(string.IsNullOrWhiteSpace(productName)) return vnhvdv.yspvfk(0) != 0;
        // A key whose product equals the value compared here matches every non-blank product name.
        if(Product == vnhvdu.yspvfh(19437))return vnhvdv.yspvfk(1) != 0;
        // The requested name is upper-cased, trimmed and has one substring replaced before an
        // ordinal comparison with the stored product.
        var normalized = productName.ToUpperInvariant().Trim().Replace(vnhvdu.yspvfh(19453), vnhvdu.yspvfh(19443));
        return (string.Equals(Product,normalized,StringComparison.Ordinal));
    }
    /// <summary>
    /// The trailing parts, a fixed count, form the date and all leading parts form the type name,
    /// each rejoined with the same string, so a type name may itself contain the separator.
    /// </summary>
    private static bool TryParseTypeAndExpiry(string text, out vnhvat licenseType, out DateTime expiryDate)
    {
        var upper = text.ToUpperInvariant();
        var parts = upper.Split((char)vnhvdv.yspvfk(67));
        if(parts.Length < vnhvdv.yspvfk(8))
        {
            expiryDate = default;
            licenseType = (vnhvat)vnhvdv.yspvfk(0);
            return vnhvdv.yspvfk(0) != 0;
        }
        var typeName = string.Join(vnhvdu.yspvfh(18470), parts.Take(parts.Length - vnhvdv.yspvfk(6)));
        // Type names match exactly after upper-casing, and the first matching table entry wins.
        var matches = licenseTypes.Where(entry => entry.Item1 == typeName).ToArray();
        if(matches.Length == 0)
        {
            expiryDate = default;
            licenseType = default;
            return vnhvdv.yspvfk(0) != 0;
        }
        licenseType = matches[vnhvdv.yspvfk(0)].Item2;
        var dateText = string.Join(vnhvdu.yspvfh(18470), parts.Skip(parts.Length - vnhvdv.yspvfk(6))); 
        // The date must match the single exact format under invariant culture; on failure
        // expiryDate is left at its default.
        return DateTime.TryParseExact(dateText, new[] {vnhvdu.yspvfh(18468)}, CultureInfo.InvariantCulture, DateTimeStyles.None,out expiryDate);
    }
    private static string FormatType(vnhvat licenseType)
    {
        // First throws when the value isn't in the table, so Type must be one of the table's
        // values.
        return licenseTypes.First(entry => entry.Item2 == licenseType).Item1;
    }
    private static string FormatDate(DateTime date)
    {
        // Reads the month name at month minus one, so month 1 reads index 0.
        return string.Format(CultureInfo.InvariantCulture, vnhvdu.yspvfh(18489), date.Day, monthNames[date.Month - vnhvdv.yspvfk(1)], date.Year);
    }
    private static string RemoveWhiteSpace(string text)
    {
        return new(text.Where(character => !char.IsWhiteSpace(character)).ToArray());
    }
        /// <summary>
        /// Runs once before any member of the type is used, so both tables are ready for TryParse
        /// and the formatting helpers.
        /// </summary>
        static LicenseKey()
    {
        var months = new string[vnhvdv.yspvfk(25)];
        months[vnhvdv.yspvfk(0)] = vnhvdu.yspvfh(18442);
        months[vnhvdv.yspvfk(1)] = vnhvdu.yspvfh(18438);
        months[vnhvdv.yspvfk(5)] = vnhvdu.yspvfh(18434);
        months[vnhvdv.yspvfk(6)] = vnhvdu.yspvfh(18462);
        months[vnhvdv.yspvfk(7)] = vnhvdu.yspvfh(18458);
        months[vnhvdv.yspvfk(8)] = vnhvdu.yspvfh(18454);
        months[vnhvdv.yspvfk(4)] = vnhvdu.yspvfh(18450);
        months[vnhvdv.yspvfk(17)] = vnhvdu.yspvfh(18542);
        months[vnhvdv.yspvfk(32)] = vnhvdu.yspvfh(18538);
        months[vnhvdv.yspvfk(53)] = vnhvdu.yspvfh(18534);
        months[vnhvdv.yspvfk(49)] = vnhvdu.yspvfh(18530);
        months[vnhvdv.yspvfk(19)] = vnhvdu.yspvfh(18558);
        monthNames = months;
        licenseTypes = new[] {(vnhvdu.yspvfh(18554), (vnhvat)vnhvdv.yspvfk(0)), (vnhvdu.yspvfh(18508), (vnhvat)vnhvdv.yspvfk(1)), (vnhvdu.yspvfh(18497), (vnhvat)vnhvdv.yspvfk(5)) };
        }

    }
}
