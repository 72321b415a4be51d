/*
 * Decides whether a licence key may be used by a product by combining a locally saved licence
 * cache with an online validation call. TryAuthenticate is the entry point. It lets missing and
 * trial keys through, and also lets non-subscription keys through when online checks are off.
 * Otherwise it trusts a matching, unexpired cache entry, and failing that calls
 * ValidateLicenceWithRetryAsync, which wraps one HTTP GET in a Polly retry policy and turns every
 * failure into null. Each answer either throws a licensing exception or is written back by
 * SaveLicenceCache, which also counts consecutive failed validations. All state is static and
 * shared across calls: the cached licence, the subscription flag and one HttpClient.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using Polly;
using Polly.Retry;

namespace AlleNo.Extensions
{
    internal static class LicenceAuthenticator
    {
        /// <summary>
        /// Number of failed offline validations tolerated for keys with an offline limit; also
        /// shown as the denominator in retry messages.
        /// </summary>
        private const int MaxAttempts = 3;
        private static readonly string ApiUrlEnvironmentVariable;
        private static readonly string DefaultApiUrl;
        private static readonly string UnknownValue;
        private static readonly string LicensingPageUrl;
        /// <summary>
        /// Process-wide copy of the saved cache, loaded on the first authentication that reaches
        /// the cache step and replaced by every SaveLicenceCache call.
        /// </summary>
        private static LicenceCache CachedLicence;
        /// <summary>
        /// Set by TryAuthenticate for the key being checked and read by CreateQueryString, so it
        /// reflects the most recent key.
        /// </summary>
        private static bool isSubscriptionKey;
        /// <summary>
        /// Retries after the first request, so Polly makes at most four requests per validation.
        /// </summary>
        private const int MaxRetries = 3;
        private const int FirstRetryDelaySeconds = 2;
        private const int SecondRetryDelaySeconds = 5;
        private const int MaxRetryDelaySeconds = 10;
        /// <summary>
        /// Upper bound of the random fraction added to each base delay.
        /// </summary>
        private const double RetryJitterFactor = 0.25;
        /// <summary>
        /// Days of cache lifetime granted for each cache period of the key.
        /// </summary>
        private const int CacheDaysPerPeriod = 30;
        private static readonly Random Randomizer;
        private static readonly HttpClient httpClient;

        /// <summary>
        /// Maps a 1-based retry number to its wait: a base of 2 s for the first retry, 5 s for the
        /// second and 10 s for any later one, each multiplied by a random factor in [1, 1.25). For
        /// example, the second retry with NextDouble 0.4 waits 5 × 1.1 = 5.5 s.
        /// </summary>
        private static TimeSpan CalculateBackoffDelay(int attempt)
        {
            double baseDelaySeconds;
            if (attempt == 1)
            {
                baseDelaySeconds = FirstRetryDelaySeconds;
            }
            else if (attempt == 2)
            {
                baseDelaySeconds = SecondRetryDelaySeconds;
            }
            else
            {
                baseDelaySeconds = MaxRetryDelaySeconds;
            }
            double jitter = RetryJitterFactor * Randomizer.NextDouble();
            double delaySeconds = baseDelaySeconds * (1.0 + jitter);
            return TimeSpan.FromSeconds(delaySeconds);
        }

        /// <summary>
        /// Returns true or throws a licensing exception; no path returns false. Checks run cheapest
        /// first: the shape of the key, then the cache, then the network.
        /// </summary>
        internal static bool TryAuthenticate(string key, LicenseDetailsUsedFromAnyDLL currentLicenseDetailes)
        {
            // Missing and trial keys skip validation entirely.
            if (LicenseKeyInspector.IsMissing(key) || LicenseKeyInspector.IsTrial(key))
            {
                return true;
            }

            // Stored in the static field before any network work, so query building sees the same
            // key kind.
            isSubscriptionKey = LicenseKeyInspector.IsSubscription(key);
            bool hasOfflineLimit = LicenseKeyInspector.HasOfflineLimit(key);

            // With online validation disabled, only subscription keys still have to be checked.
            if (!LicensingEnvironment.IsOnlineValidationEnabled() && !isSubscriptionKey)
            {
                return true;
            }

            // Loads only once; later calls reuse the in-memory copy.
            if (CachedLicence == null)
            {
                CachedLicence = LicenceCacheStore<LicenceCache>.Load(currentLicenseDetailes.ProductName, "");
            }

            string productName = currentLicenseDetailes.ProductName ?? "";
            string cacheKey = key ?? "";
            // A null product name or key is replaced by an empty string so the lookup key can
            // always be built; a missing entry puts a null licence into the request.
            LicenceCacheEntry cacheEntry = LicenceCacheEntry.Find(productName, LicenceCacheKey.Create(cacheKey, currentLicenseDetailes));
            LicenceRequest request = LicenceRequest.Create<LicenceCache>(key, cacheEntry?.Licence, currentLicenseDetailes.BuildDate);

            // A matching, unexpired cache is enough unless the key has an offline limit and the
            // stored state is not a success. In that case a refresh message is logged and
            // validation goes online.
            if (IsCachedLicenceValid(request, currentLicenseDetailes))
            {
                if (!hasOfflineLimit || WasLastValidationSuccessful())
                {
                    return true;
                }
                Logger.Log(string.Concat(Strings.CachedLicenceRefreshPrefix, currentLicenseDetailes.ProductName, Strings.ValidatingLicenceSuffix), ConsoleColor.DarkYellow);
            }

            Logger.Log(string.Concat(Strings.ValidatingLicencePrefix, currentLicenseDetailes.ProductName, Strings.ValidatingLicenceSuffix), ConsoleColor.DarkYellow);
            // Task.Run moves the async validation to a thread-pool thread, so blocking on Result
            // here does not wait on a continuation that needs the caller's synchronization
            // context. Network failures arrive as null rather than as exceptions.
            LicenceValidationResult licenseResult = Task.Run(() => ValidateLicenceWithRetryAsync(request, currentLicenseDetailes)).Result;

            // Null means there was no usable answer after all retries.
            if (licenseResult == null)
            {
                // Subscription keys cannot be used without a server answer.
                if (isSubscriptionKey)
                {
                    throw new IronSoftware.Exceptions.LicensingException(LicensingExceptionFactory.CreateValidationUnavailableMessage(currentLicenseDetailes, null));
                }
                // Keys with an offline limit tolerate a fixed number of unanswered validations.
                // Stored counts of null, 1 and 2 print attempts 1, 2 and 3 and are saved as 1, 2
                // and 3; the next failure sees 3 ≥ 3 and throws.
                if (hasOfflineLimit)
                {
                    if (HasReachedFailedAttemptLimit(MaxAttempts))
                    {
                        throw new IronSoftware.Exceptions.LicensingException(LicensingExceptionFactory.CreateValidationUnavailableMessage(currentLicenseDetailes, null));
                    }
                    int? failedAttempts = CachedLicence?.FailedAttempts;
                    int attempt = failedAttempts.GetValueOrDefault() + 1;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingExceptionFactory.CreateRetryLine(attempt, MaxAttempts));
                    Console.ResetColor();
                }
                else if (LicenseKeyInspector.IsTrial(key))
                {
                    string displayName = currentLicenseDetailes.ProductDisplayName;
                    string licensingUrl = LicensingPageUrl;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingExceptionFactory.CreateTrialLine(displayName, licensingUrl));
                    Console.ResetColor();
                }
                // Records the failure, which increments the saved failure counter, and still lets
                // the product run.
                SaveLicenceCache(key, currentLicenseDetailes, request, false);
                return true;
            }

            // Compared with false, so a missing value passes this check. A recognised block reason
            // gets its own message; otherwise the decoded key is used to describe the product
            // mismatch.
            if (licenseResult.IsValidForProduct == false)
            {
                if (LicenceBlockReasonParser.TryParse(licenseResult.BlockReasons, out var blockReason))
                {
                    throw new IronSoftware.Exceptions.LicensingException(LicenceBlockReasonParser.CreateMessage(currentLicenseDetailes, blockReason));
                }
                LicenseKeyInfo keyInfo = LicenseKeyDecoder.Decode(key);
                string message = LicensingExceptionFactory.CreateProductMismatchMessage(currentLicenseDetailes, keyInfo, licenseResult.Details, null);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // Subscription keys must be explicitly active; null counts as inactive.
            if (isSubscriptionKey && licenseResult.IsActive != true)
            {
                string message = LicensingExceptionFactory.CreateInactiveLicenseMessage(currentLicenseDetailes, licenseResult.Details);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            if (licenseResult.IsBlocked)
            {
                string message = LicensingExceptionFactory.CreateInactiveLicenseMessage(currentLicenseDetailes, licenseResult.Details);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // Limit counts are enforced only for keys with an offline limit. A missing limit
            // reports a count of 1 and the unknown name.
            if (hasOfflineLimit && licenseResult.IsLimitExceeded)
            {
                int limit = licenseResult.Limit?.Count ?? 1;
                string limitName = licenseResult.Limit?.Name ?? UnknownValue;
                string message = LicensingExceptionFactory.CreateLimitExceededMessage(currentLicenseDetailes.ProductName, limit, limitName, licenseResult.Details);
                throw new IronSoftware.Exceptions.LicensingException(message);
            }

            // Only this path saves a successful cache, which clears the failure counter.
            SaveLicenceCache(key, currentLicenseDetailes, request, true);
            return true;
        }

        /// <summary>
        /// Joins seven fragments in order: start, subscription or standard flag, product parameter
        /// and name, version parameter and version (the unknown value if null), then end.
        /// </summary>
        private static string CreateQueryString(LicenseDetailsUsedFromAnyDLL details)
        {
            string[] parts = new string[7];
            parts[0] = Strings.QueryStart;
            parts[1] = isSubscriptionKey ? Strings.QuerySubscriptionFlag : Strings.QueryStandardFlag;
            parts[2] = Strings.QueryProductParameter;
            parts[3] = details.ProductName;
            parts[4] = Strings.QueryVersionParameter;
            parts[5] = details.ProductVersion ?? UnknownValue;
            parts[6] = Strings.QueryEnd;
            return string.Concat(parts);
        }

        /// <summary>
        /// Returns the parsed result or null. Any exception, retried or not, is caught below and
        /// turned into null after telemetry is sent.
        /// </summary>
        internal static async Task<LicenceValidationResult> ValidateLicenceWithRetryAsync(LicenceRequest licenceRequest, LicenseDetailsUsedFromAnyDLL currentLicenseDetailes)
        {
            // Updated by the retry callback so telemetry can report the number of requests made,
            // which is attempt + 1.
            int attempt = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();

            // A null result and the listed exception types trigger a retry. Once retries run out,
            // Polly returns the last null result or rethrows the last exception, and the catch
            // absorbs that exception. TaskCanceledException covers the HttpClient timeout.
            AsyncRetryPolicy<LicenceValidationResult> policy = Policy
                .HandleResult<LicenceValidationResult>(result => result == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(MaxRetries, CalculateBackoffDelay, (outcome, delay, retryCount, context) =>
                {
                    attempt = retryCount;
                    string message;
                    // A null exception means the retry was triggered by a null result rather than
                    // by a throw.
                    if (outcome.Exception == null)
                    {
                        message = string.Format(Strings.ErrorRequestFailureMessage, retryCount, MaxAttempts, delay.TotalSeconds);
                    }
                    else
                    {
                        message = string.Format(Strings.ErrorHandlerMessage, retryCount, MaxAttempts, delay.TotalSeconds, outcome.Exception.GetType().Name, outcome.Exception.Message);
                    }
                    Logger.Log(message, ConsoleColor.DarkYellow);
                    string exceptionName = outcome.Exception?.GetType().Name ?? Strings.UnknownExceptionName;
                    LicensingTelemetry.ReportRetry(currentLicenseDetailes, retryCount, exceptionName, delay.TotalMilliseconds);
                });

            try
            {
                return await policy.ExecuteAsync(async () =>
                {
                    // Read on every attempt, so the environment variable overrides the default
                    // base URL for each request.
                    string baseUrl = Environment.GetEnvironmentVariable(ApiUrlEnvironmentVariable) ?? DefaultApiUrl;
                    string path = LicensingEnvironment.GetValidationPath(baseUrl) + licenceRequest.ToQueryString();
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(baseUrl + path)
                    };
                    // The status code is logged but not checked. An error body is still decoded
                    // and parsed, and a parse that yields null triggers a retry.
                    HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false);
                    Logger.Log(string.Concat(Strings.ApiContentsMessageStatusCode, string.Format(Strings.StatusCodeFormat, response.StatusCode)), ConsoleColor.DarkYellow);
                    string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A FormatException from decoding or parsing is one of the retried exception
                    // types.
                    string json = LicensingEnvironment.DecodeResponse(content);
                    LicenceValidationResult result = LicenceValidationResult.FromJson(json);
                    if (result == null)
                    {
                        Logger.Log(Strings.ApiResponseNullMessage, ConsoleColor.DarkYellow);
                    }
                    // Reported as completed whenever the request and parsing finished, even if the
                    // result is null. For example, success on the third request reports 3.
                    LicensingTelemetry.ReportValidation(currentLicenseDetailes, true, attempt + 1, stopwatch.ElapsedMilliseconds);
                    return result;
                }).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Reached when retries on exceptions are exhausted or when an exception outside
                // the retried types is thrown.
                LicensingTelemetry.ReportValidation(currentLicenseDetailes, false, attempt + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }
        }

        /// <summary>
        /// Logs the outcome, then replaces the in-memory cache with a new entry and saves it.
        /// Lifetime is cache periods × 30 days. A subscription key with 3 periods expires 90 days
        /// from now; non-subscription keys, and any period count below 1, get 30 days.
        /// </summary>
        private static void SaveLicenceCache(string key, LicenseDetailsUsedFromAnyDLL currentLicenseDetailes, LicenceRequest request, bool success)
        {
            string[] parts = new string[7];
            parts[0] = Strings.CacheSavePrefix;
            parts[1] = success ? Strings.CacheSaveSucceeded : Strings.CacheSaveFailed;
            parts[2] = Strings.CacheSaveSeparator;
            parts[3] = success ? Strings.CacheSaveValidText : Strings.CacheSaveInvalidText;
            parts[4] = Strings.CacheSaveProductPrefix;
            parts[5] = currentLicenseDetailes.ProductName;
            parts[6] = Strings.CacheSaveSuffix;
            Logger.Log(string.Concat(parts), ConsoleColor.DarkYellow);

            int cachePeriods = LicenseKeyInspector.IsSubscription(key) ? LicenseKeyInspector.GetCachePeriods(key) : 1;
            if (cachePeriods < 1)
            {
                cachePeriods = 1;
            }
            DateTime now = DateTime.UtcNow;
            DateTime expiresAt = now.AddDays((double)(cachePeriods * CacheDaysPerPeriod));
            // The failure counter is null on success and the previous count plus one on failure.
            // Product id, version and platform are copied from the request so IsCachedLicenceValid
            // can compare them on the next call.
            CachedLicence = new LicenceCache(key, success, currentLicenseDetailes.ProductName, expiresAt, GetFailedAttempts(success))
            {
                ProductId = request.ProductId,
                ProductVersion = request.ProductVersion,
                Platform = request.Platform
            };
            CachedLicence.Save();
        }

        /// <summary>
        /// The first failing check logs its reason and returns false. An entry is accepted only if
        /// it is marked valid, matches the product name, device, product id, version and platform,
        /// has not expired and needs no recheck.
        /// </summary>
        private static bool IsCachedLicenceValid(LicenceRequest request, LicenseDetailsUsedFromAnyDLL currentLicenseDetailes)
        {
            if (CachedLicence == null)
            {
                return false;
            }
            if (!CachedLicence.IsValid)
            {
                Logger.Log(Strings.CacheInvalidMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.ProductName != currentLicenseDetailes.ProductName)
            {
                Logger.Log(Strings.CacheProductMismatchMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.DeviceId != request.DeviceId)
            {
                Logger.Log(Strings.CacheDeviceMismatchMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.ProductId != request.ProductId)
            {
                Logger.Log(Strings.CacheProductIdMismatchMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.ProductVersion != request.ProductVersion)
            {
                Logger.Log(Strings.CacheVersionMismatchMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.Platform != request.Platform)
            {
                Logger.Log(Strings.CachePlatformMismatchMessage, ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.IsExpired)
            {
                Logger.Log(string.Concat(Strings.CacheExpiredMessage, string.Format(Strings.CacheExpiryFormat, (object)CachedLicence.ExpiresAt)), ConsoleColor.DarkYellow);
                return false;
            }
            if (CachedLicence.RequiresRecheck)
            {
                Logger.Log(string.Concat(Strings.CacheRecheckMessage, string.Format(Strings.CacheCheckDateFormat, (object)CachedLicence.CheckedAt)), ConsoleColor.DarkYellow);
                return false;
            }
            Logger.Log(string.Concat(Strings.CacheValidMessage, string.Format(Strings.CacheCheckDateFormat, (object)CachedLicence.CheckedAt)), ConsoleColor.DarkYellow);
            return true;
        }

        /// <summary>
        /// A missing cache counts as unsuccessful, which forces online validation for
        /// offline-limited keys.
        /// </summary>
        private static bool WasLastValidationSuccessful()
        {
            if (CachedLicence != null)
            {
                return CachedLicence.ValidationState == LicenceCache.SuccessState;
            }
            return false;
        }

        /// <summary>
        /// For example, a stored count of 2 plus a failure gives 3; any success resets the count to
        /// null.
        /// </summary>
        private static int? GetFailedAttempts(bool success)
        {
            if (success)
            {
                return null;
            }
            int failedAttempts;
            if (CachedLicence != null)
            {
                failedAttempts = CachedLicence.FailedAttempts.GetValueOrDefault() + 1;
            }
            else
            {
                failedAttempts = 1;
            }
            return failedAttempts;
        }

        /// <summary>
        /// A null count never reaches the limit.
        /// </summary>
        private static bool HasReachedFailedAttemptLimit(int maxAttempts)
        {
            if (CachedLicence != null && CachedLicence.FailedAttempts.HasValue)
            {
                return CachedLicence.FailedAttempts.Value >= maxAttempts;
            }
            return false;
        }

        /// <summary>
        /// The HttpClient timeout equals the 10 s maximum retry delay, so a single slow request
        /// fails with TaskCanceledException and is retried.
        /// </summary>
        static LicenceAuthenticator()
        {
            ApiUrlEnvironmentVariable = "STUDIOHUB_URL";
            DefaultApiUrl = "https://api.licensing.example";
            UnknownValue = "Unknown";
            LicensingPageUrl = "https://www.licensing.example/csharp/excel/licensing";
            Randomizer = new Random();
            isSubscriptionKey = false;
            httpClient = new HttpClient()
            {
                Timeout = TimeSpan.FromSeconds(MaxRetryDelaySeconds)
            };
        }
    }
}
