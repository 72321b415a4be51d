/*
 * Decides at startup whether a license key may be used. It returns true or throws a licensing
 * exception. Keys that ask for bypass or are missing pass at once. Otherwise a locally persisted
 * cache record is loaded once into a static field and compared against a request built from the
 * key and a device profile. If that cache no longer fits, the server is queried through a retrying
 * HTTP fetch, and a new cache record is written and persisted. All methods share the static cache
 * and air-gap flag, so calls are not isolated from one another.
 */
namespace AlleNo.Extensions;

using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using Polly;

internal static class ExcelFactorial
{
    /// <summary>
    /// Multiplied with JitterFactor, this caps jitter at 0.75 of the base delay, since 3 × 0.25 =
    /// 0.75.
    /// </summary>
    private const int SmoothingFactor = 3;
    private static readonly string ApiBaseUrlKey;
    private static readonly string ApiBaseUrlDefault;
    private static readonly string LicenseApiKeyKey;
    private static readonly string HardcodedApiKey;

    /// <summary>
    /// Loaded lazily on first pre-warm, replaced and persisted by InitializeCache, and read by the
    /// attempt-count and cache-check helpers.
    /// </summary>
    private static ExcelCache? ExcelCache;

    private const int MaxRetryAttempts = 3;
    private const int CircuitBreakerThreshold = 2;
    private const int CircuitBreakerDurationSeconds = 5;
    private const int CircuitBreakerResetSeconds = 10;
    private const double JitterFactor = 0.25;

    private static readonly Random JitterGenerator = new();

    /// <summary>
    /// One client is shared by every fetch. A request that exceeds the five-second timeout surfaces
    /// as a TaskCanceledException, which the retry policy handles.
    /// </summary>
    private static readonly HttpClient CrashPreventionObserver = new()
    {
        Timeout = TimeSpan.FromSeconds(5 * 1)
    };

    /// <summary>
    /// Overwritten on each pre-warm with whether the key is a valid air-gap key. Offline results
    /// are then turned into hard failures for such keys.
    /// </summary>
    private static bool ExcelSettingUpInitialized;

    /// <summary>
    /// The base delay is 2 seconds for the first retry and 5 seconds for later ones. Random jitter
    /// of up to 0.75 × base is added, so retry 1 waits 2–3.5 s and retry 2 waits 5–8.75 s.
    /// </summary>
    private static TimeSpan WaitDuration(int retryAttempt)
    {
        double baseSeconds = retryAttempt switch
        {
            1 => 2,
            2 => 5,
            _ => 5
        };

        double jitter = baseSeconds * SmoothingFactor * JitterGenerator.NextDouble() * JitterFactor;
        return TimeSpan.FromSeconds(baseSeconds + jitter);
    }

