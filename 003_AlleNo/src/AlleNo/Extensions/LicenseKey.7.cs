/*
 * Parses a product license key into segments split on one separator character: a product code and
 * two more fields, a middle body that is stored character-reversed, and four trailing fields, the
 * last three of which hold a tier, an edition and an expiry date. The constructor runs
 * ValidatePrefix, slices the normalized key and parses the expiry, throwing LicensingException
 * when any step fails. TryCreate turns those failures into null. The tier and edition predicates
 * feed the QualifiesFor properties. The static helpers split a raw key on their own and return
 * false, zero or null for empty or short keys instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal class LicenseKey
{
	/// <summary>
	/// The edition and tier markers are set only in the static constructor. They are matched
	/// against the edition and tier segments, which sit second-to-last and third-to-last.
	/// </summary>
	private static readonly string editionMarkerA;

	private static readonly string editionMarkerB;

	private static readonly string editionMarkerC;

	public static readonly string TierMarkerA;

	public static readonly string TierMarkerB;

	public static readonly string TierMarkerC;

	private readonly string rawKey;

	private readonly jheibq product;

	private readonly string productCode;

	private readonly string secondSegment;

	private readonly string thirdSegment;

	/// <summary>
	/// Holds the middle segments, joined and then reversed character by character, so "ab" and "cd"
	/// become "dc", the separator string reversed, then "ba".
	/// </summary>
	private readonly string reversedBody;

	private readonly string fourthFromLastSegment;

	private readonly string tier;

	private readonly string edition;

	private readonly string expiryText;

	private readonly DateTime expiry;

	public string RawKey => rawKey;

	public jheibq Product => product;

	public string ProductCode => productCode;

	public string SecondSegment => secondSegment;

	public string ThirdSegment => thirdSegment;

	public string ReversedBody => reversedBody;

	public string FourthFromLastSegment => fourthFromLastSegment;

	public string Tier => tier;

	public string Edition => edition;

	public string ExpiryText => expiryText;

	public DateTime Expiry => expiry;

	public bool IsTierC => Tier.StartsWith(TierMarkerC, StringComparison.InvariantCultureIgnoreCase);

	public bool IsTierA => Tier.StartsWith(TierMarkerA, StringComparison.InvariantCultureIgnoreCase);

	public bool IsTierB => Tier.StartsWith(TierMarkerB, StringComparison.InvariantCultureIgnoreCase);

	public bool IsEditionA => jheial.yppgtp(Edition, editionMarkerA, StringComparison.InvariantCultureIgnoreCase);

	public bool IsEditionB => jheial.yppgtp(Edition, editionMarkerB, StringComparison.InvariantCultureIgnoreCase);

	public bool IsEditionC => jheial.yppgtp(Edition, editionMarkerC, StringComparison.InvariantCultureIgnoreCase);

	/// <summary>
	/// Returns 0 for any key that is not tier A. For a tier A key whose edition does not match the
	/// ParseCount pattern, it returns -1.
	/// </summary>
	public int EditionCount => IsTierA ? ParseCount(Edition) : 0;

	/// <summary>
	/// True for tier C or tier A, and otherwise true only when the edition matches marker A.
	/// </summary>
	public bool QualifiesForA
	{
		get
		{
			if (!IsTierC)
			{
				if (!IsTierA)
				{
					return IsEditionA;
				}
				return true;
			}
			return true;
		}
	}

	/// <summary>
	/// True for tier C or tier A. Otherwise it needs an edition that matches marker B but not
	/// marker A.
	/// </summary>
	public bool QualifiesForB
	{
		get
		{
			if (!IsTierC)
			{
				if (!IsTierA)
				{
					if (!IsEditionA)
					{
						return IsEditionB;
					}
					return false;
				}
				return true;
			}
			return true;
		}
	}

	/// <summary>
	/// An edition matching marker A is enough. Otherwise only a tier A key qualifies, and tier C is
	/// checked first so that it blocks this.
	/// </summary>
	public bool QualifiesForC
	{
		get
		{
			if (!IsEditionA)
			{
				if (!IsTierC)
				{
					return IsTierA;
				}
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// True only when the tier is neither C nor A, the edition does not match marker A, and it does
	/// match marker B.
	/// </summary>
	public bool QualifiesForD
	{
		get
		{
			if (!IsTierC)
			{
				if (!IsTierA)
				{
					if (!IsEditionA)
					{
						return IsEditionB;
					}
					return false;
				}
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// An empty or null key is logged and rejected with LicensingException before any field is
	/// assigned.
	/// </summary>
	public LicenseKey(string key, jheibq product)
	{
		if (string.IsNullOrEmpty(key))
		{
			string text = jheidm.nbvwju(5558);
			Logger.Log(text, (ConsoleColor)jheidn.nbvwjx(4));
			throw new LicensingException(text);
		}
		// ValidatePrefix reads only its arguments, so it can run before the fields are set. It
		// returns the normalized key, and all the slicing below works on that string rather than
		// on the raw one.
		string text2 = ValidatePrefix(key, product);
		rawKey = key;
		this.product = product;
		string[] array = text2.Split((char)jheidn.nbvwjx(44));
		productCode = array[0];
		secondSegment = array[1];
		thirdSegment = array[2];
		// Skip(3).Take(Length - 7) keeps indices 3 through Length - 5. For a 9-segment key that is
		// indices 3 and 4; index 5 then becomes fourthFromLastSegment.
		reversedBody = new string(string.Join(jheidm.nbvwju(5614), ((IEnumerable<string>)array).Skip(3).Take(array.Length - 7)).Reverse().ToArray());
		fourthFromLastSegment = array[array.Length - 4];
		tier = array[array.Length - 3];
		edition = array[array.Length - 2];
		expiryText = array[array.Length - 1];
		// ParseExpiry throws LicensingException on a bad date, so construction fails and no
		// partial object is returned.
		expiry = ParseExpiry(ExpiryText);
	}

	/// <summary>
	/// Any exception from construction is logged with its message and swallowed, so callers get
	/// null and must check for it.
	/// </summary>
	public static LicenseKey TryCreate(string key, jheibq product)
	{
		try
		{
			return new LicenseKey(key, product);
		}
		catch (Exception ex)
		{
			Logger.Log(jheidm.nbvwju(5122) + ex.Message + jheidm.nbvwju(5231), (ConsoleColor)jheidn.nbvwjx(4));
		}
		return null;
	}

	/// <summary>
	/// Like the other static helpers, this one applies Normalize and the same minimum segment count
	/// as ValidatePrefix, but it skips the prefix check.
	/// </summary>
	public static bool HasTierA(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return false;
		}
		string text = array[array.Length - 3];
		return text.StartsWith(TierMarkerA, StringComparison.InvariantCultureIgnoreCase);
	}

	public static bool HasEditionA(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return false;
		}
		string text = array[array.Length - 2];
		return jheial.yppgtp(text, editionMarkerA, StringComparison.InvariantCultureIgnoreCase);
	}

	/// <summary>
	/// True only when the edition matches none of the three markers and the tier starts with
	/// neither marker A nor marker C, so a tier B key or a key with some other tier passes.
	/// </summary>
	public static bool IsStandardKey(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return false;
		}
		string text = array[array.Length - 3];
		string text2 = array[array.Length - 2];
		if (!jheial.yppgtp(text2, editionMarkerA, StringComparison.InvariantCultureIgnoreCase) && !jheial.yppgtp(text2, editionMarkerB, StringComparison.InvariantCultureIgnoreCase) && !jheial.yppgtp(text2, editionMarkerC, StringComparison.InvariantCultureIgnoreCase) && !text.StartsWith(TierMarkerA, StringComparison.InvariantCultureIgnoreCase))
		{
			return !text.StartsWith(TierMarkerC, StringComparison.InvariantCultureIgnoreCase);
		}
		return false;
	}

	public static bool IsTierCWithoutEditionC(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return false;
		}
		string text = array[array.Length - 3];
		string text2 = array[array.Length - 2];
		if (text.StartsWith(TierMarkerC, StringComparison.InvariantCultureIgnoreCase))
		{
			return !jheial.yppgtp(text2, editionMarkerC, StringComparison.InvariantCultureIgnoreCase);
		}
		return false;
	}

	/// <summary>
	/// Tier C is tested before tier A, and tier A before tier B. A tier that starts with more than
	/// one marker takes the first branch that matches. It returns null for an empty or short key,
	/// or for a tier that matches none of the markers.
	/// </summary>
	public static string Describe(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return null;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return null;
		}
		string text = array[array.Length - 3];
		string text2 = array[array.Length - 2];
		if (text.StartsWith(TierMarkerC, StringComparison.InvariantCultureIgnoreCase))
		{
			if (!jheial.yppgtp(text2, editionMarkerC, StringComparison.InvariantCultureIgnoreCase))
			{
				return jheidm.nbvwju(5232);
			}
			return jheidm.nbvwju(5262);
		}
		if (text.StartsWith(TierMarkerA, StringComparison.InvariantCultureIgnoreCase))
		{
			return jheidm.nbvwju(5254);
		}
		if (text.StartsWith(TierMarkerB, StringComparison.InvariantCultureIgnoreCase))
		{
			if (jheial.yppgtp(text2, editionMarkerA, StringComparison.InvariantCultureIgnoreCase))
			{
				return jheidm.nbvwju(5275);
			}
			if (jheial.yppgtp(text2, editionMarkerB, StringComparison.InvariantCultureIgnoreCase))
			{
				return jheidm.nbvwju(5294);
			}
			return jheidm.nbvwju(5281);
		}
		return null;
	}

	public static bool HasEditionC(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return false;
		}
		string text = array[array.Length - 2];
		return jheial.yppgtp(text, editionMarkerC, StringComparison.InvariantCultureIgnoreCase);
	}

	public static int GetEditionCount(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return 0;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return 0;
		}
		string text = array[array.Length - 2];
		return ParseCount(text);
	}

	/// <summary>
	/// Short or empty keys give null. A malformed date in the last segment still throws
	/// LicensingException from ParseExpiry.
	/// </summary>
	public static DateTime? GetExpiry(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return null;
		}
		key = Normalize(key);
		string[] array = key.Split((char)jheidn.nbvwjx(44));
		if (array.Length < jheidn.nbvwjx(12))
		{
			return null;
		}
		string text = array[array.Length - 1];
		return new DateTime?(ParseExpiry(text));
	}

	/// <summary>
	/// Returns the first regex group as an integer, or -1 when the pattern does not match. An
	/// exception from int.Parse on that group is not caught here.
	/// </summary>
	private static int ParseCount(string key)
	{
		string pattern = jheidm.nbvwju(4894);
		Match match = Regex.Match(key, pattern, (RegexOptions)jheidn.nbvwjx(1052));
		if (!match.Success)
		{
			return -1;
		}
		return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
	}

	private string ValidatePrefix(string key, jheibq product)
	{
		string text2 = key;
		key = Normalize(key);
		// With a product, the expected prefix comes from product.uxucfs, uppercased, trimmed and
		// with one substring replaced. Without a product, the key's own first segment is used, so
		// the test compares the key against itself.
		string text3 = ((product != null) ? product.uxucfs.ToUpperInvariant().Trim().Replace(jheidm.nbvwju(4882), jheidm.nbvwju(4926)) : key.Split((char)jheidn.nbvwjx(44)).First().ToUpperInvariant()
			.Trim());
		// A key passes if it starts with the expected prefix or with the one fixed alternative
		// prefix, ignoring case.
		if (!key.StartsWith(text3, StringComparison.InvariantCultureIgnoreCase) && !key.StartsWith(jheidm.nbvwju(4922), StringComparison.InvariantCultureIgnoreCase))
		{
			string text = jheidm.nbvwju(4940);
			Logger.Log(text, (ConsoleColor)jheidn.nbvwjx(4));
			throw new LicensingException(text);
		}
		// The minimum segment count is checked here and repeated in every static helper. It keeps
		// the indexes from the end of the array, down to Length - 4, in range.
		if (key.Split((char)jheidn.nbvwjx(44)).Length < jheidn.nbvwjx(12))
		{
			Logger.Log(jheidm.nbvwju(4964), (ConsoleColor)jheidn.nbvwjx(4));
			// The thrown message includes the key as it was passed in, before Normalize changed
			// it, while the logged line is a separate fixed text.
			throw new LicensingException(jheidm.nbvwju(5020) + product?.uxucfs + jheidm.nbvwju(5013) + text2 + jheidm.nbvwju(5081));
		}
		return key;
	}

	/// <summary>
	/// It first removes every match of a regex pattern, then applies jheial.yppgtm to swap one
	/// string for another. Prefix checks, splitting and segment counts all see this result.
	/// </summary>
	private static string Normalize(string key)
	{
		string text = Regex.Replace(key, jheidm.nbvwju(4768), "");
		text = jheial.yppgtm(text, jheidm.nbvwju(4860), jheidm.nbvwju(4862));
		return text;
	}

	/// <summary>
	/// It splits on a second separator character and keeps the last three pieces in their original
	/// order. An expiry field made of five pieces keeps pieces three, four and five.
	/// </summary>
	private static string ExtractDatePart(string key)
	{
		return string.Join(jheidm.nbvwju(4856), ((IEnumerable<string>)key.Split((char)jheidn.nbvwjx(45))).Reverse().Take(3)
			.Reverse()
			.ToArray());
	}

	/// <summary>
	/// Any failure, whether from extraction or from ParseExact with the fixed format and invariant
	/// culture, is logged and rethrown as LicensingException with the offending text.
	/// </summary>
	private static DateTime ParseExpiry(string key)
	{
		try
		{
			string text = ExtractDatePart(key);
			DateTime result = DateTime.ParseExact(text, jheidm.nbvwju(4858), CultureInfo.InvariantCulture);
			return result;
		}
		catch (Exception ex)
		{
			string text2 = jheidm.nbvwju(4409) + ex.Message + jheidm.nbvwju(4431) + key + jheidm.nbvwju(4448);
			Logger.Log(text2, (ConsoleColor)jheidn.nbvwjx(4));
			throw new LicensingException(text2);
		}
	}

	/// <summary>
	/// This runs before any static member is used, so the markers are set before any predicate or
	/// static helper reads them.
	/// </summary>
	static LicenseKey()
	{
		editionMarkerA = jheidm.nbvwju(4585);
		editionMarkerB = jheidm.nbvwju(4137);
		editionMarkerC = jheidm.nbvwju(4116);
		TierMarkerA = jheidm.nbvwju(4142);
		TierMarkerB = jheidm.nbvwju(4159);
		TierMarkerC = jheidm.nbvwju(4140);
	}
}
