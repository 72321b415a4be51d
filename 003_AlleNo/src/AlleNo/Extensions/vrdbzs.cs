/*
 * Splits a key into segments and keeps selected ones, chosen by position from the start or the
 * end, along with a date parsed from the final one. The constructor normalizes the key, checks its
 * prefix and minimum segment count, then slices it; every failure logs and throws
 * LicensingException. Flag properties test the kept segments against four static markers. Static
 * helpers read the same segments straight from a raw string, without the prefix check, and return
 * false, zero or null instead of throwing.
 */
namespace AlleNo.Extensions
{
	using IronSoftware;
	using IronSoftware.Exceptions;
	using System;
	using System.Linq;
	using System.Text.RegularExpressions;

	internal class vrdbzs
	{
		/// <summary>
		/// The four static markers are filled once by the static constructor. markerText is matched
		/// through vrdbzu.lajxyb against wgmkij, and the other three are StartsWith prefixes tested
		/// against wgmkii.
		/// </summary>
		private static readonly string markerText;
		public static readonly string vfqcnq;
		public static readonly string vfqcnr;
		public static readonly string vfqcns;
		private readonly string licenseKey;

		private readonly vrdcao product;

		private readonly string firstPart;

		private readonly string secondPart;

		private readonly string thirdPart;

		private readonly string middleText;

		private readonly string fourthFromEnd;

		private readonly string thirdFromEnd;

		private readonly string secondFromEnd;

		private readonly string lastPart;

		private readonly System.DateTime keyDate;
		public string wgmkib
		{
			get
			{
				return licenseKey;
			}
		}
		public vrdcao wgmkic
		{
			get
			{
				return product;
			}
		}
		public string wgmkid
		{
			get
			{
				return firstPart;
			}
		}
		public string wgmkie
		{
			get
			{
				return secondPart;
			}
		}
		public string wgmkif
		{
			get
			{
				return thirdPart;
			}
		}
		public string wgmkig
		{
			get
			{
				return middleText;
			}
		}
		public string wgmkih
		{
			get
			{
				return fourthFromEnd;
			}
		}
		public string wgmkii
		{
			get
			{
				return thirdFromEnd;
			}
		}
		public string wgmkij
		{
			get
			{
				return secondFromEnd;
			}
		}
		public string wgmkik
		{
			get
			{
				return lastPart;
			}
		}
		public System.DateTime wgmkil
		{
			get
			{
				return keyDate;
			}
		}
		public bool wgmkim
		{
			get
			{
				return wgmkii.StartsWith(vfqcns, (System.StringComparison)vrdcck.jwfyce(6));
			}
		}
		public bool wgmkin
		{
			get
			{
				return wgmkii.StartsWith(vfqcnq, (System.StringComparison)vrdcck.jwfyce(6));
			}
		}
		public bool wgmkio
		{
			get
			{
				return wgmkii.StartsWith(vfqcnr, (System.StringComparison)vrdcck.jwfyce(6));
			}
		}
		public bool wgmkip
		{
			get
			{
				return vrdbzu.lajxyb(wgmkij, markerText, (System.StringComparison)vrdcck.jwfyce(6));
			}
		}
		/// <summary>
		/// Yields a parsed number only when wgmkin holds. Otherwise it yields the fixed jwfyce(0)
		/// value, so a missing number and a non-matching flag can look the same.
		/// </summary>
		public int wgmkiq
		{
			get
			{
				int a;
				if (wgmkin)
				{
					a = 0;
				}
				else
				{
					a = 1;
				}
				if (a == 0)
				{
					return ParseNumber(wgmkij);
				}
				return vrdcck.jwfyce(0);
			}
		}
		/// <summary>
		/// wgmkir and wgmkis share this logic. If wgmkim or wgmkin holds, the result is the fixed
		/// jwfyce(1) flag. Otherwise it comes from comparing wgmkip against jwfyce(0).
		/// </summary>
		public bool wgmkir
		{
			get
			{
				if ((!wgmkim ? 0 : 1) == 0)
				{
					if ((!wgmkin ? 0 : 1) == 0)
					{
						return (wgmkip ? 1 : 0) == vrdcck.jwfyce(0);
					}
				}
				return vrdcck.jwfyce(1) != 0;
			}
		}
		public bool wgmkis
		{
			get
			{
				if ((!wgmkim ? 0 : 1) == 0)
				{
					if ((!wgmkin ? 0 : 1) == 0)
					{
						return (wgmkip ? 1 : 0) == vrdcck.jwfyce(0);
					}
				}
				return vrdcck.jwfyce(1) != 0;
			}
		}
		/// <summary>
		/// The same idea with the order changed: wgmkip is checked first, then wgmkim, and only
		/// when both fail does wgmkin decide.
		/// </summary>
		public bool wgmkit
		{
			get
			{
				if ((!wgmkip ? 0 : 1) == 0)
				{
					if ((!wgmkim ? 0 : 1) == 0)
					{
						return (wgmkin ? 1 : 0) == vrdcck.jwfyce(0);
					}
					return vrdcck.jwfyce(0) != 0;
				}
				return vrdcck.jwfyce(1) != 0;
			}
		}
		static vrdbzs()
		{
			markerText = vrdccj.jwfycb(23062);
			vfqcnq = vrdccj.jwfycb(23069);
			vfqcns = vrdccj.jwfycb(23264);
			vfqcnr = vrdccj.jwfycb(23270);
		}

