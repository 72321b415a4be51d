/*
 * Parses a dot-separated license key into named segments and an expiry date, and derives flags
 * from its kind and terms segments. The constructor runs Validate, which normalizes the key and
 * requires a matching prefix and at least nine segments, then reads three segments from the front
 * and four from the back, with the middle forming the payload. The static helpers repeat the
 * normalize, split and count check on a raw string without building an instance. TryCreate wraps
 * the constructor and turns any failure into a logged null.
 */
#nullable enable
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

internal class LicenseKey
{
	private static readonly string TermsMarker = gpqfnl.wbdrww(773);

	public static readonly string FirstKindPrefix = gpqfnl.wbdrww(244);

	public static readonly string SecondKindPrefix = gpqfnl.wbdrww(240);

	public static readonly string ThirdKindPrefix = gpqfnl.wbdrww(242);

	private readonly string rawKey;

	private readonly gpqflm product;

	private readonly string productCode;

	private readonly string secondSegment;

	private readonly string thirdSegment;

	private readonly string payload;

	private readonly string qualifier;

	private readonly string kind;

	private readonly string terms;

	private readonly string expirySegment;

	private readonly DateTime expiry;

	public string RawKey => rawKey;

	public gpqflm Product => product;

	public string ProductCode => productCode;

	public string SecondSegment => secondSegment;

	public string ThirdSegment => thirdSegment;

	public string Payload => payload;

	public string Qualifier => qualifier;

	public string Kind => kind;

	public string Terms => terms;

	public string ExpirySegment => expirySegment;

	public DateTime Expiry => expiry;

	public bool IsThirdKind => Kind.StartsWith(ThirdKindPrefix, StringComparison.InvariantCulture);

	public bool IsFirstKind => Kind.StartsWith(FirstKindPrefix, StringComparison.InvariantCulture);

	public bool IsSecondKind => Kind.StartsWith(SecondKindPrefix, StringComparison.InvariantCulture);

	public int TermsNumber
	{
		get
		{
			// Only first-kind keys parse their terms. Other kinds give 0, while a first-kind key
			// whose terms fail the pattern gives -1 from ParseNumber.
			int result = (IsFirstKind ? ParseNumber(Terms) : 0);
			return result;
		}
	}

	public bool FirstOption
	{
		get
		{
			// Third-kind and first-kind keys always return true. Other kinds return true only when
			// the terms segment lacks TermsMarker.
			if (!IsThirdKind && !IsFirstKind)
			{
				return Terms.Contains(TermsMarker) == false;
			}
			return true;
		}
	}

	public bool SecondOption
	{
		get
		{
			if (!IsThirdKind && !IsFirstKind)
			{
				return Terms.Contains(TermsMarker) == false;
			}
			return true;
		}
	}

	public bool ThirdOption
	{
		get
		{
			// A marker in the terms forces true. Without it, the result is true only for keys that
			// are neither third nor first kind.
			if (!Terms.Contains(TermsMarker))
			{
				return !IsThirdKind && IsFirstKind == false;
			}
			return true;
		}
	}

	public LicenseKey(string? key, gpqflm product)
	{
		string[] array;
		// A null or empty key is logged and rejected before any parsing.
		if (key == null || key == "")
		{
			string message = gpqfnl.wbdrww(2780);
			Logger.Log(message, ConsoleColor.DarkYellow);
			throw new LicensingException(message);
		}
		string text = Validate(key, product);
		// Validate returns the normalized key, so segments come from that form, while rawKey keeps
		// the caller's string.
		array = text.Split('.');
		rawKey = key;
		productCode = array[0];
		expirySegment = array[array.Length - 1];
		terms = array[array.Length - 2];
		thirdSegment = array[2];
		secondSegment = array[1];
		// Kind, qualifier, terms and expiry are indexed from the end, so a longer middle never
		// shifts them. With nine segments: 0–2 are front segments, 3–4 payload, 5 qualifier, 6
		// kind, 7 terms and 8 expiry.
		kind = array[array.Length - 3];
		qualifier = array[array.Length - 4];
		// Takes segments 3 through Length-5, joins them, then reverses the whole joined string
		// character by character.
		payload = new string(Enumerable.Reverse(string.Join(gpqfnl.wbdrww(2724), Enumerable.Skip(array, 3).Take(array.Length - 7))).ToArray());
		expiry = ParseExpiry(ExpirySegment);
		this.product = product;
	}

	public static LicenseKey? TryCreate(string key, gpqflm product)
	{
		try
		{
			return new LicenseKey(key, product);
		}
		catch (Exception ex)
		{
			Logger.Log(gpqfnl.wbdrww(2654) + ex.Message + gpqfnl.wbdrww(2560), ConsoleColor.DarkYellow);
		}
		return null;
	}

