/*
 * Decides whether a product may run by checking a license key, and caches the outcome. A key comes
 * from the jrjjkx property, then a per-product cache, then text embedded in the product's
 * assembly. frdbpc runs the checks in a fixed order and stops at the first failure, each with its
 * own message. A passed check sets the shared licensed flag, so frdbpb then answers true for any
 * product until the key changes. Setting jrjjkw to true makes every check report failure or throw.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;

namespace AlleNo.Extensions;

internal static class vtthui
{
	/// <summary>
	/// Keyed by product.xukwim. An empty string marks a product whose assembly held no key, so
	/// later lookups skip the resource search.
	/// </summary>
	private static readonly ConcurrentDictionary<string, string> keysByProduct = new ConcurrentDictionary<string, string>();

	/// <summary>
	/// Only a cached true skips the checks in frdbpc; a cached false still lets every check run
	/// again.
	/// </summary>
	private static readonly ConcurrentDictionary<(string, vtthwh), bool> validationResults = new ConcurrentDictionary<(string, vtthwh), bool>();

	private static bool licensed;

	private static readonly object syncRoot = new object();

	private static string licenseKey = null;

	private static bool disabled;

	[EditorBrowsable(EditorBrowsableState.Never)]
	public static bool jrjjkw
	{
		get
		{
			return disabled;
		}
		set
		{
			disabled = value;
		}
	}

	public static string jrjjkx
	{
		get
		{
			return licenseKey;
		}
		set
		{
			vtthuq.dijdpv();
			// Assigning the same key again keeps the cache, while a new key clears the licensed
			// flag and every cached result.
			if (licenseKey != value)
			{
				licenseKey = value;
				licensed = bool.Parse("False");
				validationResults.Clear();
			}
		}
	}

	public static bool frdbpb(vtthwh product, bool allowExpired = false)
	{
		if (jrjjkw)
		{
			return bool.Parse("False");
		}
		lock (syncRoot)
		{
			// Once any product has passed frdbpc, this returns true for every product without
			// looking at the key.
			if (licensed)
			{
				return bool.Parse("True");
			}
		}
		return frdbpc(product, frdbpi(product), out var _, allowExpired);
	}

	public static bool frdbpc(vtthwh product, string key, out string message, bool allowExpired = false)
	{
		if (jrjjkw)
		{
			message = vtthyf.xmfnpq(3320);
			return bool.Parse("False");
		}
		if (IsKeyMissing(key, product, out message))
		{
			return bool.Parse("False");
		}
		// This lookup comes after the disabled and missing-key checks, so those two still fail
		// even when a true result is cached for the key.
		if (validationResults.TryGetValue((key, product), out var value) && value)
		{
			return bool.Parse("True");
		}
		if (FailsPreCheck(product, out message))
		{
			validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
			return bool.Parse("False");
		}
		if (FailsKeyValidation(key, product, out message))
		{
			validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
			return bool.Parse("False");
		}
		if (FailsEnvironmentCheck(key, out message))
		{
			validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
			return bool.Parse("False");
		}
		if (FailsExpiryCheck(key, product, out message))
		{
			// With allowExpired set, an expiry failure whose message starts with the string from
			// 3256 only logs a yellow warning and goes on to the remaining checks. Any other
			// expiry failure, or any failure with allowExpired unset, is cached as false.
			if (allowExpired && message != null && message.StartsWith(vtthyf.xmfnpq(3256)))
			{
				IronSoftware.Logger.Log(vtthyf.xmfnpq(3222) + product.xukwim + vtthyf.xmfnpq(3443), ConsoleColor.Yellow);
			}
			else
			{
				validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
				return bool.Parse("False");
			}
		}
		if (FailsKeyCheck(key, product, out message))
		{
			validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
			return bool.Parse("False");
		}
		if (FailsUsageCheck(key, product, out message))
		{
			validationResults.AddOrUpdate((key, product), bool.Parse("False"), ((string, vtthwh) pair, bool current) => bool.Parse("False"));
			return bool.Parse("False");
		}
		// Written without taking syncRoot. From here on it makes frdbpb skip validation for all
		// products.
		licensed = bool.Parse("True");
		validationResults.AddOrUpdate((key, product), bool.Parse("True"), ((string, vtthwh) pair, bool currentValue) => bool.Parse("True"));
		return bool.Parse("True");
	}

	/// <summary>
	/// Tries three resource names in turn and returns the first result that is not blank: the name
	/// as given, the name in lowercase, then the name with dots replaced by underscores. For
	/// example "A.Key" becomes "a.key" and then "A_Key". The third result is returned as it is,
	/// even if blank. Any exception is logged in red and gives null.
	/// </summary>
	public static string frdbpd(string resourceName, Assembly assembly)
	{
		string b = default(string);
		try
		{
			vtthya reader = new vtthya();
			b = reader.rfpcfi(resourceName, assembly);
			if (!string.IsNullOrWhiteSpace(b))
			{
				return b;
			}
			b = reader.rfpcfi(resourceName.ToLowerInvariant(), assembly);
			if (!string.IsNullOrWhiteSpace(b))
			{
				return b;
			}
			b = reader.rfpcfi(resourceName.Replace('.', '_'), assembly);
			return b;
		}
		catch (Exception ex)
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(3666), ex, ConsoleColor.Red);
		}
		return null;
	}

	[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
	public static bool frdbpe()
	{
		return frdbpf();
	}

	public static bool frdbpf()
	{
		// When jrjjkw is set this returns false without calling vtthuz.qghrqw.
		if (!jrjjkw)
		{
			return vtthuz.qghrqw();
		}
		return bool.Parse("False");
	}

	public static void frdbpg(vtthwh product, string key = null)
	{
		if (jrjjkw)
		{
			throw new IronSoftware.Exceptions.LicensingException(product);
		}
		// A key that is null, empty or whitespace counts as absent, so the stored or embedded key
		// is used instead. allowExpired is off, so an expired key always throws.
		string text = (string.IsNullOrWhiteSpace(key) ? frdbpi(product) : key);
		if (!frdbpc(product, text, out var message, bool.Parse("False")))
		{
			string text2 = message;
			if (text2 == null)
			{
				// The exception is never built with a null message.
				text2 = "";
			}
			throw new IronSoftware.Exceptions.LicensingException(text2);
		}
	}

	/// <summary>
	/// Returns null for a blank key or for any exception thrown while reading the key.
	/// </summary>
	public static DateTime? frdbph(string key)
	{
		if (string.IsNullOrWhiteSpace(key))
		{
			return null;
		}
		try
		{
			return vtthux.fgoejx(key);
		}
		catch
		{
		}
		return null;
	}

	public static string frdbpi(vtthwh product)
	{
		// A key set through jrjjkx comes before any per-product cached or embedded key.
		string text = (jrjjkx ?? "").Trim();
		if (text != null && text != "")
		{
			IronSoftware.Logger.Log(vtthyf.xmfnpq(3808), ConsoleColor.Yellow);
			return text;
		}
		if (keysByProduct.TryGetValue(product.xukwim, out var value))
		{
			return value;
		}
		string text2 = product.xukwim + vtthyf.xmfnpq(3745);
		text = frdbpd(text2, product.xukwik);
		if (text != null && text != "")
		{
			keysByProduct.AddOrUpdate(product.xukwim, text, (string key, string valueKey) => text);
			IronSoftware.Logger.Log(vtthyf.xmfnpq(3735), ConsoleColor.Yellow);
			// Setting jrjjkx clears validationResults if the key is new, and it makes this key the
			// first choice for every product from then on.
			jrjjkx = text;
			return text;
		}
		text2 = vtthyf.xmfnpq(3961);
		text = frdbpd(text2, product.xukwik);
		if (text != null && text != "")
		{
			keysByProduct.AddOrUpdate(product.xukwim, text, (string key, string valueKey) => text);
			IronSoftware.Logger.Log(vtthyf.xmfnpq(3924), ConsoleColor.Yellow);
			jrjjkx = text;
			return text;
		}
		// A miss is cached as "". The first call returns null, but later calls for the same
		// product return "" from the cache. IsKeyMissing treats both as missing.
		keysByProduct.TryAdd(product.xukwim, "");
		return null;
	}

	/// <summary>
	/// Keeps one dated record per product. The first call, or a call on a record without a date,
	/// stores now plus days and returns false. After that it returns true once that date, compared
	/// by UTC calendar day, is today or earlier. For example, with 2 days left TotalDays is 2 and
	/// the result is false; on the day itself it is 0 and the result is true.
	/// </summary>
	public static bool frdbpj(vtthwh product, int days)
	{
		vtthxc value = vtthwc<vtthxc>.ircbvs(product.xukwim ?? "", vtthuq.dijdps());
		if (value == null)
		{
			value = new vtthxc
			{
				rxmpio = vtthuq.dijdps(),
				cyyilv = product.xukwim
			};
			DateTime value2 = DateTime.UtcNow;
			value.rxmpip = value2.AddDays(days);
			value.ircbvu();
			return bool.Parse("False");
		}
		DateTime? rxmpip = value.rxmpip;
		if (!rxmpip.HasValue)
		{
			DateTime value3 = DateTime.UtcNow;
			value.rxmpip = value3.AddDays(days);
			value.ircbvu();
			return bool.Parse("False");
		}
		rxmpip = value.rxmpip;
		TimeSpan timeSpan = rxmpip!.Value.Date - DateTime.UtcNow.Date;
		return timeSpan.TotalDays <= 0.0;
	}

	public static string frdbpk(string key)
	{
		if (string.IsNullOrWhiteSpace(key))
		{
			return null;
		}
		try
		{
			return vtthux.fgoeju(key);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Runs four checks in order and stops at the first failure. frdbpr and frdbps give no message
	/// of their own, so fixed texts are used for them.
	/// </summary>
	internal static bool frdbpl(string key, vtthwh product, out string message)
	{
		if (!frdbpp(key, product, out message))
		{
			return bool.Parse("False");
		}
		if (!frdbpq(key, product, out message))
		{
			return bool.Parse("False");
		}
		if (!frdbpr(key, product))
		{
			message = vtthyf.xmfnpq(2293);
			return bool.Parse("False");
		}
		if (!frdbps(key, product))
		{
			message = vtthyf.xmfnpq(2271);
			return bool.Parse("False");
		}
		message = null;
		return bool.Parse("True");
	}

	internal static bool frdbpm(string key, vtthwh product, out string message)
	{
		vtthux license = new vtthux(key, product);
		vtthll checker = new vtthll(license);
		if (!checker.wrvfde(product, out message))
		{
			return bool.Parse("False");
		}
		if (!checker.wrvfdg(product, out message))
		{
			return bool.Parse("False");
		}
		// The last two checks give no message, so a fixed text is wrapped with the product by
		// vtthur.timjdg.
		if (!checker.wrvfdi())
		{
			string text = vtthyf.xmfnpq(2209);
			message = vtthur.timjdg(product, text);
			return bool.Parse("False");
		}
		if (!checker.wrvfdk())
		{
			string text2 = vtthyf.xmfnpq(2419);
			message = vtthur.timjdg(product, text2);
			return bool.Parse("False");
		}
		message = null;
		return bool.Parse("True");
	}

	internal static bool frdbpn(string key)
	{
		if (key == null || key == "" || bool.Parse("False"))
		{
			return bool.Parse("False");
		}
		// The product name is the text before the first dot; a key with no dot uses the whole key.
		// For "AB.CD.EF" the name is "AB". The message is thrown away and only the result is
		// returned.
		string text = key.Split('.')[0];
		vtthwh product = new vtthuw(text);
		string message;
		return frdbpm(key, product, out message);
	}

	internal static vtthvc frdbpo(string key, vtthwh product, out string message)
	{
		if (!frdbpm(key, product, out message))
		{
			bool? txhqbi = bool.Parse("False");
			return new vtthvc
			{
				txhqbi = txhqbi,
				txhqbh = message
			};
		}
		// Parsed a second time, after frdbpm passes, to read the details returned in txhqbj.
		vtthux license = new vtthux(key, product);
		bool? txhqbi2 = bool.Parse("True");
		return new vtthvc
		{
			txhqbi = txhqbi2,
			txhqbj = license.fgoejy()
		};
	}

	internal static bool frdbpp(string key, vtthwh product, out string message)
	{
		vtthll checker = new vtthll(new vtthux(key, product));
		if (!checker.wrvfdd(product, out message))
		{
			return bool.Parse("False");
		}
		message = null;
		return bool.Parse("True");
	}

	internal static bool frdbpq(string key, vtthwh product, out string message)
	{
		vtthll checker = new vtthll(new vtthux(key, product));
		if (!checker.wrvfdf(product, out message))
		{
			return bool.Parse("False");
		}
		message = null;
		return bool.Parse("True");
	}

	internal static bool frdbpr(string key, vtthwh product)
	{
		vtthll checker = new vtthll(new vtthux(key, product));
		return checker.wrvfdh(product.xukwil, product);
	}

	internal static bool frdbps(string key, vtthwh product)
	{
		vtthll checker = new vtthll(new vtthux(key, product));
		return checker.wrvfdj(product.xukwil, product);
	}

	/// <summary>
	/// frdbpt and frdbpu both forward to the same vtthuk.uojfjq call with the same arguments.
	/// </summary>
	internal static void frdbpt(string key, vtthwh product)
	{
		vtthuk.uojfjq(key, product);
	}

	internal static void frdbpu(string key, vtthwh product)
	{
		vtthuk.uojfjq(key, product);
	}

	private static bool IsKeyMissing(string key, vtthwh product, out string message)
	{
		// Only null or "" count as missing, so a key made of spaces goes on to the later checks.
		if (key == null || key == "" || bool.Parse("False"))
		{
			message = vtthur.timjdf(product);
			return bool.Parse("True");
		}
		message = null;
		return bool.Parse("False");
	}

	private static bool FailsPreCheck(vtthwh product, out string message)
	{
		return vtthul.lcvalv(product, out message) == bool.Parse("False");
	}

	/// <summary>
	/// A LicensingException counts as a failure. The message it gives is used only when the callee
	/// set no message of its own; other exception types pass to the caller.
	/// </summary>
	private static bool FailsKeyCheck(string key, vtthwh product, out string message)
	{
		message = null;
		try
		{
			if (!vtthul.lcvalw(key, product, out message))
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildInvalidKeyMessage(product);
				}
				return bool.Parse("True");
			}
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			if (string.IsNullOrEmpty(message))
			{
				message = BuildInvalidKeyMessage(product, ex.Message);
			}
			return bool.Parse("True");
		}
		return bool.Parse("False");
	}

	private static bool FailsEnvironmentCheck(string key, out string message)
	{
		bool num = vtthuz.qghrqx();
		// Fails only when vtthux.fgoejv accepts the key and vtthuz.qghrqx returns false.
		if (vtthux.fgoejv(key) && !num)
		{
			message = vtthur.timjdk(num);
			return bool.Parse("True");
		}
		message = null;
		return bool.Parse("False");
	}

	private static bool FailsKeyValidation(string key, vtthwh product, out string message)
	{
		// Unlike the other checks here, nsalis returning true means the key failed.
		if (vtthum.nsalis(key, product, out message))
		{
			return bool.Parse("True");
		}
		return bool.Parse("False");
	}

	private static bool FailsUsageCheck(string key, vtthwh product, out string message)
	{
		message = null;
		try
		{
			// Both checks must pass. dgvqju runs only after cgksmb passes, and it gives no
			// message, so the default message covers its failure.
			if (!vtthlm.cgksmb(key, product, out message) || !vtthtj.dgvqju(key, product))
			{
				if (string.IsNullOrEmpty(message))
				{
					message = BuildInvalidKeyMessage(product);
				}
				return bool.Parse("True");
			}
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			if (string.IsNullOrEmpty(message))
			{
				message = BuildInvalidKeyMessage(product, ex.Message);
			}
			return bool.Parse("True");
		}
		return bool.Parse("False");
	}

	private static bool FailsExpiryCheck(string key, vtthwh product, out string message)
	{
		try
		{
			// daainq reports failure by throwing a LicensingException. Its message becomes the
			// text tested in frdbpc for the allowExpired prefix.
			vtthnf.daainq(key, product);
			message = null;
			return bool.Parse("False");
		}
		catch (IronSoftware.Exceptions.LicensingException ex)
		{
			message = ex.Message;
			return bool.Parse("True");
		}
	}

	private static string BuildInvalidKeyMessage(vtthwh product, string detail = "")
	{
		// A non-blank detail is placed between two fixed strings. Without one, an empty text is
		// passed on.
		string text = ((!string.IsNullOrWhiteSpace(detail)) ? (vtthyf.xmfnpq(2665) + detail + vtthyf.xmfnpq(2643)) : "");
		return vtthur.timjdg(product, text);
	}
}
