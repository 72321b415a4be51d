using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    static class LicenseManager
    {
        private const int Retry = 3;
        private static readonly string LicenseServer = nameof(LicenseServer);
        private static readonly string DefaultLicenseServer = "https://license-server.example/";
        private static readonly string DefaultLicenseUrl = "https://licensing.example/";
        private static LicenseFile _cachedLicense;
        private static bool _isMitLicense;

        /// <summary>
        /// Returns true on every path that does not throw, so callers only learn of failure through
        /// LicensingException. An empty key is accepted with no checks at all.
        /// </summary>
        internal static bool Validate(string key, LicenseContext context)
        {
            if (LicenseKeyInfo.IsEmpty(key)) return true;

            _isMitLicense = LicenseKeyInfo.IsMitLicense(key);
            var isTrial = LicenseKeyInfo.IsTrialLicense(key);
            // With online validation disabled, only MIT keys go on to be checked; every other key
            // is accepted here.
            if (!LicenseHelper.IsOnlineValidationEnabled() && !_isMitLicense)
            {
                return true;
            }

            // Loaded once per process and kept in the static field, so later calls reuse it until
            // SaveLicense replaces it.
            if (_cachedLicense == null)
            {
                _cachedLicense = LicenseStorage<LicenseFile>.Load(context.LicenseKey, "");
            }

            var storedLicense = StoredLicense.Find(context.LicenseKey ?? "", LicenseHash.Compute(key ?? "", context));
            var licenseRequest = LicenseRequest.Create<LicenseFile>(key, storedLicense != null ? storedLicense.Token : null);

            // Any mismatch with the request, expiry or a pending refresh forces the online path
            // below.
            if (IsCachedLicenseValid(licenseRequest, context))
            {
                // A valid cache is enough for non-trial keys; a trial key also needs the stored
                // file version to equal LicenseFile.CurrentVersion.
                if (!isTrial || IsCachedLicenseCurrent()) return true;
                Logger.Log($"The stored license for {Mask(context.LicenseKey)} is outdated, validating online.", ConsoleColor.DarkYellow);
            }

            Logger.Log($"Validating license key {Mask(context.LicenseKey)} online.", ConsoleColor.DarkYellow);

            // Blocks on the async call. A null result means the server could not be reached or its
            // response could not be parsed.
            var licenseResult = FindLicenseKey(licenseRequest).Result;

            if (licenseResult == null)
            {
                if (_isMitLicense)
                {
                    throw new LicensingException(GetUnreachableServerMessage(context));
                }

                // The count is checked before SaveLicense adds one, so a trial key gets three
                // provisional saves (1, 2, 3) and the fourth unreachable attempt throws.
                if (isTrial && HasReachedRetryLimit(Retry))
                {
                    throw new LicensingException(LicenseMessages.GetRetryLimitMessage(context, null));
                }
                SaveLicense(key, context, licenseRequest, false);
                return true;
            }

            // A missing IsProcessed value counts as processed; only an explicit false fails.
            if (licenseResult.IsProcessed.HasValue && !licenseResult.IsProcessed.Value)
            {
                var message = LicenseMessages.GetFailureMessage(context, licenseResult.LicenseError);
                throw new LicensingException(message);
            }

            // MIT keys need IsEnabled to be exactly true, so a missing value also fails.
            if (_isMitLicense && licenseResult.IsEnabled != true)
            {
                var message = LicenseMessages.GetFailureMessage(context, licenseResult.LicenseError);
                throw new LicensingException(message);
            }

            if (licenseResult.IsInvalid)
            {
                var message = LicenseMessages.GetInvalidKeyMessage(context, licenseResult.LicenseError);
                throw new LicensingException(message);
            }

            // A device mismatch is fatal only for trial keys; other keys are saved as verified.
            if (isTrial && licenseResult.IsDeviceMismatch)
            {
                var url = licenseResult.Portal?.Url ?? DefaultLicenseUrl;
                var message = LicenseMessages.GetDeviceMismatchMessage(context.LicenseKey, url, licenseResult.LicenseError);
                throw new LicensingException(message);
            }

            SaveLicense(key, context, licenseRequest, true);
            return true;
        }

        private static string GetUnreachableServerMessage(LicenseContext context)
        {
            return string.Concat(
                "Unable to validate the ",
                _isMitLicense ? "online" : "offline",
                " license key ",
                context.LicenseKey,
                " with the license server. Please check your network connection or visit ",
                context.LicenseUrl ?? DefaultLicenseUrl,
                " for more details.");
        }

        /// <summary>
        /// Every exception is caught and logged, so callers get null rather than an error.
        /// </summary>
        internal static async Task<RetrieveLicenseResult> FindLicenseKey(LicenseRequest licenseRequest)
        {
#pragma warning disable CA1031 // Do not catch general exception types
            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(20);
                    // The environment variable named LicenseServer, when set, replaces the default
                    // server address.
                    var licenseServer = Environment.GetEnvironmentVariable(LicenseServer) ?? DefaultLicenseServer;
                    var value = string.Concat(LicenseHelper.GetRequestPath(licenseServer), licenseRequest.ToQueryString());

                    var request = new HttpRequestMessage { Method = HttpMethod.Get, RequestUri = new Uri(string.Concat(licenseServer, value)) };
                    var responseMessage = await httpClient.SendAsync(request).ConfigureAwait(false);
                    Logger.Log("License server response: " + string.Format("status code {0}.", responseMessage.StatusCode), ConsoleColor.DarkYellow);

                    var stringContent = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var stringResult = LicenseHelper.GetOriginalString(stringContent);
                    Logger.Log("Retrieved license details: " + stringResult + ".", ConsoleColor.DarkYellow);

                    var result = RetrieveLicenseResult.FromString(stringResult);

                    if (null == result)
                    {
                        Logger.Log("Failed to read a valid license from the license server response.", ConsoleColor.DarkYellow);
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                // The map pairs the default server address with a label for the logged details.
                var exMsg = LicenseHelper.Details(ex.Message, new Dictionary<string, string>
                {
                    { DefaultLicenseServer, "default license server" }
                });
                Logger.Log("Failed to retrieve the license details: " + exMsg + ".", ConsoleColor.DarkYellow);
            }
#pragma warning restore CA1031 // Do not catch general exception types

            return null;
        }

        private static void SaveLicense(string key, LicenseContext context, LicenseRequest licenseRequest, bool isOnline)
        {
            Logger.Log(string.Concat(
                "License ",
                isOnline ? "validated" : "not validated",
                " online, storing ",
                isOnline ? "a verified" : "a provisional",
                " license for key ",
                Mask(context.LicenseKey),
                "."), ConsoleColor.DarkYellow);

            // Each validity period is 30 days; non-MIT keys always get one. An MIT key with 3
            // periods expires 90 days from now.
            var periods = LicenseKeyInfo.IsMitLicense(key) ? LicenseKeyInfo.GetValidityPeriods(key) : 1;
            var now = DateTime.UtcNow;
            var expiry = now.AddDays(periods * 30);
            // Replaces the cached license in memory and on storage, carrying the remote values
            // from the request so the next cache check can match them.
            _cachedLicense = new LicenseFile(key, isOnline, context.LicenseKey, expiry, GetFailedAttempts(isOnline))
            {
                RemoteSettings = licenseRequest.RemoteSettings,
                RemoteSchema = licenseRequest.RemoteSchema,
                RemoteAssets = licenseRequest.RemoteAssets
            };
            _cachedLicense.Save();
        }

        private static bool IsCachedLicenseValid(LicenseRequest licenseRequest, LicenseContext context)
        {
            if (_cachedLicense == null) return false;
            if (!_cachedLicense.IsIntact)
            {
                Logger.Log("The stored license could not be read.", ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.LicenseKey != context.LicenseKey)
            {
                Logger.Log("The stored license was issued for a different license key.", ConsoleColor.DarkYellow);
                return false;
            }
            // Checks run in this order and the first failure is logged; expiry is checked only
            // after all request values match.
            if (_cachedLicense.Hash != licenseRequest.Hash)
            {
                Logger.Log("The stored license hash does not match.", ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.RemoteSettings != licenseRequest.RemoteSettings)
            {
                Logger.Log("The stored license settings do not match.", ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.RemoteSchema != licenseRequest.RemoteSchema)
            {
                Logger.Log("The stored license schema does not match.", ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.RemoteAssets != licenseRequest.RemoteAssets)
            {
                Logger.Log("The stored license assets do not match.", ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.IsExpired)
            {
                Logger.Log("The stored license has expired. " + string.Format("Expired on {0}.", _cachedLicense.ExpiredOn), ConsoleColor.DarkYellow);
                return false;
            }
            if (_cachedLicense.NeedsRefresh)
            {
                Logger.Log("The stored license needs to be refreshed. " + string.Format("Valid until {0}.", _cachedLicense.ExpiresOn), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log("Using the stored license. " + string.Format("Valid until {0}.", _cachedLicense.ExpiresOn), ConsoleColor.DarkYellow);
            return true;
        }

        private static bool IsCachedLicenseCurrent()
        {
            if (_cachedLicense != null)
            {
                return _cachedLicense.Version == LicenseFile.CurrentVersion;
            }

            return false;
        }

        /// <summary>
        /// A verified save clears the count. A provisional save adds one: no cache gives 1, a
        /// stored count of 2 gives 3.
        /// </summary>
        private static int? GetFailedAttempts(bool isOnline)
        {
            if (isOnline) return null;

            return (_cachedLicense != null ? _cachedLicense.FailedAttempts.GetValueOrDefault() : 0) + 1;
        }

        private static bool HasReachedRetryLimit(int limit)
        {
            // A missing count never reaches the limit.
            if (_cachedLicense != null && _cachedLicense.FailedAttempts.HasValue)
            {
                return _cachedLicense.FailedAttempts.Value >= limit;
            }

            return false;
        }

        private static string Mask(string key)
        {
            // Keys of 8 characters or fewer are fully masked. "ABCD1234WXYZ" becomes
            // "ABCD****WXYZ".
            if (string.IsNullOrEmpty(key) || key.Length <= 8) return "****";
            return key.Substring(0, 4) + "****" + key.Substring(key.Length - 4);
        }
    }
}
