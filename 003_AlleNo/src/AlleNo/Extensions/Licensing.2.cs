/*
 * Decides whether a license key may be used for a product: some key kinds pass at once, a stored
 * validation record that still matches the key and product is trusted, and otherwise a license
 * server is queried over HTTP. ValidateLicense drives the flow by loading the shared static Cache
 * once, building a UsageRequest, testing it with IsCachedInstanceValid and calling
 * CheckLicenseUsageAsync only when the stored record can't be used. CheckLicenseUsageAsync retries
 * failed or empty calls through a Polly policy timed by RetryDelay and returns null once every
 * attempt fails. When a server call ends without a rejection, SaveBuildData replaces Cache and
 * persists it, so the offline-use counter carries over between calls.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using Polly;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Class for handling all online licensing checks.
    /// </summary>
    internal static class Licensing
    {
        /// <summary>
        /// Retries after the first server call, so at most four requests are sent in total.
        /// </summary>
        private const int MaxRetryCount = 3;
        /// <summary>
        /// A remote-only key is refused offline once its stored count reaches this value, since
        /// HasReachedOfflineLimit compares with &gt;=.
        /// </summary>
        private const int OfflineUseLimit = 3;
        private const int FirstRetryDelaySeconds = 2;
        private const int SecondRetryDelaySeconds = 5;
        private const int MaxRetryDelaySeconds = 10;
        /// <summary>
        /// Each base delay is stretched by a random amount from 0% up to, but not including, 25%.
        /// </summary>
        private const double JitterFactor = 0.25;

        /// <summary>
        /// Environment variable that, when set, replaces DefaultLicenseServer as the base URL for
        /// every attempt.
        /// </summary>
        private static readonly string LicenseServerVariable = "LICENSE_SERVER_URL";
        private static readonly string DefaultLicenseServer = "https://licensing.example/";
        private static readonly string DefaultSupportContact = "support@licensing.example";
        private static readonly string NugetPackageId = "LicensedPackage";

        /// <summary>
        /// Shared record loaded lazily by ValidateLicense, read by the helper checks and replaced
        /// by SaveBuildData; every helper treats null as no record.
        /// </summary>
        private static LicenseCache Cache;
        /// <summary>
        /// Set on each ValidateLicense call that gets past the trial and developer check, then read
        /// later in the same call to decide whether failures throw.
        /// </summary>
        private static bool RuntimeLicense = false;

        private static readonly Random RetryJitter = new Random();

        /// <summary>
        /// One client serves every request, and each request is cut off after 10 seconds with a
        /// TaskCanceledException that the retry policy handles.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(10)
        };

        /// <summary>
        /// Maps Polly's 1-based retry number to a wait of 2 s for retry 1, 5 s for retry 2 and 10 s
        /// for any later retry, then applies jitter. For example, retry 2 with NextDouble 0.4 gives
        /// jitter 0.1 and a wait of 5 × 1.1 = 5.5 seconds.
        /// </summary>
        private static TimeSpan RetryDelay(int attempt)
        {
            double baseSeconds;

            switch (attempt)
            {
                case 1:
                    baseSeconds = FirstRetryDelaySeconds;
                    break;

                case 2:
                    baseSeconds = SecondRetryDelaySeconds;
                    break;

                default:
                    baseSeconds = MaxRetryDelaySeconds;
                    break;
            }

            var jitter = JitterFactor * RetryJitter.NextDouble();

            var sleepDurationSeconds = baseSeconds * (1.0 + jitter);

            return TimeSpan.FromSeconds(sleepDurationSeconds);
        }

        internal static bool ValidateLicense(string licenseKey, LicensedProduct product)
        {
            // Trial and developer keys are accepted without touching the cache or the server.
            if (LicenseKeys.IsTrialLicense(licenseKey) || LicenseKeys.IsDeveloperLicense(licenseKey))
            {
                return true;
            }

            RuntimeLicense = LicenseKeys.IsRuntimeLicense(licenseKey);
            var remote = LicenseKeys.IsRemoteOnly(licenseKey);

            // When the server is reported offline, only runtime keys continue and every other key
            // is accepted unchecked.
            if (!LicenseServer.IsOnline() && !RuntimeLicense)
            {
                return true;
            }

            // Status cache
            Cache ??= CachedData<LicenseCache>.Load(product.ProductId, "");

            var deployment = DeploymentRecord.Find(product.ProductId ?? "",
                DeploymentKey.Create(licenseKey ?? "", product));
            var request = UsageRequest.Create<LicenseCache>(licenseKey, deployment?.Value, product.BuildDate);

            // A matching stored record ends the call, unless the key is remote-only and the
            // record's Version differs from LicenseCache.CurrentVersion, in which case the server
            // is asked again.
            if (IsCachedInstanceValid(request, product))
            {
                if (!remote || IsCacheCurrent())
                {
                    return true;
                }

                Logger.Log($@"Refreshing the cached license for {product.ProductId}.", ConsoleColor.DarkYellow);
            }

            // attempt online validation
            Logger.Log($@"Contacting the license server for {product.ProductId}.", ConsoleColor.DarkYellow);

            // Blocks on the async check run on the thread pool; null means no attempt produced a
            // result.
            var result = Task.Run(() => CheckLicenseUsageAsync(request, product)).Result;

            // Server unreachable: runtime keys throw, remote-only keys throw once the offline
            // limit is reached, and every other key is accepted and stored as an unverified
            // offline validation.
            if (result == null)
            {
                if (RuntimeLicense)
                {
                    throw new LicensingException(LicensingMessages.CreateUnavailableMessage(product, null));
                }
                if (remote)
                {
                    if (HasReachedOfflineLimit(OfflineUseLimit))
                    {
                        throw new LicensingException(LicensingMessages.CreateUnavailableMessage(product, null));
                    }
                }
                if (remote && !HasReachedOfflineLimit(OfflineUseLimit))
                {
                    // Shows the use number this call will record; with 1 stored offline use, the
                    // warning reports use 2 of 3, which matches what NextOfflineUseCount saves.
                    var offlineUses = Cache?.OfflineUseCount;

                    var currentUse = offlineUses.GetValueOrDefault() + 1;

                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.CreateOfflineWarning(currentUse, OfflineUseLimit));
                    Console.ResetColor();
                }
                else if (LicenseKeys.IsDeveloperLicense(licenseKey))
                {
                    var url = product.LicenseDetailUrl;
                    var nugetId = NugetPackageId;

                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicensingMessages.CreateDeveloperNotice(url, nugetId));
                    Console.ResetColor();
                }

                // save
                SaveBuildData(licenseKey, product, request, false);
                return true;
            }

            // Verified set to false rejects the key, while a missing value passes this check.
            if (result.Verified.HasValue && !result.Verified.Value)
            {
                throw new LicensingException(LicensingMessages.CreateVerificationMessage(product, result.ResultCode));
            }

            // Runtime keys are refused unless InOfflineGracePeriod is true; null counts as false.
            if (RuntimeLicense && result.InOfflineGracePeriod != true)
            {
                throw new LicensingException(LicensingMessages.CreateAccessMessage(product, result.ResultCode));
            }

            if (result.RemoteAccessPointDisabled)
            {
                throw new LicensingException(LicensingMessages.CreateAccessMessage(product, result.ResultCode));
            }

            // A missing usage cache falls back to a count of 1 and DefaultSupportContact in the
            // message.
            if (remote && result.AllowRuntimeNugetOfflineValidation)
            {
                var cache = result.UsageCache;
                var count = cache?.Usage0Cost ?? 1;
                var deploymentId = cache?.DeploymentId ?? DefaultSupportContact;

                throw new LicensingException(LicensingMessages.CreateUsageMessage(product.ProductId, count,
                    deploymentId, result.ResultCode));
            }

            // The server answered and no rejection applied, so the record is stored as online and
            // verified with its offline counter cleared.
            SaveBuildData(licenseKey, product, request, true);
            return true;
        }

        /// <summary>
        /// Returns the parsed UsageResult, or null when no attempt succeeds; exceptions are caught
        /// here and never reach the caller.
        /// </summary>
        internal static async Task<UsageResult> CheckLicenseUsageAsync(UsageRequest request, LicensedProduct product)
        {
            // Updated by the retry callback so that telemetry can report the attempt number as
            // attempt + 1.
            var attempt = 0;
            var stopwatch = Stopwatch.StartNew();

            // Retries on a null result and on the listed exception types only; any other exception
            // ends retrying at once and lands in the catch below.
            var policy = Policy
                .HandleResult<UsageResult>(r => r == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(MaxRetryCount, RetryDelay, (outcome, delay, retryCount, context) =>
                {
                    attempt = retryCount;

                    var message = outcome.Exception == null
                        ? string.Format("License check attempt {0} of {1} returned no result; retrying in {2} seconds.",
                            retryCount, MaxRetryCount, delay.TotalSeconds)
                        : string.Format("License check attempt {0} of {1} failed; retrying in {2} seconds. {3}: {4}",
                            retryCount, MaxRetryCount, delay.TotalSeconds,
                            outcome.Exception.GetType().Name, outcome.Exception.Message);

                    Logger.Log(message, ConsoleColor.DarkYellow);

                    LicensingTelemetry.RecordRetry(product, retryCount,
                        outcome.Exception?.GetType().Name ?? "NoResult", delay.TotalMilliseconds);
                });

            try
            {
                // After the retries run out on null results, the policy hands back the final null
                // rather than throwing.
                return await policy.ExecuteAsync(async () =>
                {
                    // The URL is rebuilt on each attempt from the current environment value.
                    var baseUrl = Environment.GetEnvironmentVariable(LicenseServerVariable) ?? DefaultLicenseServer;
                    var path = string.Concat(LicenseServer.GetEndpointPath(baseUrl), request.ToQueryString());

                    var message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(string.Concat(baseUrl, path))
                    };

                    // The status code is only logged and the body is parsed whatever the status,
                    // so a null parse result causes a retry.
                    var response = await Client.SendAsync(message).ConfigureAwait(false);

                    Logger.Log(string.Concat("License server responded",
                        string.Format(" with status {0}.", response.StatusCode)), ConsoleColor.DarkYellow);

                    var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var decoded = LicenseServer.DecodeResponse(content);
                    var result = UsageResult.Parse(decoded);

                    if (result == null)
                    {
                        Logger.Log("License server returned an unreadable response.", ConsoleColor.DarkYellow);
                    }

                    // Recorded as a success for every completed attempt, including those that
                    // return null and are then retried.
                    LicensingTelemetry.RecordResult(product, true, attempt + 1, stopwatch.ElapsedMilliseconds);
                    return result;
                }).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Reached when retries run out on a handled exception or when an unhandled
                // exception type is thrown.
                LicensingTelemetry.RecordResult(product, false, attempt + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }
        }

        /// <summary>
        /// Builds a new record for this key and product from the request's key dates and endpoint
        /// count, then replaces Cache and saves it; cloud marks whether the server confirmed the
        /// key.
        /// </summary>
        private static void SaveBuildData(string licenseKey, LicensedProduct product, UsageRequest request, bool cloud)
        {
            string[] parts =
            {
                "Caching ",
                cloud ? "online" : "offline",
                " license validation (",
                cloud ? "verified" : "unverified",
                ") for ",
                product.ProductId,
                "."
            };

            Logger.Log(string.Concat(parts), ConsoleColor.DarkYellow);

            // Runtime keys take their period from the key, and all other keys use 1.
            var cacheDays = LicenseKeys.IsRuntimeLicense(licenseKey) ? LicenseKeys.GetCacheDays(licenseKey) : 1;

            var now = DateTime.UtcNow;

            // The factor of 30 turns a GetCacheDays result of 2 into 60 days from now.
            var cachedUseSafeUntil = now.AddDays(cacheDays * 30);

            // NextOfflineUseCount reads the previous Cache before this assignment replaces it.
            Cache = new LicenseCache(licenseKey, cloud, product.ProductId, cachedUseSafeUntil,
                NextOfflineUseCount(cloud))
            {
                KeyIssued = request.KeyIssued,
                KeyExpires = request.KeyExpires,
                EndpointCount = request.EndpointCount
            };

            Cache.Save();
        }

        /// <summary>
        /// Accepts the stored record only when it exists, IsValid holds, product, dynamic key, key
        /// dates and endpoint count all match, and neither IsExpired nor IsClockSkewed is set. The
        /// first failing test is logged and returns false.
        /// </summary>
        static bool IsCachedInstanceValid(UsageRequest request, LicensedProduct product)
        {
            if (Cache == null)
            {
                return false;
            }

            if (!Cache.IsValid)
            {
                Logger.Log("Cached license data is invalid", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.ProductId != product.ProductId)
            {
                Logger.Log("Product stored data mismatch", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.DynamicLicenseKey != request.DynamicLicenseKey)
            {
                Logger.Log("License key mismatch", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.KeyIssued != request.KeyIssued)
            {
                Logger.Log("Key issued mismatch", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.KeyExpires != request.KeyExpires)
            {
                Logger.Log("Key expires mismatch", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.EndpointCount != request.EndpointCount)
            {
                Logger.Log("Endpoint count mismatch", ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.IsExpired)
            {
                Logger.Log(string.Concat("Cached license expired",
                    string.Format(" ({0})", Cache.CachedUseSafeUntil)), ConsoleColor.DarkYellow);
                return false;
            }

            if (Cache.IsClockSkewed)
            {
                Logger.Log(string.Concat("Cached license date is invalid",
                    string.Format(" ({0})", Cache.CachedUtcDate)), ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log(string.Concat("Using cached license",
                string.Format(" ({0})", Cache.CachedUtcDate)), ConsoleColor.DarkYellow);
            return true;
        }

        /// <summary>
        /// True only when a record exists and its Version equals LicenseCache.CurrentVersion.
        /// </summary>
        private static bool IsCacheCurrent()
        {
            if (Cache != null)
            {
                return Cache.Version == LicenseCache.CurrentVersion;
            }

            return false;
        }

        /// <summary>
        /// Online saves clear the counter with null, while offline saves add 1 to the stored count
        /// with null read as 0, so 0 becomes 1 and 2 becomes 3.
        /// </summary>
        private static int? NextOfflineUseCount(bool cloud)
        {
            if (cloud)
            {
                return null;
            }

            return Cache != null ? Cache.OfflineUseCount.GetValueOrDefault() + 1 : 1;
        }

        /// <summary>
        /// A missing record or a null counter never counts as reaching the limit.
        /// </summary>
        private static bool HasReachedOfflineLimit(int limit)
        {
            if (Cache != null && Cache.OfflineUseCount.HasValue)
            {
                return Cache.OfflineUseCount.Value >= limit;
            }

            return false;
        }
    }
}