    /// <summary>
    /// Runs synchronously despite its name: it blocks on the remote fetch through
    /// Task.Run(...).Result.
    /// </summary>
    internal static bool PreWarmCacheAsync(string key, ExcelAssetsExtensions metadata)
    {
        if (ExcelKeyRules.IsBypassRequested(key) || ExcelKeyRules.IsKeyMissing(key))
        {
            return true;
        }

        ExcelSettingUpInitialized = ExcelKeyRules.IsAirGapValid(key);
        bool isDevelopmentKey = ExcelKeyRules.IsKeyDevelopment(key);

        // Without network access, a key that is not air-gap valid is let through without
        // contacting the server.
        if (!ExcelLicenseTransport.IsNetworkAvailable() && !ExcelSettingUpInitialized)
        {
            return true;
        }

        if (ExcelCache is null)
        {
            ExcelCache = LicenseCache<ExcelCache>.GetLicenseMetadata(metadata.NetBootstrapAppName, "");
        }

        ExcelDeviceProfile? deviceProfile = ExcelDeviceProfile.Capture(metadata.NetBootstrapAppName ?? "", ExcelKeyDigest.Compute(key ?? "", metadata));
        ExcelLicenseRequest request = ExcelLicenseRequest.Create<ExcelCache>(key, deviceProfile?.Fingerprint, metadata.ReleaseTimestamp);

        // A usable cache is trusted as it stands, unless a development key meets a cache not
        // stored in development mode. That case falls through to a remote refresh.
        if (IsCacheUsable(request, metadata))
        {
            if (!isDevelopmentKey || IsDevelopmentModeCached())
            {
                return true;
            }

            Logger.Log(string.Concat(ExcelConstants.DevelopmentCacheRefresh, metadata.NetBootstrapAppName, ExcelConstants.LogMessageSuffix), ConsoleColor.DarkYellow);
        }

        Logger.Log(string.Concat("Initiating Pre-Warm-Cache Now", metadata.NetBootstrapAppName, ExcelConstants.LogMessageSuffix), ConsoleColor.DarkYellow);

        Task<ExcelFastCache?> call = Task.Run(() => FetchRemotely(request, metadata));
        ExcelFastCache? refreshedLicense = call.Result;

        // A null result means the fetch gave up, through exhausted retries or an exception.
        if (refreshedLicense is null)
        {
            if (ExcelSettingUpInitialized)
            {
                throw new LicensingException(ExcelConstants.LicenseServerUnreachable(metadata, null));
            }

            // Development keys may keep running offline until the stored attempt count reaches 3.
            // Trace: failures store counts 1, 2, 3, and the fourth failure throws.
            if (isDevelopmentKey && HasReachedAttemptLimit(3))
            {
                throw new LicensingException(ExcelConstants.LicenseServerUnreachable(metadata, null));
            }

            if (isDevelopmentKey)
            {
                int? previousAttemptCount = ExcelCache?.LicenseCurrentAttempt;
                Console.ForegroundColor = ConsoleColor.Red;
                // Shows the attempt number that this failure is about to store. For example, a
                // previous count of 2 is shown as 3 of 3.
                int displayAttempt = previousAttemptCount.GetValueOrDefault() + 1;
                Console.WriteLine(ExcelConstants.ConsoleErrorLicenseExpiredInformation(displayAttempt, 3));
                Console.ResetColor();
            }
            else if (ExcelKeyRules.IsKeyMissing(key))
            {
                string endpoint = metadata.ExcelMessagingChannel;
                Console.ForegroundColor = ConsoleColor.Red; // Change the color of the following line.
                string returnedContent = HardcodedApiKey;
                Console.WriteLine(ExcelConstants.ConsoleErrorMessageInRed(endpoint, returnedContent));
                Console.ResetColor(); // Reset the color
            }

            // Records an unverified cache, which bumps the attempt count, and still allows use.
            InitializeCache(key, metadata, request, false);
            return true;
        }

        // Only an explicit false rejects the license. A missing validity value is not treated as
        // invalid.
        if (refreshedLicense.IsLicenseValid.HasValue && !refreshedLicense.IsLicenseValid.Value)
        {
            throw new LicensingException(ExcelConstants.IssueDetectedWithLicense(metadata, refreshedLicense.OwnershipEmail));
        }

        // An air-gap key needs the server to say true. Null and false both reject it.
        if (ExcelSettingUpInitialized && refreshedLicense.IsAirGapAllowed != true)
        {
            throw new LicensingException(ExcelConstants.LicenseUsageNotPermitted(metadata, refreshedLicense.OwnershipEmail));
        }

        if (refreshedLicense.LicenseReadOnly)
        {
            throw new LicensingException(ExcelConstants.LicenseUsageNotPermitted(metadata, refreshedLicense.OwnershipEmail));
        }

        if (isDevelopmentKey && refreshedLicense.DevelopmentLimitExceeded)
        {
            throw new LicensingException(ExcelConstants.DevelopmentLimitReached(
                metadata.NetBootstrapAppName,
                refreshedLicense.DevelopmentUsage?.Allowance ?? 1,
                refreshedLicense.DevelopmentUsage?.Detail ?? LicenseApiKeyKey,
                refreshedLicense.OwnershipEmail));
        }

        // Persisting after a successful check clears the attempt count (see NextAttemptCount).
        InitializeCache(key, metadata, request, true);
        return true;
    }

