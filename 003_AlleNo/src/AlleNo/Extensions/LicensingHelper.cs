using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions;

/// <summary>
/// Contains helper methods for licensing
/// </summary>
internal static class LicensingHelper
{
	private static readonly Dictionary<string, string> licenseKeyCache = new Dictionary<string, string>();

	private static bool isValidated = false;

	private static readonly object syncRoot = new object();

	private static string licenseKey = null;

	private static bool isBlocked = false;

	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool IsBlocked
	{
		get { return isBlocked; }
		set { isBlocked = value; }
	}

	/// <summary>
	/// The license key set in code. Changing it requires a new validation.
	/// </summary>
	public static string LicenseKey
	{
		get { return licenseKey; }
		set
		{
			if (licenseKey != value)
			{
				// A new value clears the cached result so the next IsLicensed call validates
				// again. Assigning the same value keeps the result.
				isValidated = false;
				licenseKey = value;
			}
		}
	}

	/// <summary>
	/// Checks the license key and sets IsTrial property
	/// </summary>
	/// <returns>Returns <see cref="T:System.Boolean" />, True if license key is valid otherwise False</returns>
	public static bool IsLicensed(jheibq product)
	{
		if (IsBlocked)
		{
			return false;
		}
		lock (syncRoot)
		{
			if (isValidated)
			{
				return true;
			}
		}
		string message;
		return ValidateLicense(product, FindLicenseKey(product), out message);
	}

	/// <summary>
	/// Checks the license key and sets IsTrial property
	/// </summary>
	/// <returns>Returns <see cref="T:System.Boolean" />, True if license key is valid otherwise False</returns>
	public static bool ValidateLicense(jheibq product, string key, out string message)
	{
		// A blocked state fails before any check, as it does in IsLicensed and AssertLicense.
		if (IsBlocked)
		{
			message = jheidm.nbvwju(4796);
			return false;
		}
		// The key-missing check runs first, so the later checks never receive a null or empty key.
		// The checks stop at the first failure, and only that failure's message is reported.
		if (IsKeyMissing(key, product, out message))
		{
			return false;
		}
		// This check depends only on the product, so it runs before any check of the key's
		// content.
		if (FailsExpiryCheck(product, out message))
		{
			return false;
		}
		if (FailsMagicWordCheck(key, product, out message))
		{
			return false;
		}
		if (IsTrialOutsideDevelopment(key, out message))
		{
			return false;
		}
		if (FailsProjectCheck(key, product, out message))
		{
			return false;
		}
		if (IsKeyExpired(key, product, out message))
		{
			return false;
		}
		if (FailsApprovalCheck(key, product, out message))
		{
			return false;
		}
		// Set only after every check above passes. IsLicensed then returns true without searching
		// for or checking the key again, until the LicenseKey setter receives a different value.
		isValidated = true;
		return true;
	}

	/// <summary>
	///     Reads a configured value by its name, trying the name as given, in lower case and with its dashes substituted.
	/// </summary>
	/// <param name="name">the name of the value</param>
	/// <param name="assembly">the assembly the value belongs to</param>
	/// <returns>returns the value, or null if reading failed</returns>
	public static string GetConfigurationValue(string name, Assembly assembly)
	{
		try
		{
			jheidh reader = new jheidh();
			string value = reader.glbftd(name, assembly);
			if (!string.IsNullOrWhiteSpace(value))
			{
				return value;
			}
			// Whitespace results from the first two attempts fall through to the next name. The
			// last attempt is returned as it is, and may be null or whitespace.
			value = reader.glbftd(name.ToLowerInvariant(), assembly);
			if (!string.IsNullOrWhiteSpace(value))
			{
				return value;
			}
			value = reader.glbftd(name.Replace('-', '\u001C'), assembly);
			return value;
		}
		catch (Exception ex)
		{
			// Any failure while reading is logged and becomes null rather than an exception.
			Logger.Log(jheidm.nbvwju(4366), ex, ConsoleColor.Gray);
		}
		return null;
	}

