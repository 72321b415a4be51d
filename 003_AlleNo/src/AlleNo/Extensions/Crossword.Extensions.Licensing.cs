/*
 * Decides whether a feature may be used under the configured license key, first from a cached
 * result and otherwise by asking a license server over HTTP with retries. ValidateLicense is the
 * entry point: it skips the check for blank features or when no check is required, loads the cache
 * into the shared LicenseDetails field, builds a request, and accepts a matching, fresh cache
 * entry. Otherwise it calls ValidityCheckAsync, which retries failed or empty responses with
 * growing jittered delays and returns null when no result can be had. Offline outcomes are counted
 * in the cache and, for reseller features, refused once three are stored; online outcomes either
 * throw a LicensingException or are cached as valid.
 */
using Polly;
using Polly.Retry;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class LicenseValidator
    {
        /// <summary>
        /// Offline limit for reseller features: once the cached offline count reaches this, an
        /// unreachable server makes ValidateLicense throw instead of warning.
        /// </summary>
        private const int MaxLicenseChecks = 3;

        /// <summary>
        /// Name of an environment variable whose value, when set, replaces BaseUrl as the server
        /// address in ValidityCheckAsync.
        /// </summary>
        private static readonly string LicenseServerVariable = "ISDEVENV";

        /// <summary>
        /// Server address used when the environment variable is unset.
        /// </summary>
        private static readonly string BaseUrl = "https://licensing.example";

        private static readonly string UnknownValue = "Unknown";
        private static readonly string licenseErrorMessageFormat = "Please contact those who issued you licence";
        /// <summary>
        /// Cache entry shared by all calls; loaded when still null, then replaced by each
        /// InsertLicenseToFile.
        /// </summary>
        private static LicenseReponse LicenseDetails;
        /// <summary>
        /// Set on each ValidateLicense call from the feature; it makes an offline outcome or a
        /// non-valid online result fatal and picks the file name in GenericErrorMsgTry.
        /// </summary>
        private static bool HasLimitedUsage = false;

        // Parameters to control the retry behavior
        private const int MaxRetryAttempts = 3; // Number of retries
        private const int BaseDelaySeconds = 2; // Delay before the first retry
        private const int SecondDelaySeconds = 5; // Delay before the second retry
        private const int MaxBaseDelaySeconds = 10; // Delay before any later retry
        private const double MaxJitterSeconds = 0.25; // Max jitter factor

        // Dependencies
        private static readonly Random DummyRandom = new();
        /// <summary>
        /// One client serves all requests; its 5-second timeout surfaces as a
        /// TaskCanceledException, which the retry policy handles.
        /// </summary>
        private static readonly HttpClient HttpClient = new() { Timeout = TimeSpan.FromSeconds(5) };

        // Calculate delay based on the current retry count
        private static TimeSpan CalculateDelay(int attempt)
        {
            // Attempt 1 waits 2 s, attempt 2 waits 5 s, and attempt 3 onward 10 s, before jitter.
            double baseDelay = attempt == 1
                ? BaseDelaySeconds
                : attempt == 2
                    ? SecondDelaySeconds
                    : MaxBaseDelaySeconds;
            double jitter = MaxJitterSeconds * DummyRandom.NextDouble();
            // Jitter only lengthens the wait, by up to 25%: with NextDouble 0.4, attempt 2 gives 5
            // × (1 + 0.25 × 0.4) = 5.5 seconds.
            double delay = baseDelay * (1 + jitter);
            return TimeSpan.FromSeconds(delay);
        }

        internal static bool ValidateLicense(string feature, LicenseContext context)
        {
            // Blank or whitespace-only features need no license, so they pass without touching the
            // cache or network.
            if (string.IsNullOrEmpty(feature) || string.IsNullOrWhiteSpace(feature))
            {
                return true;
            }

            HasLimitedUsage = feature.HasWatermark();
            bool ResellersLicense = feature.IsResiellerFeature();
            // A watermarked feature is always checked, even when the core reports that no license
            // check is needed.
            if (!LicensingCoreExtensions.IsLicenseCheckRequired() && !HasLimitedUsage)
            {
                return true;
            }

            if (LicenseDetails == null)
            {
                // Loaded on the first call, or on any call while the cache is still null; later
                // calls reuse the in-memory entry.
                LicenseDetails = LicenseCache<LicenseReponse>.Load(context.CrosswordLicenseKey, "");
            }
            string key = context.CrosswordLicenseKey ?? "";
            string productName = feature ?? "";
            // Key parsing uses a decryption key derived from the product name and context; a null
            // result leaves the request without a key id.
            LicenseKeyData keyData = LicenseKeyData.Parse(key, LicenseKeyDecoder.GetDecryptionKey(productName, context));
            LicenseCheckRequest request = LicenseCheckRequest.Create<LicenseReponse>(feature, keyData != null ? keyData.KeyId : null, context.CrosswordLicenseKeyAllowsDateTime);

            // A cached entry accepted by IsCachedLicenseValid skips the network, except for
            // reseller features whose entry came from an offline check, which must be confirmed
            // online.
            if (IsCachedLicenseValid(request, context))
            {
                if (!ResellersLicense || WasValidatedOnline())
                {
                    return true;
                }
                IronSoftware.Logger.Log("Cached license needs an online check: " + MaskLicenseKey(context.CrosswordLicenseKey) + ".", ConsoleColor.DarkYellow);
            }
            IronSoftware.Logger.Log("Checking license online: " + MaskLicenseKey(context.CrosswordLicenseKey) + ".", ConsoleColor.DarkYellow);

            // Blocks the caller until every attempt ends; at worst that is four requests of up to
            // 5 seconds each plus waits of about 2, 5 and 10 seconds, each up to 25% longer.
            LicenseResult tempResult = Task.Run(() => ValidityCheckAsync(request, context)).Result;
            // Null means the server could not be reached or gave no parsable result after all
            // retries.
            if (tempResult == null)
            {
                if (HasLimitedUsage)
                {
                    throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.GetOfflineError(context, null));
                }

                if (ResellersLicense)
                {
                    if (HasReachedOfflineLimit(MaxLicenseChecks))
                    {
                        throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.GetOfflineError(context, null));
                    }

                    // Number shown in the warning: with two stored offline results this is 3, the
                    // same value GetOfflineCount will save next.
                    int offlineAttempt = (LicenseDetails?.OfflineCount).GetValueOrDefault() + 1;
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    Console.WriteLine(LicenseMessages.GetOfflineWarning(offlineAttempt, MaxLicenseChecks));
                    // Resetting to default
                    Console.ResetColor();
                }

                // An offline outcome still passes, but is cached as not validated, so the offline
                // count grows and reseller features go online again on the next call.
                InsertLicenseToFile(feature, context, request, false);
                return true;
            }

            // A failed server answer throws: a known warning type picks its own message, otherwise
            // a product-specific error is built from the server's message.
            if (tempResult.Success == false)
            {
                if (LicenseWarnings.TryGetWarning(tempResult.WarningType, out LicenseWarning warning))
                {
                    throw new IronSoftware.Exceptions.LicensingException(LicenseWarnings.GetWarningMessage(context, warning));
                }

                LicenseProduct product = LicenseProducts.GetProduct(feature);
                string productError = LicenseMessages.GetProductError(context, product, tempResult.Message, null);
                throw new IronSoftware.Exceptions.LicensingException(productError);
            }

            // Only watermarked features require the Valid flag; other features pass this step
            // unless revoked or over their limit below.
            if (HasLimitedUsage && tempResult.Valid != true)
            {
                throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.GetInvalidLicenseError(context, tempResult.Message));
            }

            if (tempResult.IsRevoked)
            {
                throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.GetInvalidLicenseError(context, tempResult.Message));
            }

            if (ResellersLicense && tempResult.LimitExceeded)
            {
                // Defaults are used when the server omits usage details: one allowed use and an
                // unknown owner.
                int allowedCount = tempResult.Usage?.AllowedCount ?? 1;
                string owner = tempResult.Usage?.Owner ?? UnknownValue;
                throw new IronSoftware.Exceptions.LicensingException(LicenseMessages.GetLimitError(context.CrosswordLicenseKey, allowedCount, owner, tempResult.Message));
            }

            // Passing every check caches the result as valid and online, which clears the offline
            // count.
            InsertLicenseToFile(feature, context, request, true);
            return true;
        }

        /// <summary>
        /// Builds a setup hint naming License.config for watermarked features and appsettings.json
        /// otherwise, followed by the key and the licensee or Unknown.
        /// </summary>
        private static string GenericErrorMsgTry(LicenseContext context)
        {
            string message = "Please verify your AlleNo license in excel files in " +
                (HasLimitedUsage ? "License.config is " : "appsettings.json is ")
                + "with License.SetLicenseKey and it has valid expiry date; " +
                context.CrosswordLicenseKey +
                " (If this is in the release file). " +
                (context.CrosswordLicensedTo ?? UnknownValue) +
                ".";

            return message;
        }

        // Caches the outcome of a license check as the current license details
        private static void InsertLicenseToFile(string feature, LicenseContext context, LicenseCheckRequest request, bool isValid)
        {
            IronSoftware.Logger.Log("Caching license check result: " +
                (isValid ? "valid" : "not validated") +
                ", " +
                (isValid ? "online" : "offline") +
                " check, license key " +
                MaskLicenseKey(context.CrosswordLicenseKey) +
                ".", ConsoleColor.DarkYellow);

            // Cache lifetime in days: a watermarked feature uses its limited-usage days, raised to
            // 1 when 0 or negative; other features always get 1.
            int daysLeft = feature.HasWatermark() ? feature.GetLimitedUsageDays() : 1;
            if (daysLeft < 1)
            {
                daysLeft = 1;
            }

            DateTime internetTimestamp = DateTime.UtcNow;
            DateTime cacheTimestamp = internetTimestamp.AddFeatureCacheDays(daysLeft);

            // Version, machine and platform are copied from the request so IsCachedLicenseValid
            // can later reject the entry on another machine, platform or version.
            LicenseDetails = new LicenseReponse(feature, isValid, context.CrosswordLicenseKey, cacheTimestamp, GetOfflineCount(isValid))
            {
                ProductVersion = request.ProductVersion,
                MachineId = request.MachineId,
                Platform = request.Platform
            };
            // The in-memory entry is replaced before saving, so the shared field already holds the
            // new entry even if Save throws.
            LicenseDetails.Save();
        }

        /// <summary>
        /// Checks run in a fixed order and the first mismatch logs its reason and rejects the
        /// cache; an entry must match key, product, version, machine and platform, and be neither
        /// expired nor due for refresh.
        /// </summary>
        private static bool IsCachedLicenseValid(LicenseCheckRequest request, LicenseContext context)
        {
            if (LicenseDetails == null)
            {
                return false;
            }

            if (!LicenseDetails.IsLoaded)
            {
                IronSoftware.Logger.Log("No cached license found.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.LicenseKey != context.CrosswordLicenseKey)
            {
                IronSoftware.Logger.Log("Cached license belongs to another license key.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.Product != request.Product)
            {
                IronSoftware.Logger.Log("Cached license belongs to another product.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.ProductVersion != request.ProductVersion)
            {
                IronSoftware.Logger.Log("Cached license belongs to another product version.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.MachineId != request.MachineId)
            {
                IronSoftware.Logger.Log("Cached license belongs to another machine.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.Platform != request.Platform)
            {
                IronSoftware.Logger.Log("Cached license belongs to another platform.", ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.IsExpired)
            {
                IronSoftware.Logger.Log("Cached license has expired. " + string.Format("Cache expiry: {0}", LicenseDetails.CacheExpireDate), ConsoleColor.DarkYellow);
                return false;
            }

            if (LicenseDetails.NeedsRefresh)
            {
                IronSoftware.Logger.Log("Cached license needs a refresh. " + string.Format("Days remaining: {0}", LicenseDetails.DaysRemaining), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log("Cached license is valid. " + string.Format("Days remaining: {0}", LicenseDetails.DaysRemaining), ConsoleColor.DarkYellow);
            return true;
        }

        private static bool WasValidatedOnline()
        {
            if (LicenseDetails != null)
            {
                // Reseller features accept a cached entry only when its source is the online one,
                // so an offline-cached pass is never enough for them.
                return LicenseDetails.Source == LicenseReponse.OnlineSource;
            }
            return false;
        }

        /// <summary>
        /// Null after an online success resets the count; an offline result adds one to the stored
        /// count, or starts at 1 with no entry.
        /// </summary>
        private static int? GetOfflineCount(bool isValid)
        {
            if (isValid)
            {
                return null;
            }

            int offlineCount = LicenseDetails != null
                ? LicenseDetails.OfflineCount.GetValueOrDefault() + 1
                : 1;
            return offlineCount;
        }

        private static bool HasReachedOfflineLimit(int limit)
        {
            if (LicenseDetails != null && LicenseDetails.OfflineCount.HasValue)
            {
                // With limit 3, counts 0 to 2 still allow an offline pass and 3 or more refuse it;
                // a missing count never reaches the limit.
                return LicenseDetails.OfflineCount.Value >= limit;
            }
            return false;
        }

        private static string MaskLicenseKey(string licenseKey)
        {
            // Only the last four characters are shown: "ABCD1234" becomes "****1234", while null
            // or keys of four or fewer characters become "****".
            if (string.IsNullOrEmpty(licenseKey) || licenseKey.Length <= 4)
            {
                return "****";
            }
            return "****" + licenseKey.Substring(licenseKey.Length - 4);
        }

        // Main function with retry logic, including growing delays with jitter and logging
        internal static async Task<LicenseResult> ValidityCheckAsync(LicenseCheckRequest request, LicenseContext context)
        {
            // Set by onRetry to the retry number, so numLicenseValidationCalls + 1 is the current
            // attempt: 1 on the first request, 4 on the last.
            int numLicenseValidationCalls = 0;
            var stopwatch = Stopwatch.StartNew();

            // Retries on a null parse result or any of these exceptions, up to three times, so at
            // most four requests are sent; a result still null after the last retry is returned as
            // null, while a final exception lands in the catch.
            AsyncRetryPolicy<LicenseResult> retryPolicy = Policy.HandleResult<LicenseResult>(r => r == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(
                    retryCount: MaxRetryAttempts,
                    sleepDurationProvider: attemptNumber => CalculateDelay(attemptNumber),
                    onRetry: (delegateResult, timespan, retryCount, pollyContext) =>
                    {
                        numLicenseValidationCalls = retryCount;

                        // Log failed call
                        string logMessage = delegateResult.Exception == null
                            ? string.Format("{0}/{1}. license test failed, waiting {2} seconds...", retryCount, MaxRetryAttempts, timespan.TotalSeconds)
                            : string.Format("{0}/{1}. license test failed with Exception, waiting {2} seconds...{3}: {4}",
                                retryCount, MaxRetryAttempts, timespan.TotalSeconds,
                                delegateResult.Exception.GetType().Name, delegateResult.Exception.Message);

                        // Each retry is logged locally and reported; a null result has no
                        // exception and is reported under the name Exception.
                        IronSoftware.Logger.Log(logMessage, ConsoleColor.DarkYellow);
                        LoggingCoreExtensions.LogsManifestClientSide(
                            context,
                            retryCount,
                            delegateResult.Exception?.GetType().Name ?? "Exception",
                            timespan.TotalMilliseconds
                        );
                    }
                    );

            try
            {
                LicenseResult result = await retryPolicy.ExecuteAsync(async () =>
                {
                    // The address is read on every attempt, so a changed environment variable
                    // applies from the next retry.
                    string url = Environment.GetEnvironmentVariable(LicenseServerVariable) ?? BaseUrl;

                    string UrlSufix = LicensingCoreExtensions.GetValidationPath(url) + request.ToQueryString();

                    var httpRequest = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(url + UrlSufix)
                    };

                    // The status code is logged, and the body is decoded and parsed whatever the
                    // status; a null parse result triggers a retry.
                    var response = await HttpClient.SendAsync(httpRequest).ConfigureAwait(continueOnCapturedContext: false);
                    IronSoftware.Logger.Log("Http License Request Status: " + string.Format("{0}", response.StatusCode), ConsoleColor.DarkYellow);

                    string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);

                    string responseJson = LicensingCoreExtensions.DecodeResponse(responseBody);
                    LicenseResult apiResult = LicenseResult.Parse(responseJson);

                    if (apiResult == null)
                    {
                        IronSoftware.Logger.Log("Exception occured during license validation.", ConsoleColor.DarkYellow);
                    }

                    // Reported as a completed request once per attempt that got a response, before
                    // the policy decides whether to retry.
                    LoggingCoreExtensions.LogsManifestClientSide(context, true, numLicenseValidationCalls + 1, stopwatch.ElapsedMilliseconds);
                    return apiResult;
                }).ConfigureAwait(continueOnCapturedContext: false);
                return result;
            }
            catch (Exception)
            {
                // Invoke logging function on failure
                LoggingCoreExtensions.LogsManifestClientSide(context, false, numLicenseValidationCalls + 1, stopwatch.ElapsedMilliseconds);

                // Return null if all retries fail
                return null;
            }
        }
    }
}