		/// <summary>
		/// The null or empty check runs before ValidateKey, so NormalizeKey never receives null.
		/// </summary>
		public vrdbzs(string key, vrdcao product)
		{
			if (string.IsNullOrEmpty(key))
			{
				string message = vrdccj.jwfycb(24289);
				Logger.Log(message, (System.ConsoleColor)vrdcck.jwfyce(4));
				throw new LicensingException(message);
			}
			string validatedKey = ValidateKey(key, product);
			// Stores the raw key as given, while every segment below comes from the normalized
			// copy.
			licenseKey = key;
			this.product = product;
			string[] parts = validatedKey.Split(new char[] { (char)vrdcck.jwfyce(55) });
			firstPart = parts[vrdcck.jwfyce(0)];
			secondPart = parts[vrdcck.jwfyce(1)];
			thirdPart = parts[vrdcck.jwfyce(5)];
			// Skips some leading segments, takes Length minus a fixed count of the rest, joins
			// them, then reverses the whole string character by character, not segment by segment.
			middleText = new string(Enumerable.ToArray(Enumerable.Reverse(string.Join(vrdccj.jwfycb(24265), Enumerable.Take(Enumerable.Skip(parts, vrdcck.jwfyce(6)), parts.Length - vrdcck.jwfyce(43))))));
			fourthFromEnd = parts[parts.Length - vrdcck.jwfyce(7)];
			thirdFromEnd = parts[parts.Length - vrdcck.jwfyce(6)];
			secondFromEnd = parts[parts.Length - vrdcck.jwfyce(5)];
			lastPart = parts[parts.Length - vrdcck.jwfyce(1)];
			// This must run after lastPart is set. If the date fails to parse, the constructor
			// throws.
			keyDate = ParseDate(wgmkik);
		}

