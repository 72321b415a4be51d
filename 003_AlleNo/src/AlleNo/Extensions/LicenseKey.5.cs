/*
 * Parses '@'-separated license keys into their parts and answers product, edition and expiry
 * questions about them. The constructor normalizes the key, checks it against the expected product
 * prefix and a minimum of 48 segments, reads fixed positions counted from both ends, and parses
 * the last segment as an expiry date, throwing LicensingException on any failure. TryCreate turns
 * those failures into a logged null. The instance flags derive from the stored product and edition
 * codes, while the static Key* helpers re-split a raw key themselves and return false, 0 or null
 * instead of throwing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
	internal class LicenseKey
	{
		/// <summary>
		/// Edition markers are matched anywhere inside the edition segment, ignoring case, whereas
		/// product prefixes are matched only at the start of the product segment.
		/// </summary>
		private static readonly string EditionMarkerA = "EDA";

		private static readonly string EditionMarkerB = "EDB";

		private static readonly string EditionMarkerC = "EDC";

		private static readonly string EditionMarkerD = "EDD";

		public static readonly string ProductPrefixA = "PRA";

		public static readonly string ProductPrefixB = "PRB";

		public static readonly string ProductPrefixC = "PRC";

		private readonly string rawKey;

		private readonly imbfpe product;

		private readonly string firstSegment;

		private readonly string secondSegment;

		private readonly string sixthSegment;

		private readonly string innerPayload;

		private readonly string extraSegment;

		private readonly string productCode;

		private readonly string editionCode;

		private readonly string expirySegment;

		private readonly DateTime expiryDate;

		public string RawKey => rawKey;

		public imbfpe Product => product;

		public string FirstSegment => firstSegment;

		public string SecondSegment => secondSegment;

		public string SixthSegment => sixthSegment;

		public string InnerPayload => innerPayload;

		public string ExtraSegment => extraSegment;

		public string ProductCode => productCode;

		public string EditionCode => editionCode;

		public string ExpirySegment => expirySegment;

		public DateTime ExpiryDate => expiryDate;

		public bool HasProductPrefixC => ProductCode.StartsWith(ProductPrefixC, StringComparison.OrdinalIgnoreCase);

		public bool HasProductPrefixA => ProductCode.StartsWith(ProductPrefixA, StringComparison.OrdinalIgnoreCase);

		public bool HasProductPrefixB => ProductCode.StartsWith(ProductPrefixB, StringComparison.OrdinalIgnoreCase);

		public bool HasEditionA => EditionCode.Contains(EditionMarkerA, StringComparison.OrdinalIgnoreCase);

		public bool HasEditionAOrB
		{
			get
			{
				if (!EditionCode.Contains(EditionMarkerA, StringComparison.OrdinalIgnoreCase))
				{
					return EditionCode.Contains(EditionMarkerB, StringComparison.OrdinalIgnoreCase);
				}
				return true;
			}
		}

		public bool HasEditionC => EditionCode.Contains(EditionMarkerC, StringComparison.OrdinalIgnoreCase);

		public bool HasEditionD => EditionCode.Contains(EditionMarkerD, StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// Keys whose product code starts with prefix A always report 0 without parsing; others
		/// report the parsed digit, or -1 when the edition code holds no digit.
		/// </summary>
		public int EditionNumber
		{
			get
			{
				if (!HasProductPrefixA)
				{
					return ParseEditionNumber(EditionCode);
				}
				return 0;
			}
		}

		/// <summary>
		/// True only when the edition code has neither marker A nor B and the product code does not
		/// start with prefix C.
		/// </summary>
		public bool RestrictionA
		{
			get
			{
				if (!HasEditionAOrB)
				{
					return HasProductPrefixC == false;
				}
				return false;
			}
		}

		/// <summary>
		/// Same as RestrictionA, but also false when edition marker C is present.
		/// </summary>
		public bool RestrictionB
		{
			get
			{
				if (!HasEditionAOrB)
				{
					if (!HasEditionC)
					{
						return HasProductPrefixC == false;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True for any edition with marker A or B; otherwise true only when the product code
		/// starts with neither prefix C nor prefix A.
		/// </summary>
		public bool RestrictionC
		{
			get
			{
				if (!HasEditionAOrB)
				{
					if (!HasProductPrefixC)
					{
						return HasProductPrefixA == false;
					}
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// True only when the product code lacks prefix C and the edition code has neither marker A
		/// nor marker C; markers B and D play no part here.
		/// </summary>
		public bool RestrictionD
		{
			get
			{
				if (!HasProductPrefixC)
				{
					if (!HasEditionA)
					{
						return HasEditionC == false;
					}
				}
				return false;
			}
		}

		public LicenseKey(string key, imbfpe product)
		{
			string[] segments = null;
			// Only null and the empty string are rejected here; a whitespace-only key passes,
			// normalizes to an empty string and is then rejected inside ValidateKey.
			if (key != null && key != "")
			{
				// ValidateKey throws unless the normalized key has at least 48 segments, which
				// keeps every fixed index below in range.
				string normalizedKey = ValidateKey(key, product);
				rawKey = key;
				this.product = product;
				// Splitting uses the normalized key, while RawKey keeps the caller's original
				// text.
				segments = normalizedKey.Split('@');
				firstSegment = segments[0];
				secondSegment = segments[1];
				sixthSegment = segments[5];
				// Skips the first six segments and drops the last six, concatenates the rest and
				// reverses the characters; with 48 segments this takes indexes 6 to 41, 36
				// segments in total.
				innerPayload = new string(string.Join("", segments.Skip(6).Take(segments.Length - 12)).Reverse()
					.ToArray());
				// Tail positions are counted from the end, so they stay fixed however many
				// segments the middle holds: with 48 segments, extra is index 41, product 42,
				// edition 43 and expiry 47.
				extraSegment = segments[^7];
				productCode = segments[^6];
				editionCode = segments[segments.Length - 5];
				expirySegment = segments[^1];
				// Parsed eagerly, so a bad expiry segment makes the constructor throw a
				// LicensingException.
				expiryDate = ParseExpiryDate(ExpirySegment);
				return;
			}
			string text = "FAILED: Your LicenseKey is empty.";

			IronSoftware.Logger.Log(text, ConsoleColor.DarkRed);

			throw new LicensingException(text);
		}

		/// <summary>
		/// Catches every exception from the constructor, logs its message and returns null, so
		/// callers must check for null instead of catching.
		/// </summary>
		public static LicenseKey TryCreate(string key, imbfpe product)
		{
			try
			{
				return new LicenseKey(key, product);
			}
			catch (Exception ex)
			{
				IronSoftware.Logger.Log("Exception creating IronSoftware.Licensing model:" + ex.Message + ". Please contact support", ConsoleColor.DarkRed);
			}
			return null;
		}

		/// <summary>
		/// Unlike the constructor, this and the other static helpers skip the product-prefix check
		/// and return a neutral value for null, empty or short keys instead of throwing.
		/// </summary>
		public static bool KeyHasProductPrefixA(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return false;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				return array[array.Length - 6].StartsWith(ProductPrefixA, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}

		public static bool KeyHasEditionAOrB(string key)
		{
			string[] array = null;

			if (key == null || key == "")
			{
				return false;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 5];
				if (!text.Contains(EditionMarkerA, StringComparison.OrdinalIgnoreCase))
				{
					return text.Contains(EditionMarkerB, StringComparison.OrdinalIgnoreCase);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when the edition code carries none of markers A, C or D and the product code
		/// lacks prefix C; marker B alone still counts as basic.
		/// </summary>
		public static bool KeyIsBasicEdition(string key)
		{
			string[] array = null;

			if (key == null || key == "")
			{
				return false;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 6];
				string text2 = array[array.Length - 5];
				if (!text2.Contains(EditionMarkerA, StringComparison.OrdinalIgnoreCase))
				{
					if (!text2.Contains(EditionMarkerC, StringComparison.OrdinalIgnoreCase))
					{
						if (!text2.Contains(EditionMarkerD, StringComparison.OrdinalIgnoreCase))
						{
							return text.StartsWith(ProductPrefixC, StringComparison.OrdinalIgnoreCase) == false;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		public static bool KeyIsPrefixCWithoutEditionD(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return false;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 6];
				string text2 = array[array.Length - 5];
				if (text.StartsWith(ProductPrefixC, StringComparison.OrdinalIgnoreCase))
				{
					return text2.Contains(EditionMarkerD, StringComparison.OrdinalIgnoreCase) == false;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Checks prefix C first, then A, then B, so a code matching several takes the first
		/// branch; under prefix B, marker A wins over marker C and anything else falls through to
		/// the last name. Keys with none of the prefixes give null.
		/// </summary>
		public static string GetProductName(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return null;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 6];
				string text2 = array[array.Length - 5];
				if (text.StartsWith(ProductPrefixC, StringComparison.OrdinalIgnoreCase))
				{
					if (!text2.Contains(EditionMarkerD, StringComparison.OrdinalIgnoreCase))
					{
						return "IronSoftware.Barcode";
					}
					return "IronSoftware.OCR";
				}
				if (text.StartsWith(ProductPrefixA, StringComparison.OrdinalIgnoreCase))
				{
					return "IronSoftware.PDF";
				}
				if (text.StartsWith(ProductPrefixB, StringComparison.OrdinalIgnoreCase))
				{
					if (text2.Contains(EditionMarkerA, StringComparison.OrdinalIgnoreCase))
					{
						return "IronSoftware.XL";
					}
					if (text2.Contains(EditionMarkerC, StringComparison.OrdinalIgnoreCase))
					{
						return "IronSoftware.Word";
					}
					return "IronSoftware.Slides";
				}
				return null;
			}
			return null;
		}

		public static bool KeyHasEditionD(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return false;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 5];
				return text.Contains(EditionMarkerD, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}

		public static int GetEditionNumber(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return 0;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 5];
				return ParseEditionNumber(text);
			}
			return 0;
		}

		/// <summary>
		/// Returns null for empty or short keys but, unlike the other helpers, still throws
		/// LicensingException when the last segment does not parse as a date.
		/// </summary>
		public static DateTime? GetExpiryDate(string key)
		{
			string[] array = null;
			if (key == null || key == "")
			{
				return null;
			}
			key = NormalizeKey(key);
			array = key.Split('@');
			if (array.Length >= 48)
			{
				string text = array[array.Length - 1];
				return ParseExpiryDate(text);
			}
			return null;
		}

		/// <summary>
		/// Looks for the first single digit anywhere in the edition code; when none is found the
		/// result is -1.
		/// </summary>
		private static int ParseEditionNumber(string key)
		{
			string pattern = "\\d{1}";
			Match match = Regex.Match(key, pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			if (match.Success)
			{
				return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
			}
			return -1;
		}

		private string ValidateKey(string key, imbfpe product)
		{
			string message = null;
			string originalKey = key;
			key = NormalizeKey(key);
			// With no product, the expected prefix is the key's own first segment, so the prefix
			// test below cannot fail; with a product, its ywkick value is upper-cased, trimmed and
			// has underscores turned into hyphens.
			string text = ((product == null) ? key.Split('@')[0].ToUpperInvariant().Trim() : product.ywkick.ToUpperInvariant().Trim().Replace("_", "-"));
			// Keys starting with UNIVERSAL are accepted for any product.
			if (!key.StartsWith(text, StringComparison.OrdinalIgnoreCase) && !key.StartsWith("UNIVERSAL", StringComparison.OrdinalIgnoreCase))
			{
				message = "License key does not match this product.";
				IronSoftware.Logger.Log(message, ConsoleColor.DarkRed);
				throw new LicensingException(message);
			}
			// Counted on the normalized key, matching the split the constructor performs
			// afterwards.
			if (key.Split('@').Count() < 48)
			{
				IronSoftware.Logger.Log("Invalid format. :Missing group.", ConsoleColor.DarkRed);
				string[] obj = new string[8] { "Invalid Key used:", null, null, null, null, null, null, null };
				obj[1] = ((product != null) ? product.ywkick : null);
				obj[5] = ".";
				obj[6] = originalKey;
				obj[7] = ", Expected key for product:";
				throw new LicensingException(string.Concat(obj));
			}
			return key;
		}

		private static string NormalizeKey(string key)
		{
			// Strips every character except ASCII letters, digits, '.', '@' and '-', so spaces or
			// line breaks pasted into a key do not change its segment count.
			string text = Regex.Replace(key, "[^a-zA-Z0-9.@-]", "");
			text = imbfnw.qbuced(text, "--", "-");
			return text;
		}

		private static string ExtractDatePart(string key)
		{
			// Keeps only the last six '.'-separated parts in their original order; a.b.c.d.e.f.g
			// gives b.c.d.e.f.g, and a segment with no '.' comes back unchanged.
			return string.Join(".", key.Split('.').Reverse().Take(6)
				.Reverse()
				.ToArray());
		}

		private static DateTime ParseExpiryDate(string key)
		{
			try
			{
				string s = ExtractDatePart(key);
				// The extracted text must be exactly a two-digit year, month and day with no
				// separators, or ParseExact throws.
				return DateTime.ParseExact(s, "yyMMdd", CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				// Any parse failure is logged together with the offending segment and rethrown as
				// LicensingException, so callers see a single exception type.
				string text = "Exception determining Expiration Date. " + ex.Message + ".\n Using Expiry Key: " + key + ". Please contact support";
				IronSoftware.Logger.Log(text, ConsoleColor.DarkRed);
				throw new LicensingException(text);
			}
		}
	}
}
