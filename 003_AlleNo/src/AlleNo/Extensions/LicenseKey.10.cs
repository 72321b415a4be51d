/*
 * Parses a delimited license key into named segments and derives type flags, a count and a date
 * from them. The constructor rejects empty input, then Normalize cleans the text and checks its
 * start and segment count. Three segments are read from the front and four from the end, and any
 * segments between them become the reversed payload. The static helpers clean and split a raw
 * string the same way without building an instance, and they return false, 0 or null for empty or
 * short keys instead of throwing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AlleNo.Extensions;
using IronSoftware;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
internal class LicenseKey
{
    /// <summary>
    /// Filled once by the static constructor, which runs before any member reads these fields.
    /// </summary>
    private static readonly string markerValue;
    public static readonly string PrefixA;
    public static readonly string PrefixB;
    public static readonly string PrefixC;

    private readonly string key;
    public string Key => key;
    private readonly IProductInfo product;
    public IProductInfo Product => product;
    private readonly string productCode;
    public string ProductCode => productCode;
    private readonly string secondSegment;
    public string SecondSegment => secondSegment;
    private readonly string thirdSegment;
    public string ThirdSegment => thirdSegment;
    private readonly string payload;
    public string Payload => payload;
    private readonly string qualifier;
    public string Qualifier => qualifier;
    private readonly string licenseType;
    public string LicenseType => licenseType;
    private readonly string quantity;
    public string Quantity => quantity;
    private readonly string dateSegment;
    public string DateSegment => dateSegment;
    private readonly DateTime date;
    public DateTime Date => date;

    /// <summary>
    /// The type flags test only the start of the third-from-last segment, ignoring case, while
    /// HasMarker compares the whole second-from-last segment.
    /// </summary>
    public bool HasPrefixC => LicenseType.StartsWith(PrefixC, StringComparison.InvariantCultureIgnoreCase);
    public bool HasPrefixA => LicenseType.StartsWith(PrefixA, StringComparison.InvariantCultureIgnoreCase);
    public bool HasPrefixB => LicenseType.StartsWith(PrefixB, StringComparison.InvariantCultureIgnoreCase);
    public bool HasMarker => TextUtil.AreEqual(Quantity, markerValue, StringComparison.InvariantCultureIgnoreCase);
    /// <summary>
    /// Nonzero only for prefix-A keys, where the quantity goes through ParseNumber, so a quantity
    /// that fails the pattern gives -1.
    /// </summary>
    public int Count => HasPrefixA ? ParseNumber(Quantity) : 0;
    /// <summary>
    /// These three properties check the same three flags, so they always agree.
    /// </summary>
    public bool IsRecognized => HasPrefixC || HasPrefixA || HasMarker;
    public bool IsRecognizedType => HasPrefixC || HasPrefixA || HasMarker;
    public bool IsKnownLicense => HasMarker || HasPrefixC || HasPrefixA;

    public LicenseKey(string licenseKey, IProductInfo productInfo)
    {
        if (string.IsNullOrEmpty(licenseKey))
        {
            string message = StringTable.Get(54459);
            IronSoftware.Logger.Log(message, ConsoleColor.Red);
            throw new LicensingException(message);
        }
        // Normalize runs before any field is set, so a rejected key builds no object. The key
        // field keeps the uncleaned input, while the segments come from the cleaned text.
        string normalized = Normalize(licenseKey, productInfo);
        key = licenseKey;
        product = productInfo;
        string[] parts = normalized.Split((char)NumberTable.Get(56));
        productCode = parts[0];
        secondSegment = parts[1];
        thirdSegment = parts[2];
        // Segments after the first three and before the last four are joined again, and the result
        // is reversed character by character. With 9 segments, parts 3 and 4 form the payload;
        // with exactly 7, the payload is empty.
        payload = new string(string.Join(StringTable.Get(54403), parts.Skip(3).Take(parts.Length - 7)).Reverse().ToArray());
        qualifier = parts[parts.Length - 4];
        licenseType = parts[parts.Length - 3];
        quantity = parts[parts.Length - 2];
        dateSegment = parts[parts.Length - 1];
        // A bad date segment throws from ParseDate, so construction fails rather than storing a
        // default date.
        date = ParseDate(DateSegment);
    }

    /// <summary>
    /// Any exception from the constructor is written to the console and becomes a null result, so
    /// callers must check for null.
    /// </summary>
    public static LicenseKey TryCreate(string licenseKey, IProductInfo productInfo)
    {
        try
        {
            return new LicenseKey(licenseKey, productInfo);
        }
        catch (Exception ex)
        {
            Console.WriteLine(StringTable.Get(54401) + ex.Message + StringTable.Get(54471));
        }
        return null;
    }

    /// <summary>
    /// Unlike the constructor, the static helpers skip Normalize's prefix test and require only the
    /// minimum segment count.
    /// </summary>
    public static bool IsPrefixA(string licenseKey)
    {
        if (string.IsNullOrEmpty(licenseKey)) return false;
        licenseKey = Clean(licenseKey);
        string[] parts = licenseKey.Split((char)NumberTable.Get(56));
        if (parts.Length < NumberTable.Get(38)) return false;
        string type = parts[parts.Length - 3];
        return type.StartsWith(PrefixA, StringComparison.InvariantCultureIgnoreCase);
    }

    public static bool HasMarkerValue(string licenseKey)
    {
        if (string.IsNullOrEmpty(licenseKey)) return false;
        licenseKey = Clean(licenseKey);
        string[] parts = licenseKey.Split((char)NumberTable.Get(56));
        if (parts.Length < NumberTable.Get(38)) return false;
        string value = parts[parts.Length - 2];
        return TextUtil.AreEqual(value, markerValue, StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Parses the quantity without checking the type prefix, unlike the Count property, and returns
    /// -1 when the quantity fails the pattern.
    /// </summary>
    public static int GetCount(string licenseKey)
    {
        if (string.IsNullOrEmpty(licenseKey)) return 0;
        licenseKey = Clean(licenseKey);
        string[] parts = licenseKey.Split((char)NumberTable.Get(56));
        if (parts.Length < NumberTable.Get(38)) return 0;
        string value = parts[parts.Length - 2];
        return ParseNumber(value);
    }

    /// <summary>
    /// Returns null only for empty or short keys; an unparseable date segment still throws
    /// LicensingException from ParseDate.
    /// </summary>
    public static DateTime? GetDate(string licenseKey)
    {
        if (string.IsNullOrEmpty(licenseKey)) return null;
        licenseKey = Clean(licenseKey);
        string[] parts = licenseKey.Split((char)NumberTable.Get(56));
        if (parts.Length < NumberTable.Get(38)) return null;
        string value = parts[parts.Length - 1];
        return ParseDate(value);
    }

    private static int ParseNumber(string value)
    {
        string pattern = StringTable.Get(55089);
        Match match = Regex.Match(value, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!match.Success) return -1;
        return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
    }

    private string Normalize(string licenseKey, IProductInfo productInfo)
    {
        string original = licenseKey;
        licenseKey = Clean(licenseKey);
        // With no product info, the prefix is the key's own first segment, so the start test
        // passes and only the segment-count check can reject the key.
        string prefix = productInfo != null
            ? productInfo.ProductName.ToUpperInvariant().Trim().Replace(StringTable.Get(55101), StringTable.Get(55075))
            : licenseKey.Split((char)NumberTable.Get(56)).First().ToUpperInvariant().Trim();
        // A second accepted prefix from the string table also lets in keys that don't start with
        // the product name.
        if (!licenseKey.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase) && !licenseKey.StartsWith(StringTable.Get(55073), StringComparison.InvariantCultureIgnoreCase))
        {
            string message = StringTable.Get(55087);
            IronSoftware.Logger.Log(message, ConsoleColor.Red);
            throw new LicensingException(message);
        }
        if (licenseKey.Split((char)NumberTable.Get(56)).Count() < NumberTable.Get(38))
        {
            IronSoftware.Logger.Log(StringTable.Get(55159), ConsoleColor.Red);
            throw new LicensingException(StringTable.Get(55135) + (productInfo != null ? productInfo.ProductName : null) + StringTable.Get(55104) + original + StringTable.Get(55215));
        }
        return licenseKey;
    }

    private static string Clean(string licenseKey)
    {
        // Pattern matches are removed first, then one string-table value is replaced by another
        // throughout.
        string cleaned = Regex.Replace(licenseKey, StringTable.Get(54889), "");
        cleaned = TextUtil.ReplaceAll(cleaned, StringTable.Get(54893), StringTable.Get(54867));
        return cleaned;
    }

    private static string ExtractDatePart(string value)
    {
        // Keeps the last three pieces of the date segment in their original order and drops any
        // before them; pieces a, b, c, d give b, c, d joined.
        return string.Join(StringTable.Get(54865), value.Split((char)NumberTable.Get(57)).Reverse().Take(3).Reverse().ToArray());
    }

    private static DateTime ParseDate(string value)
    {
        DateTime result;
        try
        {
            string datePart = ExtractDatePart(value);
            result = DateTime.ParseExact(datePart, StringTable.Get(54871), CultureInfo.InvariantCulture);
        }
        catch (Exception ex)
        {
            // Any failure, including one in ExtractDatePart, is rethrown as LicensingException
            // with the inner message and the offending segment.
            string message = StringTable.Get(54851) + ex.Message + StringTable.Get(54861) + value + StringTable.Get(54932);
            IronSoftware.Logger.Log(message, ConsoleColor.Red);
            throw new LicensingException(message);
        }
        return result;
    }

    static LicenseKey()
    {
        markerValue = StringTable.Get(54937);
        PrefixA = StringTable.Get(54918);
        PrefixB = StringTable.Get(54923);
        PrefixC = StringTable.Get(54921);
    }
}
}