	public static bool HasFirstKindPrefix(string? key)
	{
		string[] array;
		if (key == null || key == "")
		{
			return false;
		}
		key = Normalize(key);
		array = key.Split('.');
		// Short keys return false here instead of throwing, unlike the constructor.
		if (array.Length < 9)
		{
			return false;
		}
		string text = array[array.Length - 3];
		return text.StartsWith(FirstKindPrefix, StringComparison.InvariantCulture);
	}

	public static int GetTermsNumber(string? key)
	{
		string[] array;
		if (key == null || key == "")
		{
			return 0;
		}
		key = Normalize(key);
		array = key.Split('.');
		if (array.Length < 9)
		{
			return 0;
		}
		string text = array[array.Length - 2];
		return ParseNumber(text);
	}

	public static DateTime? GetExpiry(string key)
	{
		string[] array;
		if (key == null || key == "")
		{
			DateTime? result = null;
			return result;
		}
		key = Normalize(key);
		array = key.Split('.');
		// Only empty or short keys give null. An unparseable final segment still throws
		// LicensingException from ParseExpiry.
		if (array.Length < 9)
		{
			return null;
		}
		string text = array[array.Length - 1];
		return ParseExpiry(text);
	}

	public string Describe()
	{
		string[] obj = new string[10];
		obj[0] = gpqfnl.wbdrww(2564);
		obj[1] = ProductCode;
		obj[2] = gpqfnl.wbdrww(3005);
		obj[3] = SecondSegment;
		obj[4] = gpqfnl.wbdrww(2967);
		obj[5] = Terms;
		obj[6] = gpqfnl.wbdrww(2892);
		obj[7] = Expiry.ToString(gpqfnl.wbdrww(1359), CultureInfo.InvariantCulture);
		obj[8] = gpqfnl.wbdrww(1339);
		// The flag is 1 only for a key that is not first kind and whose expiry is earlier than
		// Product.louhdv.
		obj[9] = string.Format(gpqfnl.wbdrww(1343), (!IsFirstKind && Expiry < Product.louhdv) ? 1 : 0);
		return string.Concat(obj);
	}

	private static int ParseNumber(string key)
	{
		string pattern = gpqfnl.wbdrww(716);
		Match match = Regex.Match(key, pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
		if (!match.Success)
		{
			return -1;
		}
		return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
	}

	private string Validate(string key, gpqflm? product)
	{
		string text = key;
		key = Normalize(key);
		string text3 = ((product == null) ? key.Split('.').First().ToUpperInvariant()
			.Trim() : product.louhdw.ToUpperInvariant().Trim()
			.Replace(gpqfnl.wbdrww(681), gpqfnl.wbdrww(683)));
		// A key passes if it starts with the product-derived prefix or with a second fixed prefix.
		if (!key.StartsWith(text3, StringComparison.InvariantCulture) && !key.StartsWith(gpqfnl.wbdrww(685), StringComparison.InvariantCulture))
		{
			string message = gpqfnl.wbdrww(663);
			Logger.Log(message, ConsoleColor.DarkYellow);
			throw new LicensingException(message);
		}
		// Nine segments is the minimum that the constructor's fixed front and back indexes need.
		if (key.Split('.').Count() < 9)
		{
			Logger.Log(gpqfnl.wbdrww(639), ConsoleColor.DarkYellow);
			throw new LicensingException(gpqfnl.wbdrww(583) + ((product != null) ? product.louhdw : null) + gpqfnl.wbdrww(590) + text + gpqfnl.wbdrww(535));
		}
		return key;
	}

	private static string Normalize(string key)
	{
		string text = Regex.Replace(key, gpqfnl.wbdrww(853), "");
		return gpqflg.itjiph(text, gpqfnl.wbdrww(857), gpqfnl.wbdrww(859));
	}

	private static string ExtractDatePart(string key)
	{
		// Keeps the last three '/'-separated parts in their original order. For example, "a/b/c/d"
		// keeps b, c and d, then joins them with a separator.
		return string.Join(gpqfnl.wbdrww(861), Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(key.Split('/')), 3)).ToArray());
	}

	private static DateTime ParseExpiry(string key)
	{
		string date;
		try
		{
			date = ExtractDatePart(key);
			// Parsing is exact and culture-invariant, so any deviation from the format throws and
			// is handled by the catch below.
			return DateTime.ParseExact(date, gpqfnl.wbdrww(863), CultureInfo.InvariantCulture);
		}
		catch (Exception ex)
		{
			// The message includes the offending segment. The exception is logged and rethrown as
			// LicensingException so callers see a single exception type.
			string message = gpqfnl.wbdrww(843) + ex.Message + gpqfnl.wbdrww(825) + key + gpqfnl.wbdrww(770);
			Logger.Log(message, ConsoleColor.DarkYellow);
			throw new LicensingException(message);
		}
	}
}
