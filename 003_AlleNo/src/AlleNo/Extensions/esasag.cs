using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using IronSoftware;
using IronSoftware.Exceptions;
using IronXL;

namespace AlleNo.Extensions;

internal class esasag
{
	private static readonly string Enterprise;

	private static readonly string EnterpriseTrial;

	private static readonly string Professional;

	private static readonly string Plus;

	public static readonly string lquljl;

	public static readonly string lquljm;

	public static readonly string lquljn;

	private readonly string fullKey;

	private readonly esasbr licenseProduct;

	private readonly string licenseType;

	private readonly string licenseScope;

	private readonly string licenseLevel;

	private readonly string serialNumber;

	private readonly string licensePeriod;

	private readonly string smallestProduct;

	private readonly string purchasedProduct;

	private readonly string addOns;

	private readonly DateTime maximumBuildDate;

	/// <summary>
	/// Returns the full license key.
	/// </summary>
	public string iapior => fullKey;

	public esasbr iapios => licenseProduct;

	/// <summary>
	/// may contain "CUSTOMER", or "TRIAL". May be used for logging.
	/// </summary>
	public string iapiot => licenseType;

	/// <summary>
	/// may contain "PROJECTSPECIFIC", "SUPER", or "DEVELOPER". May be used for logging.
	/// </summary>
	public string iapiou => licenseScope;

	/// <summary>
	/// Returns 2 or 3 if license may be valid for licensing, 0 if a trial. May be used for logging.
	/// </summary>
	public string iapiov => licenseLevel;

	/// <summary>
	/// Serial number of the license.
	/// May be used for logging.
	/// </summary>
	public string iapiow => serialNumber;

	/// <summary>
	/// Trial period, expiry date and “LifeTime”
	/// </summary>
	public string iapiox => licensePeriod;

	/// <summary>
	/// The smallest product where the license is valid for. In case of a ”SUPER” license this value is support,
	/// In other cases this value is the product where to license was purchased.
	/// </summary>
	public string iapioy => smallestProduct;

	/// <summary>
	/// product where to license was purchased. This is not valid for add ons.
	/// </summary>
	public string iapioz => purchasedProduct;

	/// <summary>
	/// includes id’s of add ons that are part of the license
	/// </summary>
	public string iapipa => addOns;

	/// <summary>
	/// maximum build date
	/// </summary>
	public DateTime iapipb => maximumBuildDate;

