/*
 * Decides whether a product may run by checking a license key and caching each verdict. Keys come
 * from the LicenseKey property or from configuration via ReadConfiguredKey, and GetLicenseKey
 * remembers configured keys per product. ValidateLicense runs an ordered chain of Fails* checks
 * and stores the outcome per key and product pair. IsLicensed and EnsureLicensed sit on top of
 * that chain. The remaining helpers parse key data for expiry, details, scope and terms. All state
 * is static and shared across threads, and ForceUnlicensed overrides the public entry points.
 */
using IronSoftware.Exceptions;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;

namespace AlleNo.Extensions
{
	internal static class LicenseManager
	{
		/// <summary>
		/// Maps a product's umvyye value to the key found in configuration. It holds an empty
		/// string when no key was found.
		/// </summary>
		private static readonly ConcurrentDictionary<string, string> licenseKeyCache;

		/// <summary>
		/// Holds the last verdict for each key and product pair. Setting a different LicenseKey
		/// clears it.
		/// </summary>
		private static readonly ConcurrentDictionary<(string key, pmjcve licenseType), bool> validationCache;

		/// <summary>
		/// Set by any successful ValidateLicense, whatever the product. IsLicensed then returns
		/// true for every product until LicenseKey changes.
		/// </summary>
		private static bool isLicensed;

		private static readonly object syncRoot;

		private static string configuredLicenseKey;

		private static bool forceUnlicensed;

		static LicenseManager()
		{
			licenseKeyCache = new ConcurrentDictionary<string, string>();
			isLicensed = false;
			validationCache = new ConcurrentDictionary<(string key, pmjcve licenseType), bool>();
			syncRoot = new object();
			forceUnlicensed = false;
			configuredLicenseKey = null;
		}

		/// <summary>
		/// Hidden from editor completion. When true, IsLicensed, ValidateLicense and
		/// DevelopmentEnvironmentDetected return false, and EnsureLicensed throws before any key is
		/// read.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool ForceUnlicensed
		{
			get
			{
				return forceUnlicensed;
			}
			set
			{
				forceUnlicensed = value;
			}
		}

		public static string LicenseKey
		{
			get
			{
				return configuredLicenseKey;
			}
			set
			{
				// Assigning the same value keeps the cached verdicts. A different value drops them
				// so the next check runs the full chain again.
				if (configuredLicenseKey != value)
				{
					configuredLicenseKey = value;
					isLicensed = false;
					validationCache.Clear();
				}
			}
		}

		public static bool IsLicensed(pmjcve product)
		{
			if (ForceUnlicensed)
			{
				return false;
			}
			// Reading the global flag first skips key lookup once any product has validated.
			lock (syncRoot)
			{
				if (isLicensed)
				{
					return true;
				}
			}
			return ValidateLicense(product, GetLicenseKey(product), out _);
		}

