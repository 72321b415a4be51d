/*
 * Decides whether a license key may be used for a license context, returning true or throwing
 * LicensingException. Exempt keys pass at once, and outside Azure App Service so do non-customer
 * keys. Other keys are checked first against a process-wide LicenseServerCache, loaded lazily, and
 * only if that check fails against a remote server over HTTP. A missing server answer falls back
 * to saving an unverified cache entry, with an offline-use counter limiting repeated fallbacks for
 * offline keys; an answer is checked for validity, licensing, expiry and product match before a
 * verified entry is saved. The static fields hold this state across all calls.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Passed to HasOfflineKeyModeExceeded: an offline key whose saved OfflineUseCount is
        /// already 3 or more is refused when the server gives no answer.
        /// </summary>
        private const int MaxOfflineAttempts = 3;

        private static readonly string ServerEnvironmentVariable = StringTable.Get(7455);

        private static readonly string DefaultServerAddress = StringTable.Get(7561);

        private static readonly string DefaultProductName = StringTable.Get(7678);

        private static readonly string UpgradeLabel = StringTable.Get(7625);

        /// <summary>
        /// Null until first loaded; replaced in memory by each InitializeLicenseServerCache, and
        /// treated as "no cache" by every helper while null.
        /// </summary>
        private static LicenseServerCache _licenseServerCache;

        /// <summary>
        /// Set on each call from the key and read later by ConfigureBabelLicenseKeyException, so
        /// its wording follows the most recently checked key.
        /// </summary>
        private static bool _customerLicense = false;

        internal static bool AccessLicenseBabel(string key, LicenseContext context)
        {
            if (LicenseKeys.IsExempt(key))
            {
                return true;
            }

            // Must be set before the early return below, because that return depends on it.
            _customerLicense = LicenseKeys.IsCustomerKey(key);

            var offlineKeyEnabled = LicenseKeys.IsOfflineKey(key);

            if (!LicensingUtils.IsAzureAppService() && !_customerLicense)
            {
                return true;
            }

            if (_licenseServerCache == null)
            {
                // Loaded from storage once per process; later calls reuse this object until
                // InitializeLicenseServerCache replaces it.
                _licenseServerCache = LicenseAccess<LicenseServerCache>.Load(context.LicenseMode, "");
            }

            var applicationName = context.LicenseMode ?? "";

            var licenseKey = key ?? "";

            // Find may return no entry, in which case the ?. below passes null content to
            // LicenseHash.Create.
            var cachekey = LicenseCacheEntry.Find(applicationName, DeviceIdentity.Get(licenseKey, context));

            var accessLicense = LicenseHash.Create<LicenseServerCache>(key, cachekey?.Content);

            // A valid cache is enough for non-offline keys; an offline key also needs the current
            // cache version, otherwise the notice is logged and the code falls through to server
            // verification.
            if (HasValidCache(accessLicense, context))
            {
                if (!offlineKeyEnabled || IsCacheVersionCurrent())
                {
                    return true;
                }

                IronSoftware.Logger.Log(string.Concat(StringTable.Get(26573), context.LicenseMode, StringTable.Get(6217)), ConsoleColor.DarkYellow);
            }

            IronSoftware.Logger.Log(string.Concat(StringTable.Get(6212), context.LicenseMode, StringTable.Get(6217)), ConsoleColor.DarkYellow);

            // Blocks on the async call; VerifyLicenseAsync turns its own exceptions into null, so
            // null here means no request succeeded or the reply could not be parsed.
            var resultDetails = VerifyLicenseAsync(accessLicense).Result;

            // No server answer: customer keys fail outright; offline keys fail once their saved
            // count reaches the limit; otherwise an unverified entry is saved and the key
            // accepted. Example: saved OfflineUseCount 2 gives 2 >= 3 false, so the new entry gets
            // index 3; the next failed check sees 3 >= 3 and throws.
            if (resultDetails == null)
            {
                if (_customerLicense)
                    throw new LicensingException(ConfigureBabelLicenseKeyException(context));

                if (offlineKeyEnabled)
                {
                    if (HasOfflineKeyModeExceeded(MaxOfflineAttempts))
                        throw new LicensingException(LicenseMessages.OfflineKeyNotSupported(context, null));
                }

                if (LicenseKeys.ShowsNotice(key))
                {
                    var notice = context.NoticeText;
                    var label = UpgradeLabel;
                    Console.ForegroundColor = ConsoleColor.Green;
                    Console.WriteLine(LicenseMessages.Notice(notice, label));
                    Console.ResetColor();
                }

                InitializeLicenseServerCache(key, context, accessLicense, false);

                return true;
            }

            // IsValid is nullable and only an explicit false rejects; a missing value is not
            // treated as invalid.
            if (resultDetails.IsValid.HasValue && !resultDetails.IsValid.Value)
            {
                var detail = LicenseMessages.InvalidLicense(context, resultDetails.Message);

                throw new LicensingException(detail);
            }

            if (_customerLicense)
            {
                // Customer keys need IsLicensed to be exactly true; both false and null throw.
                if (resultDetails.IsLicensed != true)
                {
                    var detail = LicenseMessages.InvalidLicense(context, resultDetails.Message);

                    throw new LicensingException(detail);
                }
            }

            if (resultDetails.IsExpired)
            {
                var detail = LicenseMessages.ExpiredLicense(context, resultDetails.Message);

                throw new LicensingException(detail);
            }

            // Product mismatch is enforced only for offline keys; DefaultProductName stands in
            // when the answer names no product.
            if (offlineKeyEnabled)
            {
                if (resultDetails.IsProductMismatch)
                {
                    var licensedName = resultDetails.LicensedProduct?.Name ?? DefaultProductName;

                    var detail = LicenseMessages.ProductNotLicensed(context.LicenseMode, licensedName, resultDetails.Message);

                    throw new LicensingException(detail);
                }
            }

            // Saving with verified true also clears the offline counter, because
            // GetOfflineIndex(true) returns null.
            InitializeLicenseServerCache(key, context, accessLicense, true);
            return true;
        }

        private static string ConfigureBabelLicenseKeyException(LicenseContext context)
        {
            // The middle part is chosen by the customer flag from the last checked key, and a null
            // ProductName falls back to DefaultProductName.
            string[] parts = new[]
            {
                StringTable.Get(6426),
                _customerLicense ? StringTable.Get(6597) : StringTable.Get(6628),
                StringTable.Get(6584),
                context.LicenseMode,
                StringTable.Get(6572),
                context.ProductName ?? DefaultProductName,
                StringTable.Get(6887)
            };
            return string.Concat(parts);
        }

        /// <summary>
        /// Any exception inside the try block is logged and ends in null, as does a reply that
        /// TryParse cannot read; the status code is only logged, and the body is decoded whatever
        /// its value.
        /// </summary>
        internal static async Task<LicenseVerificationResult?> VerifyLicenseAsync(LicenseHash licenseHash)
        {
            try
            {
                using var client = new HttpClient();

                // Timeout in seconds comes from NumberTable rather than the HttpClient default.
                client.Timeout = TimeSpan.FromSeconds(NumberTable.GetDouble(4));

                // The environment variable, when set, overrides the default server address.
                var uri = Environment.GetEnvironmentVariable(ServerEnvironmentVariable) ?? DefaultServerAddress;

                // LicensingUtils.GetSeparator picks what goes between the base address and the
                // key's request path, based on the base address.
                var path = LicensingUtils.GetSeparator(uri) + licenseHash.GetRequestPath();

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(uri + path)
                };

                var response = await client.SendAsync(request).ConfigureAwait(false);

                IronSoftware.Logger.Log(string.Concat(StringTable.Get(7739), string.Format(StringTable.Get(7684), response.StatusCode)), ConsoleColor.DarkYellow);

                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                var obj = LicensingUtils.DecodeBase64(responseContent);

                var licensedResponse = LicenseVerificationResult.TryParse(obj);

                if (licensedResponse == null)
                {
                    IronSoftware.Logger.Log(StringTable.Get(7923), ConsoleColor.DarkYellow);
                }

                return licensedResponse;
            }
            catch (Exception ex)
            {
                // Occurrences of the default server address in the exception message are replaced
                // before the message is logged.
                var jsonContent = LicensingUtils.ReplaceAll(ex.Message, new Dictionary<string, string>
                    {
                        {DefaultServerAddress, StringTable.Get(7864)}
                    });

                var errMsg = string.Concat(StringTable.Get(7847), jsonContent, StringTable.Get(8038));

                IronSoftware.Logger.Log(errMsg, ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void InitializeLicenseServerCache(string licenseKey, LicenseContext context, LicenseHash accessLicense, bool verified)
        {
            string[] parts = new[]
            {
                StringTable.Get(6806),
                verified ? StringTable.Get(6968) : StringTable.Get(7023),
                StringTable.Get(6959),
                verified ? StringTable.Get(6935) : StringTable.Get(6939),
                StringTable.Get(6928),
                context.LicenseMode,
                StringTable.Get(6915)
            };

            IronSoftware.Logger.Log(string.Concat(parts), ConsoleColor.DarkYellow);

            // Lifetime is counted in periods: customer keys take theirs from the key, all others
            // get 1. Example: a key giving 2 periods yields validUntil = now plus 2 times the
            // NumberTable day count.
            var lifeSpan = LicenseKeys.IsCustomerKey(licenseKey) ? LicenseKeys.GetCachePeriods(licenseKey) : 1;

            var now = DateTime.UtcNow;

            var validUntil = now.AddDays(lifeSpan * NumberTable.Get(656));

            // The package, packages and dependency hashes are copied in so the next HasValidCache
            // call can compare them with a fresh LicenseHash; Save persists the entry after it
            // replaces the in-memory one.
            _licenseServerCache = new LicenseServerCache(licenseKey, verified, context.LicenseMode, validUntil, GetOfflineIndex(verified))
            {
                LicensePackageHash = accessLicense.PackageHash,
                LicensedPackagesHash = accessLicense.PackagesHash,
                LicensedDependenciesHash = accessLicense.DependenciesHash
            };

            _licenseServerCache.Save();
        }

        /// <summary>
        /// Checks run in order: loaded, IsValid, product name against LicenseMode, package key,
        /// three hashes, expiry and use limit; the first failure logs its reason and returns false.
        /// </summary>
        private static bool HasValidCache(LicenseHash accessLicense, LicenseContext context)
        {
            if (_licenseServerCache == null)
                return false;

            if (!_licenseServerCache.IsValid)
            {
                IronSoftware.Logger.Log(StringTable.Get(7254), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.ProductName != context.LicenseMode)
            {
                IronSoftware.Logger.Log(StringTable.Get(7233), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.LicensePackageKey != accessLicense.PackageKey)
            {
                IronSoftware.Logger.Log(StringTable.Get(7199), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.LicensePackageHash != accessLicense.PackageHash)
            {
                IronSoftware.Logger.Log(StringTable.Get(7418), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.LicensedPackagesHash != accessLicense.PackagesHash)
            {
                IronSoftware.Logger.Log(StringTable.Get(7382), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.LicensedDependenciesHash != accessLicense.DependenciesHash)
            {
                IronSoftware.Logger.Log(StringTable.Get(7346), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.HasExpired)
            {
                IronSoftware.Logger.Log(string.Concat(StringTable.Get(7308), string.Format(StringTable.Get(7542), _licenseServerCache.ValidUntil)), ConsoleColor.DarkYellow);
                return false;
            }

            if (_licenseServerCache.HasExceededLimit)
            {
                IronSoftware.Logger.Log(string.Concat(StringTable.Get(7519), string.Format(StringTable.Get(7495), _licenseServerCache.UseCount)), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log(string.Concat(StringTable.Get(7468), string.Format(StringTable.Get(7495), _licenseServerCache.UseCount)), ConsoleColor.DarkYellow);

            return true;
        }

        private static bool IsCacheVersionCurrent()
        {
            if (_licenseServerCache != null)
                return _licenseServerCache.Version == LicenseServerCache.CurrentVersion;

            return false;
        }

        /// <summary>
        /// Verified entries carry no offline index; otherwise the previous count plus one, with a
        /// missing count taken as 0, so both a first fallback and an absent cache give 1.
        /// </summary>
        private static int? GetOfflineIndex(bool verified)
        {
            if (verified)
                return null;

            if (_licenseServerCache != null)
                return _licenseServerCache.OfflineUseCount.GetValueOrDefault() + 1;

            return 1;
        }

        /// <summary>
        /// Only a recorded count can exceed the limit; no cache or a null count always returns
        /// false.
        /// </summary>
        private static bool HasOfflineKeyModeExceeded(int limit)
        {
            if (_licenseServerCache == null)
                return false;

            if (!_licenseServerCache.OfflineUseCount.HasValue)
                return false;

            return _licenseServerCache.OfflineUseCount.Value >= limit;
        }
    }
}
