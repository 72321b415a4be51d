/*
 * Decides whether a license key may be used by trusting some keys outright, reusing a cached
 * result, or asking a remote server. ValidateLicenseKey drives the flow: it loads the cache into
 * the shared _currentLicense, compares it with the current product and machine in
 * IsCachedLicenseValid, and otherwise calls GetValidationResponse, which wraps one HTTP GET in a
 * Polly retry policy timed by CalculateExponentialBackoff. Each online check that does not throw
 * ends in UpdateCurrentLicense, which replaces and saves _currentLicense, so later calls read what
 * it wrote. _currentLicense and _isBetaOk are static and shared by every caller.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;
using Polly;

namespace AlleNo.Extensions
{
    /// Contains all code and logic that are part of secure license checking
    internal static class Licensing
    {
        #region Runtime License Verification

        // Configuration
        private const int MaxRetries = 3; // Retry up to 3 times
        /// <summary>
        /// Read again on every attempt in AttemptValidationAsync; when the variable is set, its
        /// value replaces Server as the host.
        /// </summary>
        private const string ServerEnvVar = "IronSuiteServer"; // Env var to override server URL (Also used by customers to override server URL to internal! This should not be removed)
        private static readonly string Server;
        private static readonly string PurchaseUrl;
        private static readonly string ErrorUpgradeUrl;
        /// <summary>
        /// Loaded lazily on the first call that reaches the cache step, then replaced by
        /// UpdateCurrentLicense; its RetryCount counts consecutive outcomes where the server could
        /// not be reached.
        /// </summary>
        private static CachedLicense? _currentLicense;
        /// <summary>
        /// Recomputed from the key on each call past the offline and perpetual check; while true,
        /// disabled online validation is ignored, an unreachable server throws, and the server must
        /// return AllowUse as true.
        /// </summary>
        private static bool _isBetaOk;

        // Timeout configuration
        private const int RequestTimeoutSeconds = 3;
        private const int FirstRetryDelaySeconds = 2;
        private const int SecondRetryDelaySeconds = 5;
        private const int MaxRetryDelaySeconds = 10;
        private const double JitterPercentage = 0.25;
        /// <summary>
        /// Days granted per cache period; only beta keys can ask for more than one period.
        /// </summary>
        private const int CacheDaysPerPeriod = 30;

        private static readonly Random Random;

        // Shared HttpClient instance for better performance and resource management
        private static readonly HttpClient HttpClient;

        static Licensing()
        {
            Random = new Random();
            PurchaseUrl = "https://vendor.example/licensing/";
            _isBetaOk = false;
            ErrorUpgradeUrl = "https://vendor.example/csharp/excel/licensing/";
            // One client serves all attempts; the 3-second timeout applies to each request, and
            // HttpClient reports it as TaskCanceledException, which the retry policy handles.
            HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(RequestTimeoutSeconds) };
            Server = "api.vendor.example";
        }

        /// <summary>
        /// Calculates exponential backoff with jitter for retry attempts.
        /// </summary>
        /// <param name="retryCount">Current retry attempt number (1-based)</param>
        /// <returns>TimeSpan to wait before next retry</returns>
        private static TimeSpan CalculateExponentialBackoff(int retryCount)
        {
            // Polly passes a 1-based attempt number, so retries 1, 2 and 3 get base delays of 2, 5
            // and 10 seconds; any later attempt would also get 10.
            var baseDelay = retryCount == 1 ? FirstRetryDelaySeconds :
                retryCount == 2 ? SecondRetryDelaySeconds :
                MaxRetryDelaySeconds;

            // Add random jitter (±25% of base delay) to prevent thundering herd
            var jitter = 2 * JitterPercentage * Random.NextDouble();
            // The multiplier ranges from 0.75 up to, but not including, 1.25. For retry 2 the
            // delay is therefore between 3.75 and 6.25 seconds.
            var delaySeconds = baseDelay * (1 - JitterPercentage + jitter);

            return TimeSpan.FromSeconds(delaySeconds);
        }

        /// <summary>
        /// Validates a license key and throws when the license is rejected.
        /// </summary>
        /// <exception cref="LicensingException"></exception>
        internal static bool ValidateLicenseKey(string? licenseKey, ProductInfo product)
        {
            // Keys that need no online verification
            if (LicenseKeyHelper.IsOfflineKey(licenseKey) || LicenseKeyHelper.IsPerpetualKey(licenseKey)) return true;

            // Set before the online-validation switch is checked, so a beta key still goes online
            // even when that switch is off.
            _isBetaOk = LicenseKeyHelper.IsBetaLicenseKey(licenseKey);
            var dll = LicenseKeyHelper.IsDllLicenseKey(licenseKey);

            if (!LicensingUtilities.IsOnlineValidationEnabled() && !_isBetaOk) return true;

            // Process cached license if available
            _currentLicense ??= LicenseCache<CachedLicense>.Load(product.ProductName, "");

            // Looks up a stored record keyed by product and key; its data, or null, feeds the
            // config that IsCachedLicenseValid compares against and that later supplies the
            // request endpoint.
            var storedRecord = StoredLicenseRecord.Find(product.ProductName ?? "", LicenseStorageKey.Create(licenseKey ?? "", product));
            var runtimeCheckData = SoftwareConfig.Create<CachedLicense>(licenseKey, storedRecord?.LicenseData, product.TrialExpirationDate);

            // A matching cache lets non-DLL keys skip the server. DLL keys also need the cache
            // written by the current cache format, or they fall through to the online check.
            if (IsCachedLicenseValid(runtimeCheckData, product))
            {
                if (!dll) return true;
                if (IsCachedLicenseCurrent()) return true;

                IronSoftware.Logger.Log($"Cached license is outdated. Performing Iron{product.ProductName} online license verification..", ConsoleColor.DarkYellow);
            }

            IronSoftware.Logger.Log($"Performing Iron{product.ProductName} online license verification..", ConsoleColor.DarkYellow);
            // Runs the async retry loop on the thread pool and blocks this synchronous method
            // until it finishes; null means every attempt failed or an unhandled error was caught.
            var result = Task.Run(() => GetValidationResponse(runtimeCheckData, product)).Result;

            // Couldn't connect to server
            if (result is null)
            {
                if (_isBetaOk)
                {
                    throw new LicensingException(LicensingMessages.GetBetaLicenseErrorMessage(product, null));
                }

                if (dll)
                {
                    // A DLL key tolerates an unreachable server until RetryCount reaches
                    // MaxRetries. With a stored count of 3, this throws instead of warning.
                    if (HasReachedRetryLimit(MaxRetries))
                    {
                        throw new LicensingException(LicensingMessages.GetBetaLicenseErrorMessage(product, null));
                    }

                    // Matches what GetNextRetryCount will store. With a stored count of 1, the
                    // warning shows 2 of 3 and the new cache saves 2.
                    var errorNumber = (_currentLicense?.RetryCount).GetValueOrDefault() + 1;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.GetRetryWarningMessage(errorNumber, MaxRetries));
                    Console.ResetColor();
                }
                else if (LicenseKeyHelper.IsPerpetualKey(licenseKey))
                {
                    var supportContact = product.SupportContact;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.GetConnectionErrorMessage(supportContact, ErrorUpgradeUrl));
                    Console.ResetColor();
                }

                // Records a failed check with an incremented RetryCount and still returns true, so
                // an unreachable server does not block use until the DLL retry limit is reached.
                UpdateCurrentLicense(licenseKey, product, runtimeCheckData, false);
                return true;
            }

            // Only an explicit false is a rejection; a missing Success value falls through to the
            // block and install-limit checks.
            if (result.Success.HasValue && !result.Success.Value)
            {
                if (LicenseErrorCatalog.TryGetKnownError(result.ErrorCode, out var knownError))
                {
                    throw new LicensingException(LicenseErrorCatalog.GetKnownErrorMessage(product, knownError));
                }

                var keyInfo = LicenseKeyParser.Parse(licenseKey);
                var invalidMessage = LicensingMessages.GetInvalidLicenseMessage(product, keyInfo, result.Message, null);
                throw new LicensingException(invalidMessage);
            }

            // Throw for beta licenses the API does not allow
            if (_isBetaOk)
            {
                // A missing AllowUse value counts as disallowed for beta keys.
                if (result.AllowUse != true)
                {
                    throw new LicensingException(LicensingMessages.GetBlockedLicenseMessage(product, result.Message));
                }
            }

            // Block hit
            if (result.Blocked)
            {
                throw new LicensingException(LicensingMessages.GetBlockedLicenseMessage(product, result.Message));
            }

            if (dll && result.ReachedInstallLimit)
            {
                // Falls back to a limit of 1 and the purchase page when the response carries no
                // install details.
                var installLimit = result.InstallInfo?.InstallLimit ?? 1;
                var manageUrl = result.InstallInfo?.ManageUrl ?? PurchaseUrl;
                var installLimitMessage = LicensingMessages.GetInstallLimitMessage(product.ProductName, installLimit, manageUrl, result.Message);
                throw new LicensingException(installLimitMessage);
            }

            UpdateCurrentLicense(licenseKey, product, runtimeCheckData, true);
            return true;
        }

        /// <summary>
        /// Executes license validation through an exponential backoff retry policy.
        /// </summary>
        internal static async Task<LicenseValidationResult?> GetValidationResponse(SoftwareConfig configData, ProductInfo product)
        {
            int retryCount = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();

            // Retries up to three times after the first try, so a call makes at most four
            // attempts. A null result or any of the listed exceptions triggers a retry; other
            // exceptions reach the catch below at once.
            var retryPolicy = Policy
                .HandleResult<LicenseValidationResult?>(result => result == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(
                    retryCount: MaxRetries,
                    sleepDurationProvider: CalculateExponentialBackoff, // Exponential backoff with jitter
                    onRetry: (outcome, timespan, attempt, context) =>
                    {
                        // Captured so the catch block and each attempt can report how many tries
                        // were made.
                        retryCount = attempt;
                        var errorMessage = outcome.Exception == null
                            ? string.Format("Retry {0}/{1}: License validation failed due to invalid response, waiting {2:F1} seconds before next attempt", attempt, MaxRetries, timespan.TotalSeconds)
                            : string.Format("Retry {0}/{1}: License validation failed, waiting {2:F1} seconds before next attempt ({3}: {4})", attempt, MaxRetries, timespan.TotalSeconds, outcome.Exception.GetType().Name, outcome.Exception.Message);

                        IronSoftware.Logger.Log(errorMessage, ConsoleColor.DarkYellow);

                        LicensingTelemetry.TrackRetry(product, attempt, outcome.Exception?.GetType().Name ?? "InvalidResponse", timespan.TotalMilliseconds);
                    });

            try
            {
                // If every attempt returns null, Polly hands back that null rather than throwing;
                // if the last attempt throws a handled exception, it is rethrown and caught below.
                return await retryPolicy.ExecuteAsync(AttemptValidationAsync).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception)
            {
                // Reports a failed validation with the attempt count, then returns null so
                // ValidateLicenseKey takes its unreachable-server path.
                LicensingTelemetry.TrackValidation(product, false, retryCount + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }

            async Task<LicenseValidationResult?> AttemptValidationAsync()
            {
                string environmentUri = Environment.GetEnvironmentVariable(ServerEnvVar) ?? Server;
                var url = $"{LicensingUtilities.NormalizeToHttpsUrl(environmentUri)}{configData.ToEndpoint()}";

                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri($"{environmentUri}{url}")
                };

                // The status code is only logged; the body is decoded whatever the status, and a
                // body that fails decoding shows up as a null result or a handled exception.
                var responseMessage = await HttpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                IronSoftware.Logger.Log("License validation API returned: " + string.Format("{0}", responseMessage.StatusCode), ConsoleColor.DarkYellow);
                var content = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);

                // The response body is Base64 text wrapping JSON, and it is decoded before
                // parsing.
                var decoded = LicensingUtilities.FromBase64(content);
                LicenseValidationResult? result = LicenseValidationResult.FromJson(decoded);

                if (result == null)
                {
                    IronSoftware.Logger.Log("No license validation result was found!", ConsoleColor.DarkYellow);
                }

                // Reported for every attempt that finishes without throwing, including one whose
                // result is null and will be retried.
                LicensingTelemetry.TrackValidation(product, true, retryCount + 1, stopwatch.ElapsedMilliseconds);
                return result;
            }
        }

        private static void UpdateCurrentLicense(string? licenseKey, ProductInfo product, SoftwareConfig configData, bool success)
        {
            IronSoftware.Logger.Log($"License verification {(success ? "succeeded" : "could not be completed")}, {(success ? "caching the result" : "using the offline grace period")} for Iron{product.ProductName}.", ConsoleColor.DarkYellow);

            // Non-beta keys get one period; a beta key's period count is clamped to at least 1.
            // For example, a count of 0 or less gives 30 days and a count of 2 gives 60.
            int cachePeriods = LicenseKeyHelper.IsBetaLicenseKey(licenseKey) ? LicenseKeyHelper.GetCachePeriods(licenseKey) : 1;
            if (cachePeriods < 1)
            {
                cachePeriods = 1;
            }

            var now = DateTime.UtcNow;
            // Uses UTC so the next check date does not depend on the machine's time zone.
            var nextCheckDate = now.AddDays(cachePeriods * CacheDaysPerPeriod);

            // Copies version, DLL name and machine ID from the config, so the next
            // IsCachedLicenseValid call compares against exactly what this check used.
            _currentLicense = new CachedLicense(licenseKey, success, product.ProductName, nextCheckDate, GetNextRetryCount(success))
            {
                CurrentVersion = configData.CurrentVersion,
                ProductDllName = configData.ProductDllName,
                MachineId = configData.MachineId,
            };
            _currentLicense.Save();
        }

        /// <summary>
        /// Any failed check returns false and forces an online call. The order is: presence,
        /// validity flag, product, key, version, DLL name, machine ID, expiry, then check due date.
        /// </summary>
        private static bool IsCachedLicenseValid(SoftwareConfig configData, ProductInfo product)
        {
            if (_currentLicense is null)
                return false;

            if (!_currentLicense.IsValid)
            {
                IronSoftware.Logger.Log("Cached license is InValid! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.ProductName != product.ProductName)
            {
                IronSoftware.Logger.Log("Cached license `ProductName` does not match! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.LicenseKey != configData.LicenseKey)
            {
                IronSoftware.Logger.Log("Cached license `LicenseKey` does not match! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.CurrentVersion != configData.CurrentVersion)
            {
                IronSoftware.Logger.Log("Cached license `CurrentVersion` does not match! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.ProductDllName != configData.ProductDllName)
            {
                IronSoftware.Logger.Log("Cached license `ProductDllName` does not match! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.MachineId != configData.MachineId)
            {
                IronSoftware.Logger.Log("Cached license `MachineId` does not match! Expecting Retry through online call", ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.IsExpired)
            {
                IronSoftware.Logger.Log("Cached license has expired" + string.Format(" on date {0}", _currentLicense.ExpirationDate), ConsoleColor.DarkYellow);
                return false;
            }

            if (_currentLicense.IsCheckDue)
            {
                IronSoftware.Logger.Log("Cached license requires a new online check" + string.Format(" (next check date {0})", _currentLicense.NextCheckDate), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log("Found valid cached license" + string.Format(" (next check date {0})", _currentLicense.NextCheckDate), ConsoleColor.DarkYellow);
            return true;
        }

        /// <summary>
        /// Compares the stored cache format version with the current one; a missing cache counts as
        /// outdated.
        /// </summary>
        private static bool IsCachedLicenseCurrent()
        {
            if (_currentLicense != null)
            {
                return _currentLicense.CacheVersion == CachedLicense.CurrentCacheVersion;
            }

            return false;
        }

        /// <summary>
        /// A success clears the count to null. A failure adds one to the previous count, treating a
        /// missing count as 0, or starts at 1 when nothing is cached; for example, a previous count
        /// of 2 gives 3.
        /// </summary>
        private static int? GetNextRetryCount(bool success)
        {
            if (success)
            {
                return null;
            }

            if (_currentLicense != null)
            {
                return _currentLicense.RetryCount.GetValueOrDefault() + 1;
            }

            return 1;
        }

        /// <summary>
        /// A missing cache or a null count never reaches the limit.
        /// </summary>
        private static bool HasReachedRetryLimit(int maxRetries)
        {
            if (_currentLicense != null && _currentLicense.RetryCount.HasValue)
            {
                return _currentLicense.RetryCount.Value >= maxRetries;
            }

            return false;
        }

        #endregion
    }
}
