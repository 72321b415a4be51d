/*
 * Validates a product's license key through a fixed chain of checks, and finds a key when none is
 * given. Validate(product) holds syncRoot only while it reads the cached isValidated flag. It then
 * calls the three-argument Validate with a key from ResolveLicenseKey. That key comes from the
 * LicenseKey property if it holds non-blank text, otherwise from a per-product cache filled by
 * NuGet package path lookups. The three-argument Validate runs the missing-key, product, format,
 * license, signature and additional checks in that order, stops at the first failure with that
 * check's detail, and sets isValidated only after all six pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
namespace AlleNo.Extensions;

internal static class ProductSignatureValidator
{
	/// <summary>
	/// Keyed by product.upobew. ResolveLicenseKey stores an empty string here before it searches,
	/// so later calls for that product get the stored value back without searching again.
	/// </summary>
	private static readonly Dictionary<string, string> resolvedLicenseKeys = new Dictionary<string, string>();

	/// <summary>
	/// Shared by both Validate overloads and the LicenseKey setter; it is read under syncRoot but
	/// written without the lock.
	/// </summary>
	private static bool isValidated = false;

	private static readonly object syncRoot = new object();

	private static string licenseKey = null;

	private static bool disableDevelopmentEnvironmentDetection = false;

	/// <summary>
	/// Development environment detection disable switch.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool DisableDevelopmentEnvironmentDetection
	{
		get
		{
			return disableDevelopmentEnvironmentDetection;
		}
		set
		{
			disableDevelopmentEnvironmentDetection = value;
		}
	}

	/// <summary>
	/// gets and sets the License key to be using in the current application domain.
	/// </summary>
	public static string LicenseKey
	{
		get
		{
			return licenseKey;
		}
		set
		{
			// Assigning the current value changes nothing; any other value, null included, first
			// overwrites isValidated with the value derived from jwfyce(0).
			if (licenseKey != value)
			{
				isValidated = vrdcck.jwfyce(0) != 0;
				licenseKey = value;
			}
		}
	}

	/// <summary>
	/// Validates the specified product with the current <see cref="LicenseKey" />.
	/// </summary>
	/// <param name="product">The product.</param>
	/// <returns>
	///   <c>true</c> if validated; otherwise, <c>false</c>.</returns>
	public static bool Validate(vrdcao product)
	{
		// When the switch is set, the lock, the cache and key resolution are all skipped.
		if (!DisableDevelopmentEnvironmentDetection)
		{
			object obj = syncRoot;
			// flag is passed by ref so Monitor.Enter can record whether the lock was taken, and
			// the finally block releases the lock only in that case.
			bool flag = vrdcck.jwfyce(0) != 0;
			try
			{
				Monitor.Enter(obj, ref flag);
				if (isValidated)
				{
					return vrdcck.jwfyce(1) != 0;
				}
			}
			finally
			{
				if (flag)
				{
					Monitor.Exit(obj);
				}
			}

			// The lock is already released here, so several callers can resolve and validate a key
			// at the same time.
			string detail;
			return Validate(product, ResolveLicenseKey(product), out detail);
		}

		return vrdcck.jwfyce(0) != 0;
	}

	/// <summary>
	/// Validates the specified product with a given license key.
	/// </summary>
	/// <param name="product">The product.</param>
	/// <param name="licensekey">The licensekey.</param>
	/// <param name="detail">The detail.</param>
	/// <returns>
	///   <c>true</c> if validated; otherwise, <c>false</c>.</returns>
	public static bool Validate(vrdcao product, string licensekey, out string detail)
	{
		if (DisableDevelopmentEnvironmentDetection)
		{
			detail = vrdccj.jwfycb(21173);
			return vrdcck.jwfyce(0) != 0;
		}

		// Each check fills detail itself, and the first failing check decides the message the
		// caller sees; later checks never run after a failure.
		if (HasMissingKey(licensekey, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (HasProductError(product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (FailsFormatCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (FailsLicenseCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (FailsSignatureCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (FailsAdditionalCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		// Reached only when all six checks pass, which is the one place this overload writes
		// isValidated.
		isValidated = vrdcck.jwfyce(1) != 0;
		return vrdcck.jwfyce(1) != 0;
	}

	/// <summary>
	/// Resolves the nuget package path.
	/// </summary>
	/// <param name="nugetPackageName">Name of the nuget package.</param>
	/// <param name="callingAssembly">The calling assembly.</param>
	/// <returns>System.String.</returns>
	public static string ResolveNugetPackagePath(string nugetPackageName, Assembly callingAssembly)
	{
		string result = default(string);
		try
		{
			// Tries the name as given, then lower-cased, then with one character replaced by
			// another, and returns the first non-blank path. Any exception is logged and turns
			// into null.
			vrdcce locator = new vrdcce();
			result = locator.ltjupz(nugetPackageName, callingAssembly);
			if (!string.IsNullOrWhiteSpace(result))
			{
				return result;
			}

			result = locator.ltjupz(nugetPackageName.ToLowerInvariant(), callingAssembly);
			if (!string.IsNullOrWhiteSpace(result))
			{
				return result;
			}

			// The third attempt's result is returned as it is, even when blank.
			result = locator.ltjupz(nugetPackageName.Replace((char)vrdcck.jwfyce(56), (char)vrdcck.jwfyce(40)), callingAssembly);
			return result;
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vrdccj.jwfycb(20853), ex, ConsoleColor.Red);
		}
		return null;
	}

	/// <summary>
	/// [ENTERPRISE-ONLY] Tries to detects the current environment.
	/// </summary>
	/// <returns>
	///   <c>true</c> if current environment is development; otherwise, <c>false</c>.</returns>
	[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
	public static bool DetectDevelopmentEnvironment()
	{
		return DevelopmentEnvironmentDetected();
	}

	/// <summary>
	/// [ENTERPRISE-ONLY] Tries to detects the current environment.
	/// </summary>
	/// <returns>
	///   <c>true</c> if current environment is development; otherwise, <c>false</c>.</returns>
	public static bool DevelopmentEnvironmentDetected()
	{
		if (!DisableDevelopmentEnvironmentDetection)
		{
			return vrdbzu.lajxxw();
		}

		return vrdcck.jwfyce(0) != 0;
	}

	/// <summary>
	/// Validates the product and throws error if fails
	/// </summary>
	/// <param name="product">The product.</param>
	/// <param name="licensekey">The licensekey.</param>
	/// <exception cref="T:IronSoftware.Exceptions.LicensingException">Throws exception if the license is invalid</exception>
	public static void ValidateOrThrow(vrdcao product, string licensekey = null)
	{
		// With the switch set, this throws without trying any key.
		if (DisableDevelopmentEnvironmentDetection)
		{
			throw new IronSoftware.Exceptions.LicensingException(product);
		}

		// A null, empty or whitespace-only argument makes the method resolve the key itself.
		string key = (string.IsNullOrWhiteSpace(licensekey) ? ResolveLicenseKey(product) : licensekey);
		string detail;
		if (!Validate(product, key, out detail))
		{
			// detail can be null here, so an empty string is passed in its place.
			throw new IronSoftware.Exceptions.LicensingException(product, detail ?? "");
		}
	}

	public static DateTime? GetKeyDate(string licensekey)
	{
		// Blank input returns null without parsing. Any exception from vrdbzs.jieiyx is caught and
		// also yields null.
		if (string.IsNullOrWhiteSpace(licensekey))
		{
			DateTime? result = default(DateTime?);
			return result;
		}
		try
		{
			DateTime? result = vrdbzs.jieiyx(licensekey);
			return result;
		}
		catch
		{
			DateTime? result = default(DateTime?);
			return result;
		}
	}

	/// <summary>
	/// resolves the license key from environment or nuget packages or other resources
	/// </summary>
	/// <param name="product">product with appconfig key name and environment variable name</param>
	/// <returns></returns>
	public static string ResolveLicenseKey(vrdcao product)
	{
		// The value is trimmed, so whitespace-only text counts as unset. A set key wins over the
		// per-product cache and the package lookups.
		string text = LicenseKey?.Trim();
		if (text != null && string.Empty != text)
		{
			IronSoftware.Logger.Log(vrdccj.jwfycb(20781), ConsoleColor.DarkGreen);
			return text;
		}

		if (resolvedLicenseKeys.ContainsKey(product.upobew))
		{
			return resolvedLicenseKeys[product.upobew];
		}

		// Example: if both lookups below fail, this call returns null, but the stored empty string
		// stays, and later calls for the same product return that empty string without searching.
		resolvedLicenseKeys.Add(product.upobew, "");
		string text2 = null;
		// The first candidate package name is product.upobew with a fixed suffix; the second
		// candidate, at 273, is a fixed name.
		text = string.Concat(product.upobew, vrdccj.jwfycb(20760));
		text2 = text;
		text = ResolveNugetPackagePath(text2, product.upobeu);
		if (text != null && string.Empty != text)
		{
			resolvedLicenseKeys[product.upobew] = text;
			// The found path also goes into LicenseKey, through the setter, so later resolution
			// for any product returns this text first.
			LicenseKey = text;
			IronSoftware.Logger.Log(vrdccj.jwfycb(20964), ConsoleColor.DarkGreen);
			return text;
		}

		text2 = vrdccj.jwfycb(20946);
		text = ResolveNugetPackagePath(text2, product.upobeu);
		if (text != null && string.Empty != text)
		{
			resolvedLicenseKeys[product.upobew] = text;
			LicenseKey = text;
			IronSoftware.Logger.Log(vrdccj.jwfycb(20903), ConsoleColor.DarkGreen);
			return text;
		}

		return null;
	}

	/// <summary>
	/// Runs four checks in order and stops at the first failure. The two version checks give no
	/// detail, so each is paired with its own fixed message. Each helper builds its own vrdbzs and
	/// vrdbqh around the key.
	/// </summary>
	internal static bool PassesKeyChecks(string licensekey, vrdcao product, out string detail)
	{
		if (!PassesPrimaryCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (!PassesSecondaryCheck(licensekey, product, out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (!PassesVersionCheck(licensekey, product))
		{
			detail = vrdccj.jwfycb(20580);
			return vrdcck.jwfyce(0) != 0;
		}

		if (!PassesAlternateVersionCheck(licensekey, product))
		{
			detail = vrdccj.jwfycb(20565);
			return vrdcck.jwfyce(0) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(1) != 0;
	}

	/// <summary>
	/// Same four-step shape as PassesKeyChecks, but one vrdbqh instance serves all four checks, and
	/// the last two get fixed failure messages.
	/// </summary>
	internal static bool PassesDetailedKeyChecks(string licensekey, vrdcao product, out string detail)
	{
		vrdbzs keyData = new vrdbzs(licensekey, product);
		vrdbqh checker = new vrdbqh(keyData);
		if (!checker.awvjry(out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (!checker.awvjsa(out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		if (!checker.awvjsc())
		{
			detail = vrdccj.jwfycb(20491);
			return vrdcck.jwfyce(0) != 0;
		}

		if (!checker.awvjse())
		{
			detail = vrdccj.jwfycb(20735);
			return vrdcck.jwfyce(0) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(1) != 0;
	}

	internal static bool IsKeyValid(string licensekey)
	{
		// Only null and the empty string stop here; whitespace goes on to the split below.
		if (licensekey == null || "" == licensekey)
		{
			return vrdcck.jwfyce(0) != 0;
		}

		// The product name is the segment at index jwfyce(0) after splitting on the same character
		// code used as the first replacement argument in ResolveNugetPackagePath.
		string productName = licensekey.Split((char)vrdcck.jwfyce(56))[vrdcck.jwfyce(0)];
		vrdbzr product = new vrdbzr(productName);
		return PassesDetailedKeyChecks(licensekey, product, out var _);
	}

	/// <summary>
	/// On failure, the result carries the detail in wkptah and leaves wkptaj unset. On success,
	/// wkptaj is filled from a newly built vrdbzs.
	/// </summary>
	internal static vrdbzw GetKeyInfo(string licensekey, vrdcao product, out string detail)
	{
		if (!PassesDetailedKeyChecks(licensekey, product, out detail))
		{
			return new vrdbzw
			{
				wkptai = vrdcck.jwfyce(0) != 0,
				wkptah = detail
			};
		}

		vrdbzs keyData = new vrdbzs(licensekey, product);
		return new vrdbzw
		{
			wkptai = vrdcck.jwfyce(1) != 0,
			wkptaj = keyData.jieiyy()
		};
	}

	internal static bool PassesPrimaryCheck(string licensekey, vrdcao product, out string detail)
	{
		vrdbzs keyData = new vrdbzs(licensekey, product);
		vrdbqh checker = new vrdbqh(keyData);
		if (!checker.awvjrx(out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(1) != 0;
	}

	internal static bool PassesSecondaryCheck(string licensekey, vrdcao product, out string detail)
	{
		vrdbzs keyData = new vrdbzs(licensekey, product);
		vrdbqh checker = new vrdbqh(keyData);
		if (!checker.awvjrz(out detail))
		{
			return vrdcck.jwfyce(0) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(1) != 0;
	}

	/// <summary>
	/// Both version checks pass product.upobev to the checker and return its answer directly, with
	/// no detail.
	/// </summary>
	internal static bool PassesVersionCheck(string licensekey, vrdcao product)
	{
		vrdbzs keyData = new vrdbzs(licensekey, product);
		vrdbqh checker = new vrdbqh(keyData);
		return checker.awvjsb(product.upobev);
	}

	internal static bool PassesAlternateVersionCheck(string licensekey, vrdcao product)
	{
		vrdbzs keyData = new vrdbzs(licensekey, product);
		vrdbqh checker = new vrdbqh(keyData);
		return checker.awvjsd(product.upobev);
	}

	/// <summary>
	/// Hands the key and product to vrdbzg.bdqdez.
	/// </summary>
	internal static void RecordKey(string licensekey, vrdcao product)
	{
		vrdbzg.bdqdez(licensekey, product);
	}

	/// <summary>
	/// Makes the same vrdbzg.bdqdez call with the same arguments as RecordKey.
	/// </summary>
	internal static void RecordKeyAgain(string licensekey, vrdcao product)
	{
		vrdbzg.bdqdez(licensekey, product);
	}

	/// <summary>
	/// Validates the license key has been set and it's not empty or null
	/// </summary>
	/// <returns>
	/// false if key is valid
	/// true if it has errors
	/// </returns>
	private static bool HasMissingKey(string licensekey, out string detail)
	{
		// The return value has the opposite sense to the Passes* helpers, so a true-style result
		// means the key is missing. Whitespace-only keys are not caught here.
		if (licensekey == null || "" == licensekey)
		{
			detail = vrdccj.jwfycb(20623);
			return vrdcck.jwfyce(1) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(0) != 0;
	}

	private static bool HasProductError(vrdcao product, out string detail)
	{
		// An error is reported when wcwkoe's result, taken as 1 or 0, equals jwfyce(0); the detail
		// text comes from wcwkoe.
		return (vrdbzh.wcwkoe(product.upobew, out detail) ? 1 : 0) == vrdcck.jwfyce(0);
	}

	private static bool FailsSignatureCheck(string licensekey, vrdcao product, out string detail)
	{
		// A success from wcwkof returns at once. A non-success result or a LicensingException
		// counts as failure, and any detail wcwkof set is kept. Other exception types are not
		// caught.
		detail = null;
		try
		{
			if (vrdbzh.wcwkof(licensekey, product, out detail))
			{
				return vrdcck.jwfyce(0) != 0;
			}
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			if (detail == null)
			{
				detail = BuildInvalidKeyMessage(product, licensekey, ex.Message);
			}
			return vrdcck.jwfyce(1) != 0;
		}

		if (detail == null)
		{
			detail = BuildInvalidKeyMessage(product, licensekey);
		}
		return vrdcck.jwfyce(1) != 0;
	}

	private static bool FailsFormatCheck(string licensekey, vrdcao product, out string detail)
	{
		// aeoofe hands back a format string in detail, which is filled with product.upobew as {0}
		// and product.upobfa as {1}.
		if (vrdbzi.aeoofe(licensekey, out detail))
		{
			detail = string.Format(detail, product.upobew, product.upobfa);
			return vrdcck.jwfyce(1) != 0;
		}

		return vrdcck.jwfyce(0) != 0;
	}

	private static bool FailsAdditionalCheck(string licensekey, vrdcao product, out string detail)
	{
		detail = null;
		try
		{
			// The || short-circuits, so jisxtf runs only after pyoutf succeeds; either one failing
			// counts as failure.
			if (!vrdbqi.pyoutf(licensekey, product, out detail) || !vrdbyf.jisxtf(licensekey, product))
			{
				if (detail == null)
				{
					detail = BuildInvalidKeyMessage(product, licensekey);
				}
				return vrdcck.jwfyce(1) != 0;
			}
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			if (detail == null)
			{
				detail = BuildInvalidKeyMessage(product, licensekey, ex.Message);
			}
			return vrdcck.jwfyce(1) != 0;
		}

		return vrdcck.jwfyce(0) != 0;
	}

	private static bool FailsLicenseCheck(string licensekey, vrdcao product, out string detail)
	{
		try
		{
			// txskek reports failure only by throwing LicensingException, whose message becomes
			// the detail.
			vrdbsb.txskek(licensekey, product);
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			detail = ex.Message;
			return vrdcck.jwfyce(1) != 0;
		}

		detail = null;
		return vrdcck.jwfyce(0) != 0;
	}

	private static string BuildInvalidKeyMessage(vrdcao product, string licensekey, string reason = "")
	{
		// A reason is wrapped in two fixed text pieces only when it is non-blank. The full message
		// joins fixed pieces with the key, product.upobew, that optional reason and
		// product.upobey.
		string text = ((!string.IsNullOrWhiteSpace(reason)) ? (vrdccj.jwfycb(24426) + reason + vrdccj.jwfycb(24432)) : "");
		return vrdccj.jwfycb(24439) + licensekey + vrdccj.jwfycb(24393) + product.upobew + vrdccj.jwfycb(24400) + text + vrdccj.jwfycb(24413) + product.upobey + vrdccj.jwfycb(24494);
	}
}