	/// <summary>
	/// Flags whether the library is currently executing in a development environment.
	/// </summary>
	/// <returns>True if library believes it is operating in a known development environment, otherwise false.</returns>
	[ObsoleteAttribute("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
	public static bool IsDevelopmentEnvironment()
	{
		return DevelopmentEnvironmentDetected();
	}

	/// <summary>
	/// Flags whether the library is currently executing in a development environment.
	/// </summary>
	/// <returns>True if library believes it is operating in a known development environment, otherwise false.</returns>
	public static bool DevelopmentEnvironmentDetected()
	{
		// While blocked, a development environment is never reported.
		if (!IsBlocked)
		{
			return jheial.yppgtk();
		}
		return false;
	}

	/// <summary>
	///     Throws a licensing exception unless a valid license is present
	/// </summary>
	/// <param name="product">The licensed product</param>
	/// <param name="key">License key; when empty, the configured key is used</param>
	public static void AssertLicense(jheibq product, string key = null)
	{
		if (IsBlocked)
		{
			throw new LicensingException(product);
		}
		// A blank key falls back to the key found in code or configuration.
		string keyToCheck = (string.IsNullOrWhiteSpace(key) ? FindLicenseKey(product) : key);
		string message;
		if (!ValidateLicense(product, keyToCheck, out message))
		{
			string exceptionMessage = message;
			// A null message is passed to the exception as an empty string.
			if (exceptionMessage == null)
			{
				exceptionMessage = "";
			}
			throw new LicensingException(exceptionMessage);
		}
	}

	/// <summary>
	/// Trying to parse the given license string
	/// </summary>
	/// <param name="key">License key</param>
	/// <returns>DateTime value if license key is dynamic, otherwise returns null</returns>
	public static DateTime? GetDynamicKeyDate(string key)
	{
		// A blank key, or one that fails to parse, gives null instead of an exception.
		if (string.IsNullOrWhiteSpace(key))
		{
			return null;
		}
		try
		{
			return jheiaj.xiwulr(key);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Finds the license key, first from code, then from the configuration
	/// </summary>
	/// <param name="product">The licensed product</param>
	/// <returns>The license key, or null if none was found</returns>
	public static string FindLicenseKey(jheibq product)
	{
		string settingName = "";
		// A key set in code wins over configuration. A blank or whitespace-only key counts as not
		// set.
		string key = (LicenseKey ?? "").Trim();
		if (key != null && key != "")
		{
			Logger.Log(jheidm.nbvwju(4451), ConsoleColor.DarkRed);
			return key;
		}
		if (licenseKeyCache.ContainsKey(product.uxucfs))
		{
			return licenseKeyCache[product.uxucfs];
		}
		// The empty placeholder stops a product whose key is not in configuration from being
		// looked up again. The first call returns null, later calls return "", and IsKeyMissing
		// treats both as missing.
		licenseKeyCache.Add(product.uxucfs, "");
		// The product-specific setting is tried first, then the shared setting below.
		settingName = product.uxucfs + jheidm.nbvwju(4502);
		key = GetConfigurationValue(settingName, product.uxucfq);
		if (key != null && key != "")
		{
			licenseKeyCache[product.uxucfs] = key;
			// Storing the key in LicenseKey means later calls for any product return it from the
			// first branch. It also clears the cached validation.
			LicenseKey = key;
			Logger.Log(jheidm.nbvwju(4522), ConsoleColor.DarkRed);
			return key;
		}
		settingName = jheidm.nbvwju(4572);
		key = GetConfigurationValue(settingName, product.uxucfq);
		if (key != null && key != "")
		{
			licenseKeyCache[product.uxucfs] = key;
			LicenseKey = key;
			Logger.Log(jheidm.nbvwju(4604), ConsoleColor.DarkRed);
			return key;
		}
		return null;
	}

	/// <summary>
	/// Records a lockdown date for the product on first use and reports whether it has been reached
	/// </summary>
	/// <param name="product">The licensed product</param>
	/// <param name="days">Number of days to lockdown, like grace period</param>
	/// <returns>True if the lockdown date has been reached</returns>
	public static bool IsLockdownReached(jheibq product, int days)
	{
		string productName = product.uxucfs ?? "";
		// On the first use for a product, a date of now plus days is stored and false is returned,
		// even when days is zero or negative.
		jheicj record = jheibl<jheicj>.gnftqn(productName, jheiac.jmehti());
		if (record == null)
		{
			record = new jheicj();
			record.sjccve = product.uxucfs;
			record.gmnyng = jheiac.jmehti();
			record.gmnynh = DateTime.UtcNow.AddDays(days);
			record.gnftqp();
			return false;
		}
		// A record without a date is given one now, the same as on first use.
		if (!record.gmnynh.HasValue)
		{
			record.gmnynh = DateTime.UtcNow.AddDays(days);
			record.gnftqp();
			return false;
		}
		DateTime lockdownDate = record.gmnynh.Value;
		// Only the UTC calendar dates are compared, so the time of day is ignored. With days = 30,
		// the date becomes reached on the 30th UTC day after first use. With days = 0, the first
		// call returns false and a later call on the same day returns true.
		TimeSpan remaining = lockdownDate.Date - DateTime.UtcNow.Date;
		return remaining.TotalDays <= 0;
	}

	/// <summary>
	/// Converts the string into a dynamic license key.
	/// </summary>
	/// <param name="key">LicenseKey</param>
	/// <returns>The dynamic license key, or null if the conversion failed</returns>
	public static string ToDynamicLicenseKey(string key)
	{
		// A blank key, or a failed conversion, gives null instead of an exception.
		if (string.IsNullOrWhiteSpace(key))
		{
			return null;
		}
		try
		{
			return jheiaj.xiwulo(key);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Checking if the license key is valid or not
	/// </summary>
	/// <param name="key">Full license key</param>
	/// <returns>True if the license key is valid</returns>
	internal static bool IsValidLicenseKey(string key, jheibq product, out string message)
	{
		// The checks run in order, and the first failure's message is returned.
		if (!CheckKeyStructure(key, product, out message))
		{
			return false;
		}
		if (!CheckKeyDetails(key, product, out message))
		{
			return false;
		}
		if (!IsKeyAccepted(key, product))
		{
			message = jheidm.nbvwju(4264);
			return false;
		}
		if (!IsKeyPermitted(key, product))
		{
			message = jheidm.nbvwju(4290);
			return false;
		}
		message = null;
		return true;
	}

	/// <summary>
	/// Checking if the license key is valid or not
	/// </summary>
	/// <param name="key">Full license key</param>
	/// <returns>True if the license key is valid</returns>
	internal static bool IsValidKey(string key, jheibq product, out string message)
	{
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		jhehqx validator = new jhehqx(licenseKeyInfo);
		if (!validator.otrudw(product, out message))
		{
			return false;
		}
		if (!validator.otrudy(product, out message))
		{
			return false;
		}
		if (!validator.otruea())
		{
			string detail = jheidm.nbvwju(4340);
			message = jheiad.xtciym(product, detail);
			return false;
		}
		if (!validator.otruec())
		{
			message = jheiad.xtciym(product, jheidm.nbvwju(28467));
			return false;
		}
		message = null;
		return true;
	}

	/// <summary>
	/// Indicates if the license key is valid or not
	/// </summary>
	/// <param name="key">LicenseKey</param>
	/// <returns>True if license key has a valid pattern</returns>
	internal static bool HasValidPattern(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		// The product name is the text before the first dash. A key without a dash uses the whole
		// key.
		string productName = key.Split('-')[0];
		jheibq product = new jheiai(productName);
		string message;
		return IsValidKey(key, product, out message);
	}

	/// <summary>
	/// Checking if the license key is valid or not
	/// </summary>
	/// <param name="key">Full license key</param>
	/// <returns>LicenseResult</returns>
	internal static jheiao GetLicenseResult(string key, jheibq product, out string message)
	{
		if (!IsValidKey(key, product, out message))
		{
			return new jheiao
			{
				wnwxlk = false,
				wnwxlj = message
			};
		}
		// The key is parsed again here to fill the result once validation has passed.
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		return new jheiao
		{
			wnwxlk = true,
			wnwxll = licenseKeyInfo.xiwuls()
		};
	}

	internal static bool CheckKeyStructure(string key, jheibq product, out string message)
	{
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		jhehqx validator = new jhehqx(licenseKeyInfo);
		if (!validator.otrudv(product, out message))
		{
			return false;
		}
		message = null;
		return true;
	}

	internal static bool CheckKeyDetails(string key, jheibq product, out string message)
	{
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		jhehqx validator = new jhehqx(licenseKeyInfo);
		if (!validator.otrudx(product, out message))
		{
			return false;
		}
		message = null;
		return true;
	}

	internal static bool IsKeyAccepted(string key, jheibq product)
	{
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		jhehqx validator = new jhehqx(licenseKeyInfo);
		return validator.otrudz(product.uxucfr, product);
	}

	internal static bool IsKeyPermitted(string key, jheibq product)
	{
		jheiaj licenseKeyInfo = new jheiaj(key, product);
		jhehqx validator = new jhehqx(licenseKeyInfo);
		return validator.otrueb(product.uxucfr, product);
	}

	internal static void ApplyLicenseKey(string key, jheibq product)
	{
		jhehzw.dpfhdp(key, product);
	}

	internal static void RegisterLicenseKey(string key, jheibq product)
	{
		jhehzw.dpfhdp(key, product);
	}

	/// <summary>
	/// Checks if license key is set or empty
	/// </summary>
	/// <param name="key">License key</param>
	/// <param name="message">Error message</param>
	/// <returns>True if license key is missing</returns>
	private static bool IsKeyMissing(string key, jheibq product, out string message)
	{
		if (string.IsNullOrEmpty(key))
		{
			message = jheiad.xtciyl(product);
			return true;
		}
		message = null;
		return false;
	}

	/// <summary>
	/// Checks if license has expired or not
	/// </summary>
	/// <param name="product">The licensed product</param>
	/// <param name="message">Error message</param>
	/// <returns>True if the check fails</returns>
	private static bool FailsExpiryCheck(jheibq product, out string message)
	{
		return !jhehzx.xvqaqh(product, out message);
	}

	/// <summary>
	/// Checks if the product key has expired or not
	/// </summary>
	/// <param name="key">License Key</param>
	/// <param name="product">The licensed product</param>
	/// <param name="message">Error message</param>
	/// <returns>True if the license key has expired</returns>
	private static bool IsKeyExpired(string key, jheibq product, out string message)
	{
		// The message is cleared first so the catch block can tell whether the check already
		// supplied one.
		message = null;
		try
		{
			if (!jhehzx.xvqaqi(key, product, out message))
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildTrialMessage(product, "");
				}
				// A failed check without its own message gets the generic trial message.
				return true;
			}
		}
		catch (LicensingException ex)
		{
			// A LicensingException counts as a failure instead of propagating. Its text goes into
			// the message only when no message was set.
			if (string.IsNullOrEmpty(message))
			{
				message = BuildTrialMessage(product, ex.Message);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks if a trial license key is used outside a development environment
	/// </summary>
	/// <param name="key">LicenseKey</param>
	/// <param name="message">Error message</param>
	/// <returns>True if a trial key is used outside a development environment</returns>
	private static bool IsTrialOutsideDevelopment(string key, out string message)
	{
		bool isDevelopment = DevelopmentEnvironmentDetected();
		// A trial key is rejected only outside a development environment.
		if (jheiaj.xiwulp(key) && !isDevelopment)
		{
			message = jheiad.xtciyq(isDevelopment);
			return true;
		}
		message = null;
		return false;
	}

	/// <summary>
	/// Checks the license key for its magic word
	/// </summary>
	/// <param name="key">License key</param>
	/// <param name="message">Error message</param>
	/// <returns>True if the check fails</returns>
	private static bool FailsMagicWordCheck(string key, jheibq product, out string message)
	{
		if (!jhehzy.qvnkrr(key, product, out message))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Checks if license key is approved or not
	/// </summary>
	/// <param name="key">License key</param>
	/// <param name="message">Error message</param>
	/// <returns>True if license key is not approved</returns>
	private static bool FailsApprovalCheck(string key, jheibq product, out string message)
	{
		message = null;
		try
		{
			// Both checks must pass. The second runs only when the first passes.
			if (!jhehqy.ceegly(key, product, out message) || !jhehyv.cktyrn(key, product))
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildTrialMessage(product, "");
				}
				return true;
			}
		}
		catch (LicensingException ex)
		{
			if (string.IsNullOrEmpty(message))
			{
				message = BuildTrialMessage(product, ex.Message);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Checks if the project name is valid or not
	/// </summary>
	/// <param name="key">License key</param>
	/// <returns>True if project name is invalid</returns>
	private static bool FailsProjectCheck(string key, jheibq product, out string message)
	{
		try
		{
			jhehsr.beqgvf(key, product);
		}
		catch (LicensingException ex)
		{
			message = ex.Message;
			return true;
		}
		message = null;
		return false;
	}

	/// <summary>
	/// Gets a message for a Trial license
	/// </summary>
	/// <param name="product"></param>
	/// <param name="detail"></param>
	/// <returns></returns>
	private static string BuildTrialMessage(jheibq product, string detail = "")
	{
		// The detail is wrapped only when it is not blank. Otherwise the message carries no
		// detail.
		string wrappedDetail = (string.IsNullOrWhiteSpace(detail) ? "" : (jheidm.nbvwju(28614) + detail + jheidm.nbvwju(28634)));
		return jheiad.xtciym(product, wrappedDetail);
	}
}
