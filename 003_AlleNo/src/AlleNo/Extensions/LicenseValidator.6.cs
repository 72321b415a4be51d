/*
 * Decides whether a license key may be used for a product, returning a boolean or throwing a
 * licensing exception. Validate first tries the cached record held in cachedLicense and, failing
 * that, asks pktdmy for a remote verdict. CacheResult then rebuilds and stores the record,
 * carrying an offline counter that HasReachedOfflineLimit and NextOfflineCount read. cachedLicense
 * and isStrictKey are static, so every call shares them.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions;

internal static partial class LicenseValidator
{
	private const int DefaultRetryCount = 3;

	private static readonly string DefaultMessage;

	private static readonly string SecondaryMessage;

	private static readonly string FallbackText;

	private static readonly string LicenseHelpText;

	/// <summary>
	/// Shared record: Validate loads it lazily for the first product it sees, CacheResult replaces
	/// it, and the other helpers only read it.
	/// </summary>
	private static ldyguo cachedLicense;

	/// <summary>
	/// Reset on each Validate call that gets past the first check, then read later by
	/// BuildLicenseDescription, so it reflects the most recent key.
	/// </summary>
	private static bool isStrictKey;

	private const int MaxRetryAttempts = 3;

	private const int BaseDelaySeconds = 2;

	private const int MaxOfflineValidations = 5;

	private const int RequestTimeoutSeconds = 10;

	private const double JitterFactor = 0.25;

	private static readonly Random random;

	private static readonly HttpClient httpClient;

	/// <summary>
	/// The attempt number picks one of three bases. The factor applied to the base is efufkx(3)
	/// plus efufkx(4) times a value in [0,1), so repeated retries spread out instead of firing
	/// together.
	/// </summary>
	private static TimeSpan GetRetryDelay(int attempt)
	{
		int baseSeconds;
		if (attempt == ldygyl.efufku(1))
		{
			baseSeconds = ldygyl.efufku(5);
		}
		else if (attempt == ldygyl.efufku(5))
		{
			baseSeconds = ldygyl.efufku(8);
		}
		else
		{
			baseSeconds = ldygyl.efufku(41);
		}
		double baseDelay = baseSeconds;
		double jitter = ldygyl.efufkx(4) * random.NextDouble();
		double delay = baseDelay * (ldygyl.efufkx(3) + jitter);
		return TimeSpan.FromSeconds(delay);
	}

	/// <summary>
	/// Order matters: early exits, then the cache, then a blocking remote check whose answer is
	/// tested against each rejection rule before success is cached.
	/// </summary>
	internal static bool Validate(string licenseKey, ldygwm info)
	{
		// When either key test on raoptn or raoptp matches, the method returns at once without
		// touching the cache or the network.
		if (ldygvc.raoptn(licenseKey) || ldygvc.raoptp(licenseKey))
		{
			return ldygyl.efufku(1) != 0;
		}
		isStrictKey = ldygvc.raoptm(licenseKey);
		bool hasGracePeriod = ldygvc.raopto(licenseKey);
		// Without strict mode and with swrdip false, the check is skipped and the method returns
		// the same value as the success path.
		if (!ldygve.swrdip() && !isStrictKey)
		{
			return ldygyl.efufku(1) != 0;
		}
		if (cachedLicense == null)
		{
			cachedLicense = ldygwh<ldyguo>.kckctk(info.ynbmgq, "");
		}
		string productName = info.ynbmgq;
		// Null product names and keys are replaced with empty strings so yuxxbi and jdcxyb always
		// get non-null input.
		if (productName == null)
		{
			productName = "";
		}
		string key = licenseKey;
		if (licenseKey == null)
		{
			key = "";
		}
		ldygxf keyInfo = ldygxf.yuxxbi(productName, ldygwb.jdcxyb(key, info));
		ldygvo license = ldygvo.gfskrr<ldyguo>(licenseKey, keyInfo?.ikinsa, info.ynbmgp);
		if (IsCachedLicenseValid(license, info))
		{
			// A grace-period key may use the cache only if the stored version equals
			// ldyguo.lgonrh. Otherwise the method logs and falls through to the remote check.
			if (!hasGracePeriod || HasCurrentCacheVersion())
			{
				return ldygyl.efufku(1) != 0;
			}
			IronSoftware.Logger.Log(string.Concat(ldygyk.efufkr(31521), info.ynbmgq, ldygyk.efufkr(31656)), (ConsoleColor)ldygyl.efufku(4));
		}
		IronSoftware.Logger.Log(string.Concat(ldygyk.efufkr(31662), info.ynbmgq, ldygyk.efufkr(31656)), (ConsoleColor)ldygyl.efufku(4));
		// Task.Run with .Result blocks the caller until pktdmy finishes. Any failure surfaces as
		// an AggregateException.
		ldygvh result = Task.Run(() => pktdmy(license, info)).Result;
		// A null result means no verdict. Strict keys and grace keys past the offline limit throw.
		// Other keys are cached as not valid and still pass.
		if (result == null)
		{
			if (isStrictKey)
			{
				throw new IronSoftware.Exceptions.LicensingException(ldyguw.axyout(info, null));
			}
			if (hasGracePeriod && HasReachedOfflineLimit(ldygyl.efufku(6)))
			{
				throw new IronSoftware.Exceptions.LicensingException(ldyguw.axyout(info, null));
			}
			if (hasGracePeriod && !HasReachedOfflineLimit(ldygyl.efufku(6)))
			{
				int? previousCount = cachedLicense?.xktfkc;
				// Computed the same way as NextOfflineCount, so the printed count matches what
				// CacheResult stores just after.
				int offlineCount = previousCount.GetValueOrDefault() + ldygyl.efufku(1);
				Console.ForegroundColor = (ConsoleColor)ldygyl.efufku(16);
				Console.WriteLine(ldyguw.axyoux(offlineCount, ldygyl.efufku(6)));
				Console.ResetColor();
			}
			else if (ldygvc.raoptp(licenseKey))
			{
				string productUrl = info.ynbmgw;
				string helpText = LicenseHelpText;
				Console.ForegroundColor = (ConsoleColor)ldygyl.efufku(16);
				Console.WriteLine(ldyguw.axyouw(productUrl, helpText));
				Console.ResetColor();
			}
			CacheResult(licenseKey, info, license, ldygyl.efufku(0) != 0);
			return ldygyl.efufku(1) != 0;
		}
		// Rejections are checked in a fixed order: an explicit false verdict, a strict key without
		// confirmation, the xucqeq flag, and finally xucqer on grace keys. Only the first match is
		// reported.
		if (result.xucqeo.HasValue && !result.xucqeo.Value)
		{
			string text = ldyguw.axyour(info, result.xucqen);
			throw new IronSoftware.Exceptions.LicensingException(text);
		}
		if (isStrictKey && result.xucqem != true)
		{
			string text2 = ldyguw.axyous(info, result.xucqen);
			throw new IronSoftware.Exceptions.LicensingException(text2);
		}
		if (result.xucqeq)
		{
			string text3 = ldyguw.axyous(info, result.xucqen);
			throw new IronSoftware.Exceptions.LicensingException(text3);
		}
		if (hasGracePeriod && result.xucqer)
		{
			string value = info.ynbmgq;
			// When xucqes is absent, the message falls back to efufku(1) and FallbackText.
			int valueOrDefault = result.xucqes?.vtvdls ?? ldygyl.efufku(1);
			string planName = result.xucqes?.vtvdly;
			if (planName == null)
			{
				planName = FallbackText;
			}
			string text4 = ldyguw.axyouu(value, valueOrDefault, planName, result.xucqen);
			throw new IronSoftware.Exceptions.LicensingException(text4);
		}
		// Caching as valid makes NextOfflineCount return null, clearing the offline counter.
		CacheResult(licenseKey, info, license, ldygyl.efufku(1) != 0);
		return ldygyl.efufku(1) != 0;
	}

	/// <summary>
	/// Joins the fragments in index order. Any slot left unassigned is null, which string.Concat
	/// treats as empty.
	/// </summary>
	private static string BuildLicenseDescription(ldygwm info)
	{
		string[] array = new string[ldygyl.efufku(12)];
		array[ldygyl.efufku(0)] = ldygyk.efufkr(31685);
		array[ldygyl.efufku(1)] = isStrictKey ? ldygyk.efufkr(31726) : ldygyk.efufkr(31736);
		array[ldygyl.efufku(5)] = ldygyk.efufkr(31257);
		array[ldygyl.efufku(6)] = info.ynbmgq;
		array[ldygyl.efufku(7)] = ldygyk.efufkr(31253);
		string planName = info.ynbmgu;
		if (planName == null)
		{
			planName = FallbackText;
		}
		array[ldygyl.efufku(8)] = planName;
		array[ldygyl.efufku(4)] = ldygyk.efufkr(31439);
		return string.Concat(array);
	}

	private static void CacheResult(string licenseKey, ldygwm info, ldygvo license, bool isValid)
	{
		string[] array = new string[ldygyl.efufku(12)];
		array[ldygyl.efufku(0)] = ldygyk.efufkr(31436);
		array[ldygyl.efufku(1)] = isValid ? ldygyk.efufkr(31459) : ldygyk.efufkr(31472);
		array[ldygyl.efufku(5)] = ldygyk.efufkr(31001);
		array[ldygyl.efufku(6)] = isValid ? ldygyk.efufkr(30985) : ldygyk.efufkr(30997);
		array[ldygyl.efufku(7)] = ldygyk.efufkr(30990);
		array[ldygyl.efufku(8)] = info.ynbmgq;
		array[ldygyl.efufku(4)] = ldygyk.efufkr(31037);
		IronSoftware.Logger.Log(string.Concat(array), (ConsoleColor)ldygyl.efufku(4));
		// Strict keys take their term from raopts. Other keys use efufku(1). The term is
		// multiplied by efufku(655) days from the current UTC time.
		int years = ldygvc.raoptm(licenseKey) ? ldygvc.raopts(licenseKey) : ldygyl.efufku(1);
		DateTime now = DateTime.UtcNow;
		DateTime expires = now.AddDays(years * ldygyl.efufku(655));
		// The three license fields are copied so IsCachedLicenseValid can compare them with a
		// freshly built license on the next call.
		cachedLicense = new ldyguo(licenseKey, isValid, info.ynbmgq, expires, NextOfflineCount(isValid))
		{
			xktfjz = license.huwsyb,
			xktfka = license.huwsyc,
			xktfkb = license.huwsyd
		};
		cachedLicense.kckctm();
	}

	/// <summary>
	/// Each check logs its reason and returns false on the first mismatch: xktfkd off, a different
	/// product, a different key value, any of the three copied fields differing, or xktfke or
	/// hfjxue set. Only a record that passes every check yields the success value.
	/// </summary>
	private static bool IsCachedLicenseValid(ldygvo license, ldygwm info)
	{
		if (cachedLicense == null)
		{
			return ldygyl.efufku(0) != 0;
		}
		if (!cachedLicense.xktfkd)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31027), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.hfjxtx != info.ynbmgq)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31010), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.hfjxtw != license.ycocxl)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31044), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.xktfjz != license.huwsyb)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31135), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.xktfka != license.huwsyc)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31155), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.xktfkb != license.huwsyd)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31191), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.xktfke)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(31221) + string.Format(ldygyk.efufkr(30739), cachedLicense.hfjxtz), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		if (cachedLicense.hfjxue)
		{
			IronSoftware.Logger.Log(ldygyk.efufkr(30724) + string.Format(ldygyk.efufkr(30764), cachedLicense.hfjxty), (ConsoleColor)ldygyl.efufku(4));
			return ldygyl.efufku(0) != 0;
		}
		IronSoftware.Logger.Log(ldygyk.efufkr(30805) + string.Format(ldygyk.efufkr(30764), cachedLicense.hfjxty), (ConsoleColor)ldygyl.efufku(4));
		return ldygyl.efufku(1) != 0;
	}

	/// <summary>
	/// With no cached record, the result is the failure value, so grace keys then go to the remote
	/// check.
	/// </summary>
	private static bool HasCurrentCacheVersion()
	{
		if (cachedLicense != null)
		{
			return cachedLicense.xktfjy == ldyguo.lgonrh;
		}
		return ldygyl.efufku(0) != 0;
	}

	/// <summary>
	/// A valid result returns null. An invalid one adds one step to the previous count, or starts
	/// from one step when nothing is cached.
	/// </summary>
	private static int? NextOfflineCount(bool isValid)
	{
		if (isValid)
		{
			return null;
		}
		int count;
		if (cachedLicense != null)
		{
			int? previousCount = cachedLicense.xktfkc;
			count = previousCount.GetValueOrDefault() + ldygyl.efufku(1);
		}
		else
		{
			count = ldygyl.efufku(1);
		}
		return count;
	}

	/// <summary>
	/// Reports the limit as reached once the stored count is no longer below it. No record or no
	/// count means not reached.
	/// </summary>
	private static bool HasReachedOfflineLimit(int limit)
	{
		if (cachedLicense != null && cachedLicense.xktfkc.HasValue)
		{
			return ((cachedLicense.xktfkc.Value < limit) ? 1 : 0) == ldygyl.efufku(0);
		}
		return ldygyl.efufku(0) != 0;
	}

	/// <summary>
	/// The HttpClient timeout comes from efufkx(5) seconds. The client and Random are created once
	/// and shared by all calls.
	/// </summary>
	static LicenseValidator()
	{
		DefaultMessage = ldygyk.efufkr(30817);
		SecondaryMessage = ldygyk.efufkr(32694);
		FallbackText = ldygyk.efufkr(30848);
		LicenseHelpText = ldygyk.efufkr(32630);
		isStrictKey = ldygyl.efufku(0) != 0;
		random = new Random();
		httpClient = new HttpClient
		{
			Timeout = TimeSpan.FromSeconds(ldygyl.efufkx(5))
		};
	}
}