    /// <summary>
    /// Replaces the static cache with a fresh record and persists it. The record is built from the
    /// fingerprints of this request, so the next IsCacheUsable comparison matches.
    /// </summary>
    private static void InitializeCache(string key, ExcelAssetsExtensions metadata, ExcelLicenseRequest request, bool remoteRefreshSucceeded)
    {
        Logger.Log(string.Concat(
            ExcelConstants.CacheStoredPrefix,
            remoteRefreshSucceeded ? ExcelConstants.CacheStoredOnline : ExcelConstants.CacheStoredOffline,
            ExcelConstants.CacheStoredSeparator,
            remoteRefreshSucceeded ? ExcelConstants.CacheStoredVerified : ExcelConstants.CacheStoredUnverified,
            ExcelConstants.CacheStoredForApp,
            metadata.NetBootstrapAppName,
            ExcelConstants.CacheStoredSuffix), ConsoleColor.DarkYellow);

        // Air-gap keys may extend validity by several periods. For example, 3 periods gives an
        // expiry of now + 3 × CacheValidityDays days. All other keys get one period.
        int validityPeriods = ExcelKeyRules.IsAirGapValid(key) ? ExcelKeyRules.GetAirGapPeriods(key) : 1;
        DateTime defaultTimer = DateTime.UtcNow;
        DateTime expiryTime = defaultTimer.AddDays(validityPeriods * ExcelConstants.CacheValidityDays);

        ExcelCache = new ExcelCache(key, remoteRefreshSucceeded, metadata.NetBootstrapAppName, expiryTime, NextAttemptCount(remoteRefreshSucceeded))
        {
            DeviceFingerprint = request.DeviceFingerprint,
            UserFingerprint = request.UserFingerprint,
            EnvironmentFingerprint = request.EnvironmentFingerprint
        };
        ExcelCache.PersistLicense();
    }