		/// <summary>
		/// Swallows any construction failure after logging its message, so callers must check for
		/// null.
		/// </summary>
		public static vrdbzs jieiyt(string key, vrdcao product)
		{
			try
			{
				return new vrdbzs(key, product);
			}
			catch (System.Exception ex)
			{
				Logger.Log(vrdccj.jwfycb(24215) + ex.Message + vrdccj.jwfycb(23844), (System.ConsoleColor)vrdcck.jwfyce(4));
			}
			return null;
		}
		/// <summary>
		/// Uses the same segment position as wgmkii and the same marker as wgmkin, so on a
		/// well-formed key it matches the instance flag.
		/// </summary>
		public static bool jieiyu(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return vrdcck.jwfyce(0) != 0;
			}
			key = NormalizeKey(key);
			string[] parts = key.Split(new char[] { (char)vrdcck.jwfyce(55) });
			if (parts.Length >= vrdcck.jwfyce(37))
			{
				string part = parts[parts.Length - vrdcck.jwfyce(6)];
				return part.StartsWith(vfqcnq, (System.StringComparison)vrdcck.jwfyce(6));
			}
			return vrdcck.jwfyce(0) != 0;
		}
		public static bool jieiyv(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return vrdcck.jwfyce(0) != 0;
			}
			key = NormalizeKey(key);
			string[] parts = key.Split(new char[] { (char)vrdcck.jwfyce(55) });
			if (parts.Length >= vrdcck.jwfyce(37))
			{
				string part = parts[parts.Length - vrdcck.jwfyce(5)];
				return vrdbzu.lajxyb(part, markerText, (System.StringComparison)vrdcck.jwfyce(6));
			}
			return vrdcck.jwfyce(0) != 0;
		}
		/// <summary>
		/// Reads the same segment as wgmkij. A short key gives jwfyce(0), while text that fails the
		/// pattern gives -1 from ParseNumber.
		/// </summary>
		public static int jieiyw(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return vrdcck.jwfyce(0);
			}
			key = NormalizeKey(key);
			string[] parts = key.Split(new char[] { (char)vrdcck.jwfyce(55) });
			if (parts.Length >= vrdcck.jwfyce(37))
			{
				string part = parts[parts.Length - vrdcck.jwfyce(5)];
				return ParseNumber(part);
			}
			return vrdcck.jwfyce(0);
		}
		/// <summary>
		/// Only a short or empty key gives null. A malformed date still throws LicensingException
		/// from ParseDate, which is not caught here.
		/// </summary>
		public static System.Nullable<System.DateTime> jieiyx(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return null;
			}
			key = NormalizeKey(key);
			string[] parts = key.Split(new char[] { (char)vrdcck.jwfyce(55) });
			if (parts.Length >= vrdcck.jwfyce(37))
			{
				string part = parts[parts.Length - vrdcck.jwfyce(1)];
				return new System.Nullable<System.DateTime>(ParseDate(part));
			}
			return null;
		}

		/// <summary>
		/// Returns -1 when the pattern does not match. When it does, capture group jwfyce(1) is
		/// parsed with the invariant culture, and int.Parse throws if that text is not a valid int.
		/// </summary>
		private static int ParseNumber(string text)
		{
			string pattern = vrdccj.jwfycb(24032);
			Match match = Regex.Match(text, pattern, (RegexOptions)vrdcck.jwfyce(1062));
			if (!match.Success)
			{
				return -1;
			}
			return int.Parse(match.Groups[vrdcck.jwfyce(1)].Value, (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
		}
		private string ValidateKey(string key, vrdcao product)
		{
			string originalKey = key;
			key = NormalizeKey(key);
			string prefix;
			if (product != null)
			{
				// With a product, the expected prefix is its upper-cased, trimmed name with one
				// substring replaced.
				prefix = product.upobew.ToUpperInvariant().Trim().Replace(vrdccj.jwfycb(24044), vrdccj.jwfycb(24050));
			}
			else
			{
				// Without a product, the prefix is the key's own first segment, upper-cased.
				prefix = Enumerable.First(key.Split(new char[] { (char)vrdcck.jwfyce(55) })).ToUpperInvariant().Trim();
			}
			// A key passes if it starts with the expected prefix or with a second, fixed accepted
			// prefix; anything else is rejected.
			if (!key.StartsWith(prefix, (System.StringComparison)vrdcck.jwfyce(6)) && !key.StartsWith(vrdccj.jwfycb(24048), (System.StringComparison)vrdcck.jwfyce(6)))
			{
				string message = vrdccj.jwfycb(24062);
				Logger.Log(message, (System.ConsoleColor)vrdcck.jwfyce(4));
				throw new LicensingException(message);
			}
			if (Enumerable.Count(key.Split(new char[] { (char)vrdcck.jwfyce(55) })) >= vrdcck.jwfyce(37))
			{
				return key;
			}
			// The error built below joins the product name, or null when there is no product, with
			// the original key before normalization.
			Logger.Log(vrdccj.jwfycb(23974), (System.ConsoleColor)vrdcck.jwfyce(4));
			string[] obj = new string[]
			{
				vrdccj.jwfycb(23950),
				product != null ? product.upobew : null,
				vrdccj.jwfycb(23953),
				originalKey,
				vrdccj.jwfycb(23678)
			};
			throw new LicensingException(string.Concat(obj));
		}

		/// <summary>
		/// Removes every match of one regex, then applies one vrdbzu.lajxxy substitution. The
		/// instance constructor and the static helpers both run this first.
		/// </summary>
		private static string NormalizeKey(string key)
		{
			string text = Regex.Replace(key, vrdccj.jwfycb(23473), "");
			text = vrdbzu.lajxxy(text, vrdccj.jwfycb(23477), vrdccj.jwfycb(23483));
			return text;
		}
		/// <summary>
		/// The double Reverse keeps only the trailing pieces of the split, in their original order,
		/// before they are joined with the separator.
		/// </summary>
		private static string ExtractDateText(string text)
		{
			string separator = vrdccj.jwfycb(23437);
			char[] splitChars = new char[] { (char)vrdcck.jwfyce(56) };
			return string.Join(separator, Enumerable.ToArray(Enumerable.Reverse(Enumerable.Take(Enumerable.Reverse(text.Split(splitChars)), vrdcck.jwfyce(6)))));
		}
		private static System.DateTime ParseDate(string text)
		{
			System.DateTime date;
			try
			{
				string dateText = ExtractDateText(text);
				date = System.DateTime.ParseExact(dateText, vrdccj.jwfycb(23146), (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (System.Exception ex)
			{
				// Wraps any parse failure, format or split alike, into a LicensingException whose
				// message includes the offending segment text.
				string message = string.Concat(new string[]
				{
					vrdccj.jwfycb(23106),
					ex.Message,
					vrdccj.jwfycb(23120),
					text,
					vrdccj.jwfycb(23100)
				});
				Logger.Log(message, (System.ConsoleColor)vrdcck.jwfyce(4));
				throw new LicensingException(message);
			}
			return date;
		}
	}
}