		public static bool ValidateLicense(pmjcve product, string licenseKey, out string message)
		{
			if (ForceUnlicensed)
			{
				message = pmjcxa.qwfbnk(7785);
				return false;
			}
			// The missing-key and ForceUnlicensed results are never cached, so they are
			// re-evaluated on every call.
			if (IsKeyMissing(licenseKey, product, out message))
			{
				return false;
			}
			// A cache hit returns without setting a message, so message stays null. For a cached
			// failure, EnsureLicensed then throws with an empty message.
			if (validationCache.TryGetValue((licenseKey, product), out var cached))
			{
				return cached;
			}
			// Checks run in a fixed order and the first failure wins. Each failure caches false
			// for this pair.
			if (FailsProductCheck(product, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			if (FailsKeyLookup(licenseKey, product, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			if (FailsEnvironmentCheck(licenseKey, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			if (FailsKeyValidation(licenseKey, product, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			if (FailsKeyCheck(licenseKey, product, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			if (FailsKeyUsageCheck(licenseKey, product, out message))
			{
				validationCache.AddOrUpdate((licenseKey, product), false, (_, _) => false);
				return false;
			}
			isLicensed = true;
			validationCache.AddOrUpdate((licenseKey, product), true, (_, _) => true);
			return true;
		}

		/// <summary>
		/// Tries three spellings of the setting name and returns the first non-blank value. The
		/// third result is returned as is. Any exception is logged and gives null.
		/// </summary>
		public static string ReadConfiguredKey(string settingName, Assembly assembly)
		{
			try
			{
				pmjcwv reader = new pmjcwv();
				string text = reader.anteaq(settingName, assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				text = reader.anteaq(settingName.ToLowerInvariant(), assembly);
				if (!string.IsNullOrWhiteSpace(text))
				{
					return text;
				}
				// Third attempt: the setting name with every occurrence of one character replaced
				// by another.
				text = reader.anteaq(settingName.Replace((char)pmjcxb.qwfbnn(64), (char)pmjcxb.qwfbnn(50)), assembly);
				return text;
			}
			catch (Exception ex)
			{
				global::IronSoftware.Logger.Log(pmjcxa.qwfbnk(24963), ex, (ConsoleColor)pmjcxb.qwfbnn(7));
			}
			return null;
		}

		[Obsolete("The method is renamed to DevelopmentEnvironmentDetected, please use that. This method will be removed in future releases")]
		public static bool IsDevelopmentEnvironment()
		{
			return DevelopmentEnvironmentDetected();
		}

		public static bool DevelopmentEnvironmentDetected()
		{
			if (!ForceUnlicensed)
			{
				return pmjctz.gheres();
			}
			return false;
		}

		/// <summary>
		/// An explicit non-blank licenseKey takes precedence over the configured one. A failed
		/// validation becomes a LicensingException carrying the chain's message.
		/// </summary>
		public static void EnsureLicensed(pmjcve product, string licenseKey = null)
		{
			if (ForceUnlicensed)
			{
				throw new LicensingException(product);
			}
			string key = string.IsNullOrWhiteSpace(licenseKey) ? GetLicenseKey(product) : licenseKey;
			if (!ValidateLicense(product, key, out var licenseExceptionMessage))
			{
				throw new LicensingException(licenseExceptionMessage ?? "");
			}
		}

		/// <summary>
		/// Returns null for a blank key and for any exception thrown while reading the key.
		/// </summary>
		public static DateTime? GetExpiryDate(string licenseKey)
		{
			if (string.IsNullOrWhiteSpace(licenseKey))
			{
				return null;
			}
			try
			{
				return pmjctx.twjced(licenseKey);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Lookup order: the LicenseKey property, then the per-product cache, then the
		/// product-specific setting, then a shared setting.
		/// </summary>
		public static string GetLicenseKey(pmjcve product)
		{
			string key = (LicenseKey ?? "").Trim();
			if (key != "")
			{
				global::IronSoftware.Logger.Log(pmjcxa.qwfbnk(24668), (ConsoleColor)pmjcxb.qwfbnn(4));
				return key;
			}
			// After a failed lookup the cache holds an empty string for this product. Later calls
			// therefore return "" instead of null, and IsKeyMissing treats both alike.
			if (licenseKeyCache.TryGetValue(product.umvyye, out var value))
			{
				return value;
			}
			key = ReadConfiguredKey(product.umvyye + pmjcxa.qwfbnk(24603), product.umvyyc);
			if (key != null && key != "")
			{
				licenseKeyCache.AddOrUpdate(product.umvyye, key, (_, _) => key);
				// Setting LicenseKey here means later calls return from the first branch, for
				// every product.
				LicenseKey = key;
				global::IronSoftware.Logger.Log(pmjcxa.qwfbnk(24622), (ConsoleColor)pmjcxb.qwfbnn(4));
				return key;
			}
			key = ReadConfiguredKey(pmjcxa.qwfbnk(24820), product.umvyyc);
			if (key != null && key != "")
			{
				licenseKeyCache.AddOrUpdate(product.umvyye, key, (_, _) => key);
				LicenseKey = key;
				global::IronSoftware.Logger.Log(pmjcxa.qwfbnk(24815), (ConsoleColor)pmjcxb.qwfbnn(4));
				return key;
			}
			// TryAdd keeps any key another thread stored meanwhile.
			licenseKeyCache.TryAdd(product.umvyye, "");
			return null;
		}

		/// <summary>
		/// The first call for a product creates the trial record, sets its end date trialDays ahead
		/// and calls wmajwa. It reports not expired.
		/// </summary>
		public static bool IsTrialExpired(pmjcve product, int trialDays)
		{
			pmjcvx trial = pmjcuz<pmjcvx>.wmajvy(product.umvyye ?? "", pmjctq.yskwhx());
			if (trial == null)
			{
				trial = new pmjcvx();
				trial.rscbtc = pmjctq.yskwhx();
				trial.slmvcn = product.umvyye;
				trial.rscbtd = DateTime.UtcNow.AddDays(trialDays);
				trial.wmajwa();
				return false;
			}
			if (!trial.rscbtd.HasValue)
			{
				trial.rscbtd = DateTime.UtcNow.AddDays(trialDays);
				trial.wmajwa();
				return false;
			}
			DateTime endDate = trial.rscbtd.Value;
			// Only calendar dates are compared. An end date three days ahead gives 3 and is not
			// expired, while today's date gives 0 and counts as expired.
			double totalDays = (endDate.Date - DateTime.UtcNow.Date).TotalDays;
			return totalDays <= 0.0;
		}

		/// <summary>
		/// Returns null for a blank key and for any exception thrown while reading the key.
		/// </summary>
		public static string GetLicenseDetails(string licenseKey)
		{
			if (string.IsNullOrWhiteSpace(licenseKey))
			{
				return null;
			}
			try
			{
				return pmjctx.twjcea(licenseKey);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Runs the format, product, allowed-version and supported-version checks in order. It
		/// returns the first failure's message, or null on success.
		/// </summary>
		internal static bool ValidateKeyScope(string licenseKey, pmjcve product, out string message)
		{
			if (!ValidateKeyFormat(licenseKey, product, out message))
			{
				return false;
			}
			if (!ValidateKeyProduct(licenseKey, product, out message))
			{
				return false;
			}
			if (!IsKeyVersionAllowed(licenseKey, product))
			{
				message = pmjcxa.qwfbnk(25408);
				return false;
			}
			if (!IsKeyVersionSupported(licenseKey, product))
			{
				message = pmjcxa.qwfbnk(25454);
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Four checks on one pmjckl. The first two supply their own message, and the last two get
		/// a fixed reason formatted for the product.
		/// </summary>
		internal static bool ValidateKeyTerms(string licenseKey, pmjcve product, out string message)
		{
			pmjctx keyData = new pmjctx(licenseKey, product);
			pmjckl checker = new pmjckl(keyData);
			if (!checker.lspsxs(product, out message))
			{
				return false;
			}
			if (!checker.lspsxu(product, out message))
			{
				return false;
			}
			if (!checker.lspsxw())
			{
				string reason = pmjcxa.qwfbnk(25587);
				message = pmjctr.kulwpo(product, reason);
				return false;
			}
			if (!checker.lspsxy())
			{
				string reason2 = pmjcxa.qwfbnk(25532);
				message = pmjctr.kulwpo(product, reason2);
				return false;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Derives the product from the key text before the first occurrence of a separator
		/// character. A key without that character is used whole as the product name.
		/// </summary>
		internal static bool IsValidKey(string licenseKey)
		{
			if (string.IsNullOrEmpty(licenseKey))
			{
				return false;
			}
			string productName = licenseKey.Split((char)pmjcxb.qwfbnn(64))[0];
			pmjcve product = new pmjctw(productName);
			return ValidateKeyTerms(licenseKey, product, out _);
		}

		/// <summary>
		/// On success a fresh pmjctx supplies hicjll, and hicjlj is left unset.
		/// </summary>
		internal static pmjcuc GetValidationResult(string licenseKey, pmjcve product, out string message)
		{
			if (!ValidateKeyTerms(licenseKey, product, out message))
			{
				return new pmjcuc
				{
					hicjlk = false,
					hicjlj = message
				};
			}
			pmjctx keyData = new pmjctx(licenseKey, product);
			return new pmjcuc
			{
				hicjlk = true,
				hicjll = keyData.twjcee()
			};
		}

		/// <summary>
		/// Like the following helpers, this builds its own pmjctx and pmjckl for one check.
		/// </summary>
		internal static bool ValidateKeyFormat(string licenseKey, pmjcve product, out string message)
		{
			pmjctx keyData = new pmjctx(licenseKey, product);
			pmjckl checker = new pmjckl(keyData);
			if (!checker.lspsxr(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		internal static bool ValidateKeyProduct(string licenseKey, pmjcve product, out string message)
		{
			pmjctx keyData = new pmjctx(licenseKey, product);
			pmjckl checker = new pmjckl(keyData);
			if (!checker.lspsxt(product, out message))
			{
				return false;
			}
			message = null;
			return true;
		}

		internal static bool IsKeyVersionAllowed(string licenseKey, pmjcve product)
		{
			pmjctx keyData = new pmjctx(licenseKey, product);
			pmjckl checker = new pmjckl(keyData);
			// Both version helpers pass the product's umvyyd value to the checker.
			return checker.lspsxv(product.umvyyd, product);
		}

		internal static bool IsKeyVersionSupported(string licenseKey, pmjcve product)
		{
			pmjctx keyData = new pmjctx(licenseKey, product);
			pmjckl checker = new pmjckl(keyData);
			return checker.lspsxx(product.umvyyd, product);
		}

		/// <summary>
		/// ReportKeyUsage and TrackKeyUsage make the same call.
		/// </summary>
		internal static void ReportKeyUsage(string licenseKey, pmjcve product)
		{
			pmjctk.grtyps(licenseKey, product);
		}

		internal static void TrackKeyUsage(string licenseKey, pmjcve product)
		{
			pmjctk.grtyps(licenseKey, product);
		}

		private static bool IsKeyMissing(string licenseKey, pmjcve product, out string message)
		{
			if (string.IsNullOrEmpty(licenseKey))
			{
				message = pmjctr.kulwpn(product);
				return true;
			}
			message = null;
			return false;
		}

		private static bool FailsProductCheck(pmjcve product, out string message)
		{
			if (pmjctl.gajyth(product, out message))
			{
				return false;
			}
			return true;
		}

		private static bool FailsKeyCheck(string licenseKey, pmjcve product, out string message)
		{
			message = null;
			try
			{
				if (!pmjctl.gajyti(licenseKey, product, out message))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = FormatLicenseError(product);
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = FormatLicenseError(product, ex.Message);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fails only when twjceb accepts the key and gheret returns false. The message is
		/// therefore always built from false.
		/// </summary>
		private static bool FailsEnvironmentCheck(string licenseKey, out string message)
		{
			bool flag = pmjctz.gheret();
			if (pmjctx.twjceb(licenseKey) && !flag)
			{
				message = pmjctr.kulwps(flag);
				return true;
			}
			message = null;
			return false;
		}

		private static bool FailsKeyLookup(string licenseKey, pmjcve product, out string message)
		{
			if (pmjctm.kjlnoy(licenseKey, product, out message))
			{
				return true;
			}
			return false;
		}

		private static bool FailsKeyUsageCheck(string licenseKey, pmjcve product, out string message)
		{
			message = null;
			try
			{
				// Short-circuit evaluation means owmbvx runs only when fjsgms passes. A message
				// set by fjsgms is kept; otherwise a generic one is formatted.
				if (!pmjckm.fjsgms(licenseKey, product, out message) || !pmjcsj.owmbvx(licenseKey, product))
				{
					if (string.IsNullOrEmpty(message))
					{
						message = FormatLicenseError(product);
					}
					return true;
				}
			}
			catch (LicensingException ex)
			{
				if (string.IsNullOrEmpty(message))
				{
					message = FormatLicenseError(product, ex.Message);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// qeesvn signals failure only by throwing LicensingException. Other exception types
		/// propagate to the caller of ValidateLicense.
		/// </summary>
		private static bool FailsKeyValidation(string licenseKey, pmjcve product, out string message)
		{
			try
			{
				pmjcmf.qeesvn(licenseKey, product);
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
		/// A blank detail adds nothing. Otherwise the detail is wrapped between two fixed strings
		/// before being passed to kulwpo.
		/// </summary>
		private static string FormatLicenseError(pmjcve product, string detail = "")
		{
			string text = string.IsNullOrWhiteSpace(detail) ? "" : (pmjcxa.qwfbnk(25193) + detail + pmjcxa.qwfbnk(25111));
			return pmjctr.kulwpo(product, text);
		}
	}
}
