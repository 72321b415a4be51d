/*
 * Parses a license key into named fields and answers questions about its type, edition and expiry.
 * The constructor rejects an empty key, then ValidateKey normalizes it, checks its prefix and
 * field count, and returns it. The normalized key is split on a separator character into the
 * leading fields, a reversed and re-joined middle payload, and trailing fields counted from the
 * end. Instance flags compare the stored type and edition against marker strings set once in the
 * static constructor. Static helpers repeat the normalize-and-split step on a raw key, and return
 * false, 0 or null when it is empty or too short.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using IronSoftware;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
  /// <summary>
  /// Immutable once built: every field is assigned in the constructor, and the getters only return
  /// it.
  /// </summary>
  internal class LicenseKeyInfo
  {
    /// <summary>
    /// Edition markers are compared against the edition field through tmsjwv.kbnopl rather than
    /// StartsWith, so the match rule is whatever that helper applies.
    /// </summary>
    private static readonly string editionMarkerA;
    private static readonly string editionMarkerB;
    private static readonly string editionMarkerC;
    private static readonly string editionMarkerD;
    /// <summary>
    /// Type markers are public so other code can test type fields, and here they are matched only
    /// as prefixes of the type field.
    /// </summary>
    public static readonly string TypeMarkerA;
    public static readonly string TypeMarkerB;
    public static readonly string TypeMarkerC;
    /// <summary>
    /// Holds the key exactly as passed in, while every other field comes from the normalized copy
    /// returned by ValidateKey.
    /// </summary>
    private readonly string key;
    private readonly tmsjyd product;
    private readonly string productCode;
    private readonly string secondField;
    private readonly string thirdField;
    /// <summary>
    /// Middle fields joined and then reversed character by character, so it is not a plain
    /// substring of the key.
    /// </summary>
    private readonly string payload;
    private readonly string extraField;
    private readonly string licenseType;
    private readonly string edition;
    private readonly string expirySegment;
    private readonly DateTime expiry;
    public string LicenseKey
    {
      get
      {
        return key;
      }
    }
    public tmsjyd Product
    {
      get
      {
        return product;
      }
    }
    public string ProductCode
    {
      get
      {
        return productCode;
      }
    }
    public string SecondField
    {
      get
      {
        return secondField;
      }
    }
    public string ThirdField
    {
      get
      {
        return thirdField;
      }
    }
    public string Payload
    {
      get
      {
        return payload;
      }
    }
    public string ExtraField
    {
      get
      {
        return extraField;
      }
    }
    public string LicenseType
    {
      get
      {
        return licenseType;
      }
    }
    public string Edition
    {
      get
      {
        return edition;
      }
    }
    public string ExpirySegment
    {
      get
      {
        return expirySegment;
      }
    }
    public DateTime Expiry
    {
      get
      {
        return expiry;
      }
    }
    public bool IsTypeC
    {
      get
      {
        return LicenseType.StartsWith(TypeMarkerC, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsTypeA
    {
      get
      {
        return LicenseType.StartsWith(TypeMarkerA, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsTypeB
    {
      get
      {
        return LicenseType.StartsWith(TypeMarkerB, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsEditionA
    {
      get
      {
        return tmsjwv.kbnopl(Edition, editionMarkerA, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsEditionAOrB
    {
      get
      {
        return tmsjwv.kbnopl(Edition, editionMarkerA, (StringComparison)tmskac.vsvfki(6)) || tmsjwv.kbnopl(Edition, editionMarkerB, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsEditionC
    {
      get
      {
        return tmsjwv.kbnopl(Edition, editionMarkerC, (StringComparison)tmskac.vsvfki(6));
      }
    }
    public bool IsEditionD
    {
      get
      {
        return tmsjwv.kbnopl(Edition, editionMarkerD, (StringComparison)tmskac.vsvfki(6));
      }
    }
    /// <summary>
    /// Type A keys report 0 without parsing, and other keys report -1 when the edition text does
    /// not match the count pattern.
    /// </summary>
    public int EditionCount
    {
      get
      {
        if (!IsTypeA)
        {
          return ParseEditionCount(Edition);
        }
        return 0;
      }
    }
    /// <summary>
    /// True only when the edition is neither A nor B and the type is not C.
    /// </summary>
    public bool MeetsRuleA
    {
      get
      {
        if (!IsEditionAOrB)
        {
          return !IsTypeC;
        }
        return false;
      }
    }
    /// <summary>
    /// Like MeetsRuleA, but edition C is excluded as well.
    /// </summary>
    public bool MeetsRuleB
    {
      get
      {
        if (!IsEditionAOrB && !IsEditionC)
        {
          return !IsTypeC;
        }
        return false;
      }
    }
    /// <summary>
    /// Any edition A or B key passes whatever its type; otherwise the type must be neither C nor A.
    /// </summary>
    public bool MeetsRuleC
    {
      get
      {
        if (!IsEditionAOrB)
        {
          if (!IsTypeC)
          {
            return !IsTypeA;
          }
          return false;
        }
        return true;
      }
    }
    /// <summary>
    /// Unlike the other rules, edition B alone does not fail this test: only edition A, edition C
    /// or type C rule it out.
    /// </summary>
    public bool MeetsRuleD
    {
      get
      {
        if (!IsTypeC && !IsEditionA)
        {
          return !IsEditionC;
        }
        return false;
      }
    }
    public LicenseKeyInfo(string licenseKey, tmsjyd productInfo)
    {
      // Checked before ValidateKey because NormalizeKey hands the key to Regex.Replace, which
      // throws ArgumentNullException on null rather than a LicensingException.
      if (licenseKey == null || licenseKey == "")
      {
        string message = tmskab.vsvfkf(3260);
        Logger.Log(message, (ConsoleColor)tmskac.vsvfki(4));
        throw new LicensingException(message);
      }
      string validated = ValidateKey(licenseKey, productInfo);
      key = licenseKey;
      product = productInfo;
      // Splits the normalized key from ValidateKey, which already ensured at least the minimum
      // field count, so the fixed indexes below stay in range.
      string[] b = validated.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      productCode = b[tmskac.vsvfki(0)];
      secondField = b[tmskac.vsvfki(1)];
      thirdField = b[tmskac.vsvfki(5)];
      // Skips the leading fields, keeps all but the trailing ones, joins them with a separator and
      // reverses the whole string; for middle fields "ab" and "cd" joined by s, the result is
      // "dc", then s reversed, then "ba".
      payload = new string(Enumerable.Reverse(string.Join(tmskab.vsvfkf(3204), Enumerable.Skip(b, tmskac.vsvfki(6)).Take(b.Length - tmskac.vsvfki(12)))).ToArray());
      // Counting from the end keeps these fields in place however many middle fields the payload
      // has.
      extraField = b[b.Length - tmskac.vsvfki(7)];
      licenseType = b[b.Length - tmskac.vsvfki(6)];
      edition = b[b.Length - tmskac.vsvfki(5)];
      expirySegment = b[b.Length - tmskac.vsvfki(1)];
      // Runs last, and a bad date throws LicensingException out of the constructor, so no instance
      // is returned.
      expiry = ParseExpiry(ExpirySegment);
    }
    /// <summary>
    /// Any exception, not just LicensingException, is logged and turned into null, so callers must
    /// check the result.
    /// </summary>
    public static LicenseKeyInfo TryCreate(string licenseKey, tmsjyd productInfo)
    {
      try
      {
        return new LicenseKeyInfo(licenseKey, productInfo);
      }
      catch (Exception e)
      {
        Logger.Log(tmskab.vsvfkf(3210) + e.Message + tmskab.vsvfkf(3400), (ConsoleColor)tmskac.vsvfki(4));
      }
      return null;
    }
    public static bool IsTypeAKey(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return false;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      // The length test comes first and short-circuits, so the index counted from the end is never
      // negative.
      return array.Length >= tmskac.vsvfki(48) && array[array.Length - tmskac.vsvfki(6)].StartsWith(TypeMarkerA, (StringComparison)tmskac.vsvfki(6));
    }
    public static bool IsEditionAOrBKey(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return false;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length < tmskac.vsvfki(48))
      {
        return false;
      }
      string text = array[array.Length - tmskac.vsvfki(5)];
      return tmsjwv.kbnopl(text, editionMarkerA, (StringComparison)tmskac.vsvfki(6)) || tmsjwv.kbnopl(text, editionMarkerB, (StringComparison)tmskac.vsvfki(6));
    }
    /// <summary>
    /// Unlike MeetsRuleA, editions A, C and D are excluded here while edition B is allowed; type C
    /// also fails.
    /// </summary>
    public static bool MatchesKeyRuleA(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return false;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length < tmskac.vsvfki(48))
      {
        return false;
      }
      string value = array[array.Length - tmskac.vsvfki(6)];
      string text = array[array.Length - tmskac.vsvfki(5)];
      if (!tmsjwv.kbnopl(text, editionMarkerA, (StringComparison)tmskac.vsvfki(6)) && !tmsjwv.kbnopl(text, editionMarkerC, (StringComparison)tmskac.vsvfki(6)) && !tmsjwv.kbnopl(text, editionMarkerD, (StringComparison)tmskac.vsvfki(6)))
      {
        return !value.StartsWith(TypeMarkerC, (StringComparison)tmskac.vsvfki(6));
      }
      return false;
    }
    /// <summary>
    /// True only for type C keys whose edition is not D.
    /// </summary>
    public static bool MatchesKeyRuleB(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return false;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length < tmskac.vsvfki(48))
      {
        return false;
      }
      string value = array[array.Length - tmskac.vsvfki(6)];
      string text = array[array.Length - tmskac.vsvfki(5)];
      if (value.StartsWith(TypeMarkerC, (StringComparison)tmskac.vsvfki(6)))
      {
        return !tmsjwv.kbnopl(text, editionMarkerD, (StringComparison)tmskac.vsvfki(6));
      }
      return false;
    }
    /// <summary>
    /// Type C is checked first, so a key whose type field starts with more than one marker gets the
    /// type C description; unknown types and short keys give null.
    /// </summary>
    public static string GetKeyDescription(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return null;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length >= tmskac.vsvfki(48))
      {
        string value = array[array.Length - tmskac.vsvfki(6)];
        string text = array[array.Length - tmskac.vsvfki(5)];
        if (value.StartsWith(TypeMarkerC, (StringComparison)tmskac.vsvfki(6)))
        {
          if (!tmsjwv.kbnopl(text, editionMarkerD, (StringComparison)tmskac.vsvfki(6)))
          {
            return tmskab.vsvfkf(3406);
          }
          return tmskab.vsvfkf(3376);
        }
        if (value.StartsWith(TypeMarkerA, (StringComparison)tmskac.vsvfki(6)))
        {
          return tmskab.vsvfkf(3384);
        }
        if (value.StartsWith(TypeMarkerB, (StringComparison)tmskac.vsvfki(6)))
        {
          if (tmsjwv.kbnopl(text, editionMarkerA, (StringComparison)tmskac.vsvfki(6)))
          {
            return tmskab.vsvfkf(3365);
          }
          if (tmsjwv.kbnopl(text, editionMarkerC, (StringComparison)tmskac.vsvfki(6)))
          {
            return tmskab.vsvfkf(3344);
          }
          return tmskab.vsvfkf(3353);
        }
      }
      return null;
    }
    public static bool IsEditionDKey(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return false;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      return array.Length >= tmskac.vsvfki(48) && tmsjwv.kbnopl(array[array.Length - tmskac.vsvfki(5)], editionMarkerD, (StringComparison)tmskac.vsvfki(6));
    }
    /// <summary>
    /// Unlike EditionCount, this does not return 0 for type A keys; it parses the edition field
    /// whenever the key has enough fields.
    /// </summary>
    public static int GetKeyEditionCount(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return 0;
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length >= tmskac.vsvfki(48))
      {
        return ParseEditionCount(array[array.Length - tmskac.vsvfki(5)]);
      }
      return 0;
    }
    /// <summary>
    /// Empty or short keys give null, but a malformed date still throws LicensingException from
    /// ParseExpiry, since nothing catches it here.
    /// </summary>
    public static DateTime? GetKeyExpiry(string licenseKey)
    {
      if (licenseKey == null || licenseKey == "")
      {
        return default(DateTime?);
      }
      licenseKey = NormalizeKey(licenseKey);
      string[] array = licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      });
      if (array.Length >= tmskac.vsvfki(48))
      {
        return new DateTime?(ParseExpiry(array[array.Length - tmskac.vsvfki(1)]));
      }
      return default(DateTime?);
    }
    /// <summary>
    /// Returns the first capture group of a fixed pattern as an integer; int.Parse throws if that
    /// capture is not a valid Int32, for example when it has too many digits.
    /// </summary>
    private static int ParseEditionCount(string text)
    {
      Match match = Regex.Match(text, tmskab.vsvfkf(3571), (RegexOptions)tmskac.vsvfki(1059));
      if (!match.Success)
      {
        return -1;
      }
      return int.Parse(match.Groups[tmskac.vsvfki(1)].Value, (IFormatProvider)CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Returns the normalized key, which the constructor splits; the key as passed in is kept only
    /// for the error message.
    /// </summary>
    private string ValidateKey(string licenseKey, tmsjyd productInfo)
    {
      string originalKey = licenseKey;
      licenseKey = NormalizeKey(licenseKey);
      // With no product info, the expected prefix is the key's own first field, trimmed and
      // upper-cased; otherwise it comes from productInfo.tphpfv with one substring replaced.
      string expectedPrefix = (productInfo == null) ? licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      }).First().ToUpperInvariant().Trim() : productInfo.tphpfv.ToUpperInvariant().Trim().Replace(tmskab.vsvfkf(3583), tmskab.vsvfkf(3581));
      // A key passes if it starts with the expected prefix or with a second fixed string,
      // whichever product is given.
      if (!licenseKey.StartsWith(expectedPrefix, (StringComparison)tmskac.vsvfki(6)) && !licenseKey.StartsWith(tmskab.vsvfkf(3555), (StringComparison)tmskac.vsvfki(6)))
      {
        string message = tmskab.vsvfkf(3561);
        Logger.Log(message, (ConsoleColor)tmskac.vsvfki(4));
        throw new LicensingException(message);
      }
      // Uses the same minimum field count as the static helpers, so any key accepted here can be
      // indexed the same way there.
      if (licenseKey.Split(new char[1]
      {
        (char)tmskac.vsvfki(64)
      }).Count() < tmskac.vsvfki(48))
      {
        Logger.Log(tmskab.vsvfkf(3505), (ConsoleColor)tmskac.vsvfki(4));
        throw new LicensingException(string.Concat(new string[5]
        {
          tmskab.vsvfkf(3481),
          (productInfo != null) ? productInfo.tphpfv : null,
          tmskab.vsvfkf(3456),
          originalKey,
          tmskab.vsvfkf(2649)
        }));
      }
      return licenseKey;
    }
    /// <summary>
    /// Every parser calls this before splitting, so keys that differ only in the characters removed
    /// here split the same way.
    /// </summary>
    private static string NormalizeKey(string licenseKey)
    {
      string text = Regex.Replace(licenseKey, tmskab.vsvfkf(2869), "");
      // After removing every match of the pattern, the text passes through tmsjwv.kbnopi with two
      // fixed strings.
      return tmsjwv.kbnopi(text, tmskab.vsvfkf(2873), tmskab.vsvfkf(2879));
    }
    /// <summary>
    /// Splits on a second separator and keeps the last pieces in their original order: reversing,
    /// taking and reversing again turns p1..p5, keeping three, into p3, p4, p5, joined by a fixed
    /// string.
    /// </summary>
    private static string ExtractDatePart(string segment)
    {
      string[] array = segment.Split(new char[1]
      {
        (char)tmskac.vsvfki(65)
      });
      return string.Join(tmskab.vsvfkf(2877), Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(array), tmskac.vsvfki(6))).ToArray());
    }
    /// <summary>
    /// Parses the tail of the segment with one exact format and invariant culture; any failure is
    /// logged and rethrown as LicensingException naming the segment, without the original exception
    /// attached.
    /// </summary>
    private static DateTime ParseExpiry(string segment)
    {
      DateTime result;
      try
      {
        string datePart = ExtractDatePart(segment);
        result = DateTime.ParseExact(datePart, tmskab.vsvfkf(2851), (IFormatProvider)CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        string text = tmskab.vsvfkf(2863) + ex.Message + tmskab.vsvfkf(2841) + segment + tmskab.vsvfkf(3046);
        Logger.Log(text, (ConsoleColor)tmskac.vsvfki(4));
        throw new LicensingException(text);
      }
      return result;
    }
    /// <summary>
    /// Assigns every marker once, before any member runs, so the flags and static helpers never
    /// compare against an unset marker.
    /// </summary>
    static LicenseKeyInfo()
    {
      editionMarkerA = tmskab.vsvfkf(3045);
      editionMarkerB = tmskab.vsvfkf(3024);
      TypeMarkerB = tmskab.vsvfkf(3028);
      editionMarkerD = tmskab.vsvfkf(3034);
      TypeMarkerC = tmskab.vsvfkf(3010);
      TypeMarkerA = tmskab.vsvfkf(3008);
      editionMarkerC = tmskab.vsvfkf(3015);
    }
  }
}