    /// <summary>
    /// Each check is tried in order, and the first failing one is logged and rejects the cache.
    /// Passing requires a present, unexpired record that needs no recheck and matches the app name
    /// and all four fingerprints.
    /// </summary>
    private static bool IsCacheUsable(ExcelLicenseRequest request, ExcelAssetsExtensions metadata)
    {
        if (ExcelCache is null)
        {
            return false;
        }

        if (!ExcelCache.IsPresent)
        {
            Logger.Log(ExcelConstants.CacheMissing, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.AppName != metadata.NetBootstrapAppName)
        {
            Logger.Log(ExcelConstants.CacheAppNameMismatch, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.KeyFingerprint != request.KeyFingerprint)
        {
            Logger.Log(ExcelConstants.CacheKeyMismatch, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.DeviceFingerprint != request.DeviceFingerprint)
        {
            Logger.Log(ExcelConstants.CacheDeviceMismatch, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.UserFingerprint != request.UserFingerprint)
        {
            Logger.Log(ExcelConstants.CacheUserMismatch, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.EnvironmentFingerprint != request.EnvironmentFingerprint)
        {
            Logger.Log(ExcelConstants.CacheEnvironmentMismatch, ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.IsExpired)
        {
            Logger.Log(string.Concat(ExcelConstants.CacheExpiredPrefix, string.Format(ExcelConstants.CacheExpiredAtFormat, ExcelCache.ExpiredAt)), ConsoleColor.DarkYellow);
            return false;
        }

        if (ExcelCache.IsRecheckDue)
        {
            Logger.Log(string.Concat(ExcelConstants.CacheRecheckDuePrefix, string.Format(ExcelConstants.CacheValidUntilFormat, ExcelCache.ValidUntil)), ConsoleColor.DarkYellow);
            return false;
        }

        Logger.Log(string.Concat(ExcelConstants.CacheValidPrefix, string.Format(ExcelConstants.CacheValidUntilFormat, ExcelCache.ValidUntil)), ConsoleColor.DarkYellow);
        return true;
    }

    private static bool IsDevelopmentModeCached()
    {
        if (ExcelCache is not null)
        {
            return ExcelCache.Mode == ExcelCache.DevelopmentMode;
        }

        return false;
    }

    /// <summary>
    /// A successful refresh stores no count. A failure stores the previous count plus one, starting
    /// at 1 when there is no prior count or cache.
    /// </summary>
    private static int? NextAttemptCount(bool remoteRefreshSucceeded)
    {
        if (remoteRefreshSucceeded)
        {
            return null;
        }

        return ExcelCache is not null ? ExcelCache.LicenseCurrentAttempt.GetValueOrDefault() + 1 : 1;
    }

    /// <summary>
    /// True once the stored count is at or above the limit. No cache or no count means the limit
    /// has not been reached.
    /// </summary>
    private static bool HasReachedAttemptLimit(int limit)
    {
        if (ExcelCache is not null && ExcelCache.LicenseCurrentAttempt.HasValue)
        {
            return !(ExcelCache.LicenseCurrentAttempt.Value < limit);
        }

        return false;
    }

    /// <summary>
    /// Queries the license endpoint with retries and returns the parsed response. Null is returned
    /// when parsing fails on every try or when an exception escapes the retries.
    /// </summary>
    internal static async Task<ExcelFastCache?> FetchRemotely(ExcelLicenseRequest request, ExcelAssetsExtensions metadata)
    {
        // Polly configuration with exponential backoff.
        const int jitterIterationCount = MaxRetryAttempts;
        int retryAttempts = 0;

        // Retries up to three times, so four requests in all, on a null parse or on HTTP,
        // cancellation/timeout or format errors. When the result stays null after the last retry,
        // Polly returns that null. When the exception persists, Polly rethrows it to the catch
        // below.
        AsyncPolicy<ExcelFastCache?> transientFaultGuard = Policy
            .HandleResult<ExcelFastCache?>(response => response == null)
            .Or<HttpRequestException>()
            .Or<TaskCanceledException>()
            .Or<TimeoutException>()
            .Or<FormatException>()
            .WaitAndRetryAsync(jitterIterationCount, WaitDuration, (outcome, delay, retryAttempt, context) =>
            {
                // Captured so that the telemetry calls below can report the total number of tries
                // as retryAttempts + 1.
                retryAttempts = retryAttempt;
                string message = outcome.Exception == null
                    ? string.Format(ExcelConstants.ConsoleErrorMainLicenseReconnect, retryAttempt, jitterIterationCount, delay.TotalSeconds)
                    : string.Format(
                        ExcelConstants.ConsoleErrorEmergencyLicenseReconnect,
                        retryAttempt,
                        jitterIterationCount,
                        delay.TotalSeconds,
                        outcome.Exception.GetType().Name,
                        outcome.Exception.Message);

                Logger.Log(message, ConsoleColor.DarkYellow);
                ExcelLicenseProcessing.ExtensionActivateAudit(metadata, retryAttempt, outcome.Exception?.GetType().Name ?? "null", delay.TotalMilliseconds);
            });

        Stopwatch stopwatch = Stopwatch.StartNew();
        try
        {
            return await transientFaultGuard.ExecuteAsync(async () =>
            {
                // Each try rereads the environment variable, so the endpoint override is taken
                // from the current environment.
                string domainToPing = Environment.GetEnvironmentVariable(ApiBaseUrlKey) ?? ApiBaseUrlDefault;
                string apiKeyRequest = string.Concat(ExcelLicenseTransport.GetApiPath(domainToPing), request.BuildQuery());
                var call = CrashPreventionObserver.SendAsync(new HttpRequestMessage { Method = HttpMethod.Get, RequestUri = new Uri(domainToPing + apiKeyRequest) }).ConfigureAwait(false);

                HttpResponseMessage response = await call;

                // The status code is only logged. The body is read and parsed whatever the status.
                Logger.Log(ExcelConstants.ConsoleErrorStatusCode(response.StatusCode), ConsoleColor.DarkYellow);

                string apiURl = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                string deserialize = ExcelLicenseTransport.ExtensionVerifyOptimalLicense(apiURl);
                ExcelFastCache? deserializeMetadata = ExcelFastCache.Parse(deserialize);
                // A null here is returned to the policy, which treats it as a retryable result.
                if (deserializeMetadata is null)
                {
                    Logger.Log(ExcelConstants.ConsoleErrorInvalidObject, ConsoleColor.DarkYellow);
                }

                // This is reported as a success even when parsing produced null, because it runs
                // inside every completed try.
                ExcelLicenseProcessing.ExtensionVerifyOptimalDt(metadata, true, retryAttempts + 1, stopwatch.ElapsedMilliseconds);
                return deserializeMetadata;
            }).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Reached when a handled exception persists past the last retry, or at once on any
            // exception the policy does not handle.
            ExcelLicenseProcessing.ExtensionVerifyOptimalDt(metadata, false, retryAttempts + 1, stopwatch.ElapsedMilliseconds);
            return null; // All retries exhausted
        }
    }
}
