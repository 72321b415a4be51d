/*
 * Parses a product license key string into named segments and answers questions about its type,
 * edition and expiry. The constructor runs the key through ValidateKey, which normalizes it and
 * checks its product prefix and a minimum segment count. It then splits the key on one separator
 * character, reads fixed positions counted from both ends, and has ParseExpiry turn the last
 * segment into a DateTime. The instance flags combine the LicenseType prefix tests with the
 * Edition comparisons, all against the seven strings set once by the static constructor. The
 * static helpers repeat the same normalize, split and length check on a bare string but return a
 * negative answer, null or a number instead of throwing.
 */
using AlleNo.Util.Licensing.Flapjack;
using IronSoftware.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal class LicenseKey
{
    /// <summary>
    /// The four edition strings and three type prefixes are assigned only in the static
    /// constructor, so every comparison below sees the same values.
    /// </summary>
    private static readonly string editionA;

    private static readonly string editionB;

    private static readonly string editionC;

    private static readonly string editionD;

    public static readonly string TypePrefixA;

    public static readonly string TypePrefixB;

    public static readonly string TypePrefixC;

    /// <summary>
    /// rawKey keeps the key exactly as passed, before NormalizeKey; every other segment field comes
    /// from the normalized form.
    /// </summary>
    private readonly string rawKey;

    private readonly ffeunr product;

    private readonly string productCode;

    private readonly string secondPart;

    private readonly string thirdPart;

    private readonly string body;

    private readonly string fourthFromEnd;

    private readonly string licenseType;

    private readonly string edition;

    private readonly string expiryText;

    private readonly DateTime expiry;

    public string RawKey => rawKey;

    public ffeunr Product => product;

    public string ProductCode => productCode;

    public string SecondPart => secondPart;

    public string ThirdPart => thirdPart;

    public string Body => body;

    public string FourthFromEnd => fourthFromEnd;

    public string LicenseType => licenseType;

    public string Edition => edition;

    public string ExpiryText => expiryText;

    public DateTime Expiry => expiry;

    /// <summary>
    /// The three type tests look only at how LicenseType begins, using the comparison mode from
    /// ffeupq.oktnyn(6), so a type segment with extra trailing text still matches its prefix.
    /// </summary>
    public bool IsTypeC => LicenseType.StartsWith(TypePrefixC, (StringComparison)ffeupq.oktnyn(6));

    public bool IsTypeA => LicenseType.StartsWith(TypePrefixA, (StringComparison)ffeupq.oktnyn(6));

    public bool IsTypeB => LicenseType.StartsWith(TypePrefixB, (StringComparison)ffeupq.oktnyn(6));

    public bool IsEditionA => ffeumj.odmoln(Edition, editionA, (StringComparison)ffeupq.oktnyn(6));

    /// <summary>
    /// Edition is compared with editionA first; only when that fails is the editionB comparison
    /// returned, otherwise the result comes from ffeupq.oktnyn(1).
    /// </summary>
    public bool IsEditionAOrB
    {
        get
        {
            if (!ffeumj.odmoln(Edition, editionA, (StringComparison)ffeupq.oktnyn(6)))
            {
                return ffeumj.odmoln(Edition, editionB, (StringComparison)ffeupq.oktnyn(6));
            }
            return ffeupq.oktnyn(1) != 0;
        }
    }

    public bool IsEditionC => ffeumj.odmoln(Edition, editionC, (StringComparison)ffeupq.oktnyn(6));

    public bool IsEditionD => ffeumj.odmoln(Edition, editionD, (StringComparison)ffeupq.oktnyn(6));

    /// <summary>
    /// Only type A keys have their edition parsed here; every other type gets ffeupq.oktnyn(0)
    /// without reading Edition, unlike the static GetEditionNumber, which parses any key's edition
    /// segment.
    /// </summary>
    public int EditionNumber => IsTypeA ? ParseEditionNumber(Edition) : ffeupq.oktnyn(0);

    /// <summary>
    /// FlagA through FlagD depend only on the type and edition tests above; FlagA reads
    /// IsEditionAOrB first and, when it is false, compares IsTypeC converted to 1 or 0 against
    /// ffeupq.oktnyn(0).
    /// </summary>
    public bool FlagA
    {
        get
        {
            if (!IsEditionAOrB)
            {
                return (IsTypeC ? 1 : 0) == ffeupq.oktnyn(0);
            }
            return ffeupq.oktnyn(0) != 0;
        }
    }

    /// <summary>
    /// FlagB adds IsEditionC as a second early exit before the same IsTypeC comparison FlagA uses.
    /// </summary>
    public bool FlagB
    {
        get
        {
            if (!IsEditionAOrB)
            {
                if (!IsEditionC)
                {
                    return (IsTypeC ? 1 : 0) == ffeupq.oktnyn(0);
                }
                return ffeupq.oktnyn(0) != 0;
            }
            return ffeupq.oktnyn(0) != 0;
        }
    }

    /// <summary>
    /// FlagC's final comparison uses IsTypeA rather than IsTypeC, and is reached only when the
    /// edition is neither A nor B and the type is not C.
    /// </summary>
    public bool FlagC
    {
        get
        {
            if (IsEditionAOrB)
            {
                return ffeupq.oktnyn(1) != 0;
            }
            if (!IsTypeC)
            {
                return (IsTypeA ? 1 : 0) == ffeupq.oktnyn(0);
            }
            return ffeupq.oktnyn(0) != 0;
        }
    }

    /// <summary>
    /// FlagD exits early when the type is C or the edition is A, and otherwise depends on
    /// IsEditionC alone.
    /// </summary>
    public bool FlagD
    {
        get
        {
            if (!IsTypeC && !IsEditionA)
            {
                return (IsEditionC ? 1 : 0) == ffeupq.oktnyn(0);
            }
            return ffeupq.oktnyn(0) != 0;
        }
    }

    public LicenseKey(string key, ffeunr product)
    {
        // A null or empty key is logged and rejected here, before ValidateKey would try to
        // normalize it.
        if (string.IsNullOrEmpty(key))
        {
            string text = ffeupp.oktnyk(3909);
            IronSoftware.Logger.Log(text, (ConsoleColor)ffeupq.oktnyn(4));
            throw new LicensingException(text);
        }
        string text2 = ValidateKey(key, product);
        // ValidateKey returns the normalized key, so the split works on cleaned text, and its
        // minimum segment count keeps the end-relative indexes below within bounds.
        string[] array = text2.Split((char)ffeupq.oktnyn(15));
        rawKey = key;
        this.product = product;
        productCode = array[ffeupq.oktnyn(0)];
        secondPart = array[ffeupq.oktnyn(1)];
        thirdPart = array[ffeupq.oktnyn(5)];
        // The middle run of segments is joined with the separator from oktnyk(3949) and the whole
        // string is then reversed character by character; segments AB and CD joined with a
        // one-character separator s give DCsBA.
        body = new string(string.Join(ffeupp.oktnyk(3949), array.Skip(ffeupq.oktnyn(6)).Take(array.Length - ffeupq.oktnyn(17))).ToList().AsEnumerable()
            .Reverse()
            .ToArray());
        // These segments are counted from the end of the array, so they stay in place however many
        // middle segments a key has.
        fourthFromEnd = array[array.Length - ffeupq.oktnyn(7)];
        licenseType = array[array.Length - ffeupq.oktnyn(6)];
        edition = array[array.Length - ffeupq.oktnyn(5)];
        expiryText = array[array.Length - ffeupq.oktnyn(1)];
        // ParseExpiry throws a LicensingException on a malformed date, so construction fails
        // instead of storing a default expiry.
        expiry = ParseExpiry(ExpiryText);
    }

    /// <summary>
    /// Any exception from the constructor, including a LicensingException it has already logged, is
    /// logged again here with its message and turned into a null result.
    /// </summary>
    public static LicenseKey TryCreate(string key, ffeunr product)
    {
        try
        {
            return new LicenseKey(key, product);
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log(ffeupp.oktnyk(3611) + ex.Message + ffeupp.oktnyk(3673), (ConsoleColor)ffeupq.oktnyn(4));
        }
        return null;
    }

    /// <summary>
    /// Like the other static checks, a null, empty or too-short key gives the negative answer
    /// instead of an exception, and no product prefix is checked.
    /// </summary>
    public static bool IsTypeAKey(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        string value = array[array.Length - ffeupq.oktnyn(6)];
        return value.StartsWith(TypePrefixA, (StringComparison)ffeupq.oktnyn(6));
    }

    public static bool IsEditionAOrBKey(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        string text = array[array.Length - ffeupq.oktnyn(5)];
        if (!ffeumj.odmoln(text, editionA, (StringComparison)ffeupq.oktnyn(6)))
        {
            return ffeumj.odmoln(text, editionB, (StringComparison)ffeupq.oktnyn(6));
        }
        return ffeupq.oktnyn(1) != 0;
    }

    /// <summary>
    /// The type comparison is reached only when the edition segment matches none of editionA,
    /// editionC and editionD; otherwise the answer comes from ffeupq.oktnyn(0).
    /// </summary>
    public static bool IsOtherEditionKey(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        string value = array[array.Length - ffeupq.oktnyn(6)];
        string text3 = array[array.Length - ffeupq.oktnyn(5)];
        if (!ffeumj.odmoln(text3, editionA, (StringComparison)ffeupq.oktnyn(6)) && !ffeumj.odmoln(text3, editionC, (StringComparison)ffeupq.oktnyn(6)) && !ffeumj.odmoln(text3, editionD, (StringComparison)ffeupq.oktnyn(6)))
        {
            return (value.StartsWith(TypePrefixC, (StringComparison)ffeupq.oktnyn(6)) ? 1 : 0) == ffeupq.oktnyn(0);
        }
        return ffeupq.oktnyn(0) != 0;
    }

    /// <summary>
    /// The edition segment matters only for keys whose type starts with TypePrefixC.
    /// </summary>
    public static bool IsTypeCKeyWithoutEditionD(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        string value = array[array.Length - ffeupq.oktnyn(6)];
        string text3 = array[array.Length - ffeupq.oktnyn(5)];
        if (value.StartsWith(TypePrefixC, (StringComparison)ffeupq.oktnyn(6)))
        {
            return (ffeumj.odmoln(text3, editionD, (StringComparison)ffeupq.oktnyn(6)) ? 1 : 0) == ffeupq.oktnyn(0);
        }
        return ffeupq.oktnyn(0) != 0;
    }

    /// <summary>
    /// Type C is tested before A and B, so this order decides the description if one prefix begins
    /// another; a type matching none of them returns null.
    /// </summary>
    public static string GetLicenseDescription(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return null;
        }
        string value = array[array.Length - ffeupq.oktnyn(6)];
        string text3 = array[array.Length - ffeupq.oktnyn(5)];
        if (value.StartsWith(TypePrefixC, (StringComparison)ffeupq.oktnyn(6)))
        {
            if (!ffeumj.odmoln(text3, editionD, (StringComparison)ffeupq.oktnyn(6)))
            {
                return ffeupp.oktnyk(3505);
            }
            return ffeupp.oktnyk(3515);
        }
        if (value.StartsWith(TypePrefixA, (StringComparison)ffeupq.oktnyn(6)))
        {
            return ffeupp.oktnyk(3491);
        }
        if (value.StartsWith(TypePrefixB, (StringComparison)ffeupq.oktnyn(6)))
        {
            // Among type B keys, edition A and edition C each get their own text and any other
            // edition falls through to a shared one.
            if (ffeumj.odmoln(text3, editionA, (StringComparison)ffeupq.oktnyn(6)))
            {
                return ffeupp.oktnyk(3502);
            }
            if (ffeumj.odmoln(text3, editionC, (StringComparison)ffeupq.oktnyn(6)))
            {
                return ffeupp.oktnyk(3547);
            }
            return ffeupp.oktnyk(3522);
        }
        return null;
    }

    public static bool IsEditionDKey(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0) != 0;
        }
        string text3 = array[array.Length - ffeupq.oktnyn(5)];
        return ffeumj.odmoln(text3, editionD, (StringComparison)ffeupq.oktnyn(6));
    }

    public static int GetEditionNumber(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return ffeupq.oktnyn(0);
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return ffeupq.oktnyn(0);
        }
        string editionText = array[array.Length - ffeupq.oktnyn(5)];
        return ParseEditionNumber(editionText);
    }

    public static DateTime? GetExpiry(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return null;
        }
        key = NormalizeKey(key);
        string[] array = key.Split((char)ffeupq.oktnyn(15));
        if (array.Length < ffeupq.oktnyn(52))
        {
            return null;
        }
        string expiryPart = array[array.Length - ffeupq.oktnyn(1)];
        return ParseExpiry(expiryPart);
    }

    /// <summary>
    /// The first capture group of the pattern is parsed with the invariant culture; -1 marks
    /// edition text the pattern does not match.
    /// </summary>
    private static int ParseEditionNumber(string text)
    {
        string pattern = ffeupp.oktnyk(3128);
        Match match = Regex.Match(text, pattern, (RegexOptions)ffeupq.oktnyn(1059));
        if (match.Success)
        {
            return int.Parse(match.Groups[ffeupq.oktnyn(1)].Value, CultureInfo.InvariantCulture);
        }
        return -1;
    }

    /// <summary>
    /// The caller's key is kept in text2 so the too-short error can quote it as given.
    /// </summary>
    private string ValidateKey(string key, ffeunr product)
    {
        string text2 = key;
        key = NormalizeKey(key);
        // With a product, the expected prefix is its odjdbr text upper-cased, trimmed and with one
        // substring replaced; without one it is an upper-cased, trimmed copy of the key's own
        // first segment.
        string value = (product != null) ? product.odjdbr.ToUpperInvariant().Trim()
            .Replace(ffeupp.oktnyk(3137), ffeupp.oktnyk(3186)) : key.Split((char)ffeupq.oktnyn(15)).First().ToUpperInvariant()
            .Trim();
        // A key starting with the alternative prefix from oktnyk(3175) passes even when it does
        // not match the product.
        if (!key.StartsWith(value, (StringComparison)ffeupq.oktnyn(6)) && !key.StartsWith(ffeupp.oktnyk(3175), (StringComparison)ffeupq.oktnyn(6)))
        {
            string text = ffeupp.oktnyk(13199);
            IronSoftware.Logger.Log(text, (ConsoleColor)ffeupq.oktnyn(4));
            throw new LicensingException(text);
        }
        // This is the same minimum count the static helpers check, and the constructor's fixed
        // indexes rely on it.
        if (key.Split((char)ffeupq.oktnyn(15)).Count() < ffeupq.oktnyn(52))
        {
            IronSoftware.Logger.Log(ffeupp.oktnyk(13262), (ConsoleColor)ffeupq.oktnyn(4));
            throw new LicensingException(ffeupp.oktnyk(13076) + ((product != null) ? product.odjdbr : null) + ffeupp.oktnyk(13085) + text2 + ffeupp.oktnyk(13092));
        }
        return key;
    }

    /// <summary>
    /// Removes every match of one pattern, then applies ffeumj.odmolk with two further strings;
    /// every parser in this class runs keys through here before splitting.
    /// </summary>
    private static string NormalizeKey(string key)
    {
        string text = Regex.Replace(key, ffeupp.oktnyk(12847), "");
        text = ffeumj.odmolk(text, ffeupp.oktnyk(12883), ffeupp.oktnyk(12881));
        return text;
    }

    /// <summary>
    /// Reverse, Take and Reverse keep the last pieces in their original order: pieces a, b, c, d
    /// with a count of two become d, c and then c, d, joined back with oktnyk(12870).
    /// </summary>
    private static string ExtractDatePart(string text)
    {
        string[] inArray = text.Split((char)ffeupq.oktnyn(66));
        return string.Join(ffeupp.oktnyk(12870), inArray.Reverse().Take(ffeupq.oktnyn(6))
            .Reverse()
            .ToArray());
    }

    /// <summary>
    /// Any failure, including one from ExtractDatePart, is logged and rethrown as a
    /// LicensingException carrying the parser's message and the original text.
    /// </summary>
    private static DateTime ParseExpiry(string text)
    {
        try
        {
            string datePart = ExtractDatePart(text);
            DateTime result = DateTime.ParseExact(datePart, ffeupp.oktnyk(12910), CultureInfo.InvariantCulture);
            return result;
        }
        catch (Exception ex)
        {
            string message = ffeupp.oktnyk(12698) + ex.Message + ffeupp.oktnyk(12676) + text + ffeupp.oktnyk(12750);
            IronSoftware.Logger.Log(message, (ConsoleColor)ffeupq.oktnyn(4));
            throw new LicensingException(message);
        }
    }

    /// <summary>
    /// Runs once before any member of the class is used, so the static helpers can rely on these
    /// strings being set.
    /// </summary>
    static LicenseKey()
    {
        editionA = ffeupp.oktnyk(12555);
        editionB = ffeupp.oktnyk(12626);
        editionC = ffeupp.oktnyk(12610);
        editionD = ffeupp.oktnyk(12630);
        TypePrefixA = ffeupp.oktnyk(12591);
        TypePrefixB = ffeupp.oktnyk(12638);
        TypePrefixC = ffeupp.oktnyk(12636);
    }
}