	/// <summary>
	/// Returns TRUE if the license is "developer" and is therefore not restricted for production use.
	/// </summary>
	public bool iapipc => iapioy.StartsWith(lquljn, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Returns TRUE if the license is project specific and not valid for distribution.
	/// </summary>
	public bool iapipd => iapioy.StartsWith(lquljl, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Returns TRUE if the license is a "Super" or otherwise greater.
	/// </summary>
	public bool iapipe => iapioy.StartsWith(lquljm, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Is true when the license is a paid enterprise license, or has used the EnterpriseTrial.
	/// </summary>
	public bool iapipf => purchasedProduct.StartsWith(Enterprise, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Is true when the license is a paid or trial enterprise license..
	/// </summary>
	public bool iapipg
	{
		get
		{
			// The paid test reads purchasedProduct, but the trial fallback reads smallestProduct.
			if (!purchasedProduct.StartsWith(Enterprise, StringComparison.OrdinalIgnoreCase))
			{
				return iapioy.StartsWith(EnterpriseTrial, StringComparison.OrdinalIgnoreCase);
			}
			return true;
		}
	}

	/// <summary>
	/// Is true when the license is a paid professional license, or has used the ProfessionalTrial.
	/// </summary>
	public bool iapiph => purchasedProduct.StartsWith(Professional, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// Is true when the license is a paid plus license, or has used the PlusTrial.
	/// </summary>
	public bool iapipi => purchasedProduct.StartsWith(Plus, StringComparison.OrdinalIgnoreCase);

	/// <summary>
	/// The number of years an enterprise license is valid for (eg after purchase), or zero if the license is a trial.
	/// Returns -1 if the MajorVersion can not be detected.
	/// </summary>
	public int iapipj
	{
		get
		{
			// A project-specific license returns 0 without looking at the product part.
			if (!iapipd)
			{
				return ParseMajorVersion(iapioz);
			}
			return 0;
		}
	}

	/// <summary>
	/// Is true if the License would be valid for deployment in a production environment.
	/// </summary>
	public bool iapipk
	{
		get
		{
			// True for paid or trial enterprise licenses and otherwise only for developer scope.
			if (!iapipg)
			{
				return iapipc == true;
			}
			return true;
		}
	}

	/// <summary>
	/// Is true if the License would be valid for deployment in a production environment
	/// and the license contains the functionality for the Professional product or higher.
	/// </summary>
	public bool iapipl
	{
		get
		{
			if (!iapipg && !iapiph)
			{
				return iapipc == true;
			}
			return true;
		}
	}

	/// <summary>
	/// Is true if the License would be valid for deployment in a production environment
	/// and the license contains the functionality for the Plus product or higher.
	/// </summary>
	public bool iapipm
	{
		get
		{
			if (!iapipg || iapipc)
			{
				return iapipd != true;
			}
			return true;
		}
	}

	/// <summary>
	/// Is true if the License would be valid for deployment in a production environment
	/// and the license is also valid for the supplied dlls.
	/// </summary>
	public bool iapipn
	{
		get
		{
			if (!iapipc || iapipf)
			{
				return iapiph == true;
			}
			return true;
		}
	}

	public esasag(string key, esasbr product)
	{
		if (key == null || key == "")
		{
			string text = "Invalid License Key.  Get a valid license key here : https://ironsoftware.com/xl/license";
			Logger.Log(text, ConsoleColor.Red);
			throw new LicensingException(text);
		}
		// ValidateKey throws unless the key has the expected prefix and at least 46 '?' separated
		// parts, so the fixed indexes below are in range.
		string normalizedKey = ValidateKey(key, product);
		string[] parts = normalizedKey.Split(new char[1] { '?' });
		// The original key is stored as given, not the normalised form.
		fullKey = key;
		licenseProduct = product;
		licenseType = parts[0];
		licenseScope = parts[1];
		licenseLevel = parts[5];
		// Fields are counted from the end, so a key with more than 46 parts maps the same tail
		// fields, and any extra parts become part of the serial number. With 46 parts, parts 6 to
		// 39 (34 parts) are joined with the esasdp.repwcw(6273) separator, and the character order
		// is then reversed.
		serialNumber = new string(string.Join(esasdp.repwcw(6273), parts.Skip(6).Take(parts.Length - 12)).Reverse().ToArray());
		licensePeriod = parts[parts.Length - 7];
		smallestProduct = parts[parts.Length - 6];
		purchasedProduct = parts[parts.Length - 5];
		addOns = parts[parts.Length - 1];
		// This must run after addOns is assigned because iapipa reads that field. An add-on part
		// that does not parse makes the constructor throw LicensingException.
		maximumBuildDate = ParseDate(iapipa);
	}

	/// <summary>
	/// Any exception from the constructor is logged and swallowed, so callers must handle a null
	/// result.
	/// </summary>
	public static esasag qdcdqu(string key, esasbr product)
	{
		try
		{
			return new esasag(key, product);
		}
		catch (Exception ex)
		{
			Logger.Log("Error with license key : " + ex.Message + ".  Get a valid license key here : https://ironsoftware.com/xl/license", ConsoleColor.Red);
		}
		return null;
	}

	/// <summary>
	/// The static helpers below only normalise and count parts. They do not check the product
	/// prefix. A null or empty key, or one with fewer than 46 parts, gives false, null or 0 instead
	/// of throwing.
	/// </summary>
	public static bool qdcdqv(string key)
	{
		if (key == null || key == "")
		{
			return false;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string value = parts[parts.Length - 6];
			return value.StartsWith(lquljl, StringComparison.OrdinalIgnoreCase);
		}
		return false;
	}

	public static bool qdcdqw(string key)
	{
		if (key == null || key == "")
		{
			return false;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string product = parts[parts.Length - 5];
			// ENTERPRISETRIAL also starts with ENTERPRISE, so the first test already accepts it.
			if (!product.StartsWith(Enterprise, StringComparison.OrdinalIgnoreCase))
			{
				return product.StartsWith(EnterpriseTrial, StringComparison.OrdinalIgnoreCase);
			}
			return true;
		}
		return false;
	}

	public static bool qdcdqx(string key)
	{
		if (key == null || key == "")
		{
			return false;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string edition = parts[parts.Length - 6];
			string product = parts[parts.Length - 5];
			if (!product.StartsWith(Enterprise, StringComparison.OrdinalIgnoreCase) && !product.StartsWith(Professional, StringComparison.OrdinalIgnoreCase) && !product.StartsWith(Plus, StringComparison.OrdinalIgnoreCase))
			{
				return !edition.StartsWith(lquljn, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}
		return false;
	}

	public static bool qdcdqy(string key)
	{
		if (key == null || key == "")
		{
			return false;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string edition = parts[parts.Length - 6];
			string product = parts[parts.Length - 5];
			// DEVELOPER is tested before PROJECTSPECIFIC and SUPER, so a scope matching several
			// prefixes reports as developer.
			if (edition.StartsWith(lquljn, StringComparison.OrdinalIgnoreCase))
			{
				return !product.StartsWith(Plus, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}
		return false;
	}

	public static string qdcdqz(string key)
	{
		if (key == null || key == "")
		{
			return null;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string edition = parts[parts.Length - 6];
			string product = parts[parts.Length - 5];
			if (edition.StartsWith(lquljn, StringComparison.OrdinalIgnoreCase))
			{
				if (!product.StartsWith(Plus, StringComparison.OrdinalIgnoreCase))
				{
					return "This is a DEVELOPER license < OK FOR DEVELOPMENT ONLY. >";
				}
				return "This is a DEVELOPER license.";
			}
			if (edition.StartsWith(lquljl, StringComparison.OrdinalIgnoreCase))
			{
				return "This is a PROJECT SPECIFIC license.";
			}
			// A SUPER scope is reported as a trial of whichever edition the purchased product
			// names. Any product other than ENTERPRISE or PROFESSIONAL is worded as PLUS.
			if (edition.StartsWith(lquljm, StringComparison.OrdinalIgnoreCase))
			{
				if (product.StartsWith(Enterprise, StringComparison.OrdinalIgnoreCase))
				{
					return "This is an ENTERPRISE TRIAL license.";
				}
				if (product.StartsWith(Professional, StringComparison.OrdinalIgnoreCase))
				{
					return "This is an PROFESSIONAL TRIAL license.";
				}
				return "This is an PLUS TRIAL license.";
			}
		}
		// This is reached when the scope matches none of the three prefixes, as well as for short
		// keys.
		return null;
	}

	public static bool qdcdra(string key)
	{
		if (key == null || key == "")
		{
			return false;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string product = parts[parts.Length - 5];
			return product.StartsWith(Plus, StringComparison.OrdinalIgnoreCase);
		}
		return false;
	}

	/// <summary>
	/// This returns 0 for a missing or short key, but -1 when the product part has no digits.
	/// </summary>
	public static int qdcdrb(string key)
	{
		if (key == null || key == "")
		{
			return 0;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string product = parts[parts.Length - 5];
			return ParseMajorVersion(product);
		}
		return 0;
	}

	public static DateTime? qdcdrc(string key)
	{
		if (key == null || key == "")
		{
			return null;
		}
		key = NormalizeKey(key);
		string[] parts = key.Split(new char[1] { '?' });
		if (parts.Length >= 46)
		{
			string addOnPart = parts[parts.Length - 1];
			return ParseDate(addOnPart);
		}
		return null;
	}

	/// <summary>
	/// Only the first run of digits is used, for example "ENTERPRISE3" gives 3. A run too large for
	/// int makes int.Parse throw OverflowException.
	/// </summary>
	private static int ParseMajorVersion(string key)
	{
		string pattern = "(\\d+)";
		Match match = Regex.Match(key, pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
		if (!match.Success)
		{
			return -1;
		}
		return int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
	}

	private string ValidateKey(string key, esasbr product)
	{
		string text = default(string);
		string text2 = key;
		key = NormalizeKey(key);
		// When product is null, the expected prefix is the key's own first part, so the prefix
		// test only rejects keys whose first part carries surrounding whitespace.
		string text3 = ((product == null) ? key.Split(new char[1] { '?' }).First().ToUpperInvariant()
			.Trim() : product.rcaabp.ToUpperInvariant().Trim().Replace("Enterprise", "EnterpriseTrial"));
		// A key starting with SPECIAL-MULTI-PRODUCT passes the prefix test for every product. The
		// prefix is checked before the part count.
		if (!key.StartsWith(text3, StringComparison.OrdinalIgnoreCase) && !key.StartsWith("SPECIAL-MULTI-PRODUCT", StringComparison.OrdinalIgnoreCase))
		{
			text = "The Key does not appear to be a valid license for IronXL.Excel.  Remember to set API keys for each dll used, eg to set for mixed usage.  IronXL.Word.IronWord.LicenseKey = \"USWORD…\";  IronXL.Excel.AlleNo.LicenseKey = \"USEXCEL…\";  IronXL.Slide.IronSlide.LicenseKey = \"USSLIDE…\";  https://ironpdf.com/licensing/";
			Logger.Log(text, ConsoleColor.Red);
			throw new LicensingException(text);
		}
		if (key.Split(new char[1] { '?' }).Count() < 46)
		{
			Logger.Log("Invalid License Key.  Get a valid license key here : https://ironsoftware.com/xl/license", ConsoleColor.Red);
			// The message quotes the key as it was passed in, before normalisation.
			throw new LicensingException("Invalid License Key : There has been an error reading the \"" + (product?.rcaabp) + "\" license key : \"" + text2 + "\".  Get a valid license key here : https://ironsoftware.com/xl/license");
		}
		return key;
	}

	private static string NormalizeKey(string key)
	{
		// The pattern is a regular expression, so the '.' matches any single character after
		// IRONXL. The match is case-sensitive.
		string text = Regex.Replace(key, "IRONXL.", "");
		// This runs before any split on '?', so every caller sees the same part layout.
		text = text.Replace("COMP_{SEP}", ".");
		return text;
	}

	private static string ExtractDatePart(string key)
	{
		// Only the last six '@' pieces are kept and joined with '.'. A value without '@' is used
		// whole and must be exactly eight digits in year, month, day order.
		char[] separator = new char[1] { '@' };
		string[] array = key.Split(separator);
		return string.Join(".", array.Reverse().Take(6).Reverse()
			.ToArray());
	}

	private static DateTime ParseDate(string key)
	{
		try
		{
			string s = ExtractDatePart(key);
			return DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture);
		}
		catch (Exception ex)
		{
			string text = "Invalid license key detected \"[" + ex.Message + ".]  The license key should resemble \"SILVER.CUSTOMER.2013Jun13.623D9EA3FF91DC37BC95BCEC1EF1AE88F51051E5E0633E465493637D8C68E68DC91FC9C6666DD1B0D02250D374A573BA4B3109361F7CD9117DCCB3BB99B4BFF302D38381A9BF5E084E5B17BFC4DB9BEDAA584D013C21194A2D7FF5D314D332E00861D20D6C2D4264D0CFB69957C6603BBEB5BA42F423139C280836DF7DA3E0344CEDB9018BE33DB979C87099CA4F15B47AA2647BE45D3072E9A6819DF0E1003F79852F4CF59C02BB150190AD0204A255CFD0A35EA00FBBBBD42C0CB8D905F9EF87A1ABF8C0AE222CBEE375B1F4981C56755E33318953512B2D9D702BEB80AA52302B945714FA50183A4C90537B8006A00C2AF00DE79599E7DBB7E4C58C17513A63FCDA3E8ACC0291FBB5E225C9AFAE28FDE8120C0A9D2CC4F9B6BC688CBC89BA8639B05B80273A19E249C35604A579842896C12B843C8BB5C0BC73D20449CDD9BB904BB1246F60F08F2ACF2339C21C32EDD1A1AADE5C48C7396A8BDCFDC19335825DDDF07CEF8C3FEC91EB564ABC02D2E5B24BD7849159F9526650080B1933A770C01858AA2870C2FAB86B82E5E369DBEB497FCC0162C6DE6B5C572B0A1C13874B0330B04EAE635AD3051F2213AE9633FF94314D0BB90D247A4D7235354388B1520687512030CF502457DF3B9F5E5FD9AC2F0CFF35911986265A38ED9406367E978C37A7CC53F1BD1F3E92329814C4DD7193ED0B08BA75452CCC57E3C0EAF0038B41ECB7BF1E1192BB30D867F34D41AF00C0675A2CBA87BFEA45BBC641BF7425976115007A28D668E9FA35E59952356B052E500B5334A73D0074C3D8DA95958BE909433A34471F8DDA5C45670BE76A389C8CC780244E2AB96083B8257813C02D501458E302D83AAF63730AD588E892FFF80ACBBC9E08A0EB86C2750F85DA897C13DE0705B883D1E69C5532AE7658C09C38BCB852FB453CF5A13C68587427825CE1E5FEE8C03335DAA038ABB462710E95B30617F0520C75C5D5625DCF2F00E0D25625BC3DFC60E18AA36AF2AB517E6DA4511F4A3585AFD866539E9FDBB7E8088D7F]\".";
			Logger.Log(text, ConsoleColor.Red);
			throw new LicensingException(text);
		}
	}

	/// <summary>
	/// All edition tests compare by case-insensitive prefix, so changing these values changes every
	/// check above.
	/// </summary>
	static esasag()
	{
		Enterprise = "ENTERPRISE";
		lquljl = "PROJECTSPECIFIC";
		lquljn = "DEVELOPER";
		Plus = "PLUS";
		EnterpriseTrial = "ENTERPRISETRIAL";
		Professional = "PROFESSIONAL";
		lquljm = "SUPER";
	}
}
