/*
 * Decides whether a key (haqnfi) passes validation for the product described by an ffeunr, and
 * throws LicensingException when it does not. vmneyz returns early for keys that the ffeumh checks
 * exempt. Otherwise it consults the process-wide runtimeCache, and it calls the remote endpoint
 * through vmnezb only when IsCacheValid rejects the cache or a licensed key's cached type is not
 * ffeult.bjlnuk. vmnezb runs one HTTP GET under a Polly retry policy and turns every final failure
 * into null, which vmneyz handles as an offline run. Online and offline passes both end in
 * UpdateCache, which replaces runtimeCache and its offline counter.
 */
using IronSoftware.Exceptions;
using Polly;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class ffeulu
    {
        /// <summary>
        /// Limit on consecutive offline passes for a licensed key, counted in runtimeCache.hkggaq.
        /// The counter goes 1, 2, 3 over three offline runs; on the fourth, 3 &gt;= 3, so vmneyz
        /// throws. An online pass resets the counter to null.
        /// </summary>
        private const int MaxOfflineUses = 3;

        private static readonly string ValidationUrlVariable = ffeupp.oktnyk(5886);  // Environment variable that overrides the validation host
        private static readonly string DefaultValidationUrl = ffeupp.oktnyk(5535);
        private static readonly string FallbackReference = ffeupp.oktnyk(5661);
        private static readonly string LicensedVersion = ffeupp.oktnyk(5722);
        /// <summary>
        /// Loaded once on the first vmneyz call that gets past the early returns, then replaced
        /// wholesale by each UpdateCache.
        /// </summary>
        private static ffeult runtimeCache;  // Runtime Cache
        /// <summary>
        /// Overwritten on each vmneyz call that passes the first check, so BuildDebugInformation
        /// reflects the most recently checked key.
        /// </summary>
        private static bool isTrial = false;

        private const int RetryCount = 3;                   // Number of retries on transient failure
        private const int BackoffBase = 2;
        private const int HttpTimeoutSeconds = 5;
        private const int OverallTimeoutSeconds = 10;
        private const double JitterFactor = 0.25;

        private static readonly System.Random jitterSource = new(); // Jitter source for retry backoff
        private static readonly HttpClient httpClient = new() { Timeout = System.TimeSpan.FromSeconds(ffeupq.oktnyq(5)) }; // Shared connection pool

        /// <summary>
        /// Polly passes the 1-based retry number. The base is 2 s, then 5 s, then ffeupq.oktnyn(47)
        /// s. It is scaled by ffeupq.oktnyq(3) plus a random share of ffeupq.oktnyq(4): on retry 2
        /// with a draw of 0.5, the delay is 5 × (oktnyq(3) + oktnyq(4) × 0.5) seconds.
        /// </summary>
        private static System.TimeSpan GetRetryDelay(int attempt)
        {
            double baseSeconds = attempt == 1 ? 2 : attempt == 2 ? 5 : ffeupq.oktnyn(47);
            var jitter = ffeupq.oktnyq(4) * jitterSource.NextDouble();
            var delay = baseSeconds * (ffeupq.oktnyq(3) + jitter);
            return System.TimeSpan.FromSeconds(delay);
        }

        /// <summary>
        /// Every return in this method is true; any rejection surfaces as a LicensingException.
        /// </summary>
        internal static bool vmneyz(string haqnfi, ffeunr haqnfj)
        {
            // Keys accepted by either of these checks skip the cache, the network and the offline
            // counter entirely.
            if (ffeumh.cvmsmr(haqnfi) || ffeumh.cvmsmt(haqnfi))
            {
                return true;
            }

            isTrial = ffeumh.cvmsmq(haqnfi);
            var isLicensedKey = ffeumh.cvmsms(haqnfi);

            // When ffeumj.odmolh() is false, only trial keys go on to be validated.
            if (!ffeumj.odmolh() && !isTrial)
            {
                return true;
            }

            // Keyed by product name (odjdbr); later calls reuse the loaded instance instead of
            // reloading it.
            if (runtimeCache == null)
            {
                runtimeCache = ffeunm<ffeult>.luabrk(haqnfj.odjdbr, "");
            }

            // keyInfo can be null, in which case arlpug receives null for its second argument.
            var keyInfo = ffeuok.wuwgve(haqnfj.odjdbr ?? "", ffeung.hihlnm(haqnfi ?? "", haqnfj));
            var runtime = ffeumt.arlpug<ffeult>(haqnfi, keyInfo?.kgrxcv, haqnfj.odjdbq);

            // Skip the HTTP call when the cache is fully valid.
            if (IsCacheValid(runtime, haqnfj))
            {
                // A valid cache is enough for unlicensed keys. A licensed key also needs the
                // cached type to equal ffeult.bjlnuk; otherwise it is logged and checked online.
                if (!isLicensedKey || CachedLicenseIsDefaultType())
                {
                    return true;
                }

                IronSoftware.Logger.Log(ffeupp.oktnyk(27871) + haqnfj.odjdbr + ffeupp.oktnyk(27734), ConsoleColor.DarkYellow);
            }

            // Task.Run moves the async work to a thread-pool thread, so blocking on Result does
            // not wait on the caller's synchronization context. vmnezb catches its own exceptions,
            // so Result yields either a response or null.
            IronSoftware.Logger.Log(ffeupp.oktnyk(27732) + haqnfj.odjdbr + ffeupp.oktnyk(27734), ConsoleColor.DarkYellow);
            // Blocks until done; result used below
            var validated = System.Threading.Tasks.Task.Run(() => vmnezb(runtime, haqnfj)).Result;

            // Null means no usable response arrived: trial keys fail at once, licensed keys fail
            // once the offline limit is reached, and other keys pass.
            if (validated == null)
            {
                if (isTrial)
                {
                    throw new LicensingException(ffeumb.xtnoar(haqnfj, null));
                }

                if (isLicensedKey)
                {
                    if (OfflineLimitReached(MaxOfflineUses))
                    {
                        throw new LicensingException(ffeumb.xtnoar(haqnfj, null));
                    }
                }

                if (isLicensedKey)
                {
                    if (!OfflineLimitReached(MaxOfflineUses))
                    {
                        // The message shows the count that UpdateCache is about to store: a stored
                        // 1 prints as 2 of MaxOfflineUses.
                        var offlineCount = runtimeCache?.hkggaq;
                        var nextCount = offlineCount.GetValueOrDefault() + 1;
                        Console.ForegroundColor = (ConsoleColor)ffeupq.oktnyn(21);
                        Console.WriteLine(ffeumb.xtnoav(nextCount, MaxOfflineUses));
                        Console.ResetColor();
                        UpdateCache(haqnfi, haqnfj, runtime, false);
                        return true;
                    }
                }

                if (ffeumh.cvmsmt(haqnfi))
                {
                    var currentVersion = haqnfj.odjdbx;
                    var licensedVersion = LicensedVersion;
                    Console.ForegroundColor = (ConsoleColor)ffeupq.oktnyn(21);
                    Console.WriteLine(ffeumb.xtnoau(currentVersion, licensedVersion));
                    Console.ResetColor();
                }

                // Keys that are neither trial nor licensed also pass offline, and UpdateCache
                // still increments their offline counter.
                UpdateCache(haqnfi, haqnfj, runtime, false);
                return true;
            }

            // Server answers are checked in order, and the first failing condition picks the
            // exception message.
            if (validated.wlvviy == false)
            {
                throw new LicensingException(ffeumb.xtnoap(haqnfj, validated.wlvvix));
            }

            if (isTrial && validated.wlvviw != true)
            {
                throw new LicensingException(ffeumb.xtnoaq(haqnfj, validated.wlvvix));
            }

            if (validated.wlvvja)
            {
                throw new LicensingException(ffeumb.xtnoaq(haqnfj, validated.wlvvix));
            }

            // A missing wlvvjc falls back to edition 1 and FallbackReference in the message.
            if (isLicensedKey && validated.wlvvjb)
            {
                var product = haqnfj.odjdbr;
                var edition = validated.wlvvjc?.pfvbsq ?? 1;
                var reference = validated.wlvvjc?.pfvbsw ?? FallbackReference;

                throw new LicensingException(ffeumb.xtnoas(product, edition, reference, validated.wlvvix));
            }

            // Reached only after every server check passes; true marks the cache as
            // online-validated and clears the offline counter.
            UpdateCache(haqnfi, haqnfj, runtime, true);
            return true;
        }

        /// <summary>
        /// Joins fixed fragments with the trial/non-trial choice, the product name, and odjdbv or
        /// FallbackReference when that is null.
        /// </summary>
        private static string BuildDebugInformation(ffeunr haqnfi)
        {
            var parts = new string[]
                        {
                            ffeupp.oktnyk(4848),
                            isTrial ? ffeupp.oktnyk(4670) : ffeupp.oktnyk(4616),
                            ffeupp.oktnyk(4649),
                            haqnfi.odjdbr,
                            ffeupp.oktnyk(4693),
                            haqnfi.odjdbv ?? FallbackReference,
                            ffeupp.oktnyk(4383),
                        };
            return string.Concat(parts);
        }

        /// <summary>
        /// Returns a parsed ffeumm or null and never throws. A null result and the four listed
        /// exception types are retried up to RetryCount times, so there are at most four attempts.
        /// Any other exception skips retries and is caught below.
        /// </summary>
        internal static async System.Threading.Tasks.Task<ffeumm> vmnezb(ffeumt haqnfi, ffeunr haqnfj)
        {
            var attempt = 0;
            var stopwatch = Stopwatch.StartNew();

            var retryPolicy = Policy
                .HandleResult<ffeumm>(static result => result == null)
                .Or<System.Net.Http.HttpRequestException>()
                .Or<System.Threading.Tasks.TaskCanceledException>()
                .Or<System.TimeoutException>()
                .Or<System.FormatException>()
                .WaitAndRetryAsync(
                    RetryCount,
                    GetRetryDelay,
                    onRetry: (result, waitPeriod, retryAttempt, context) =>
                    {
                        // Records the latest retry number so telemetry can report attempt + 1 as
                        // the total: success after two retries reports 3.
                        attempt = retryAttempt;
                        var message = result.Exception == null
                            ? string.Format(ffeupp.oktnyk(5612), retryAttempt, RetryCount, waitPeriod.TotalSeconds)
                            : string.Format(ffeupp.oktnyk(5451), retryAttempt, RetryCount, waitPeriod.TotalSeconds, result.Exception.GetType().Name, result.Exception.Message);

                        IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);

                        // Send failure telemetry for each transient attempt so server captures all failures.
                        ffeuof.oqkgob(haqnfj, retryAttempt, result.Exception?.GetType().Name ?? ffeupp.oktnyk(5310), waitPeriod.TotalMilliseconds);
                    }
                );

            try
            {
                var validated = await retryPolicy.ExecuteAsync(async () =>
                {
                    // Read on every attempt, so the environment variable override applies without
                    // a restart. The request path is derived from baseUrl plus the runtime's
                    // arlpui().
                    var baseUrl = Environment.GetEnvironmentVariable(ValidationUrlVariable) ?? DefaultValidationUrl;
                    var path = ffeumj.odmolt(baseUrl) + haqnfi.arlpui();
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(baseUrl + path)
                    };

                    // The status code is only logged; the body is parsed regardless, and a null
                    // parse result triggers a retry through HandleResult.
                    var response = await httpClient.SendAsync(request).ConfigureAwait(false);

                    IronSoftware.Logger.Log(ffeupp.oktnyk(5316) + string.Format(ffeupp.oktnyk(5145), response.StatusCode),
                        ConsoleColor.DarkYellow);

                    var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var payload = ffeumj.odmolr(content);
                    var result = ffeumm.kynbse(payload);

                    if (result == null)
                    {
                        IronSoftware.Logger.Log(ffeupp.oktnyk(5132), ConsoleColor.DarkYellow);
                    }

                    // Runs on every attempt that gets a response, including attempts whose null
                    // result is then retried.
                    ffeuof.oqkgoc(haqnfj, true, attempt + 1, stopwatch.ElapsedMilliseconds);
                    return result;
                }).ConfigureAwait(false);

                return validated;
            }
            catch (System.Exception)
            {
                // Reached when a handled exception persists after the last retry or an unhandled
                // exception occurs; either becomes null for vmneyz's offline path.
                ffeuof.oqkgoc(haqnfj, false, attempt + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }
        }

        /// <summary>
        /// haqnfl is true for an online pass and false for an offline one. It selects the log
        /// wording and whether the offline counter resets or grows.
        /// </summary>
        private static void UpdateCache(string haqnfi, ffeunr haqnfj, ffeumt haqnfk, bool haqnfl)
        {
            var message = ffeupp.oktnyk(4286) +
                          (haqnfl ? ffeupp.oktnyk(4317) : ffeupp.oktnyk(4306)) +
                          ffeupp.oktnyk(4299) +
                          (haqnfl ? ffeupp.oktnyk(4347) : ffeupp.oktnyk(4343)) +
                          ffeupp.oktnyk(4344) +
                          haqnfj.odjdbr +
                          ffeupp.oktnyk(4335);

            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);

            // Trial keys scale the lifetime by ffeumh.cvmsmw; all others use factor 1. With a
            // factor of 2, expiry is now plus twice ffeupq.oktnyn(657) days.
            var validityFactor = ffeumh.cvmsmq(haqnfi) ? ffeumh.cvmsmw(haqnfi) : 1;
            var now = DateTime.UtcNow;
            var expires = now.AddDays(validityFactor * ffeupq.oktnyn(657));

            // The runtime's tvwxyk/l/m values are copied in so IsCacheValid can compare them
            // against the next call's runtime.
            runtimeCache = new ffeult(haqnfi, haqnfl, haqnfj.odjdbr, expires, NextOfflineCount(haqnfl))
            {
                hkggan = haqnfk.tvwxyk,
                hkggao = haqnfk.tvwxyl,
                hkggap = haqnfk.tvwxym,
            };

            runtimeCache.luabrm(); // Create static cache Hash
        }

        /// <summary>
        /// Checks run in a fixed order; the first mismatch logs its own message and returns false.
        /// The last two reject based on flags computed by the cache itself.
        /// </summary>
        private static bool IsCacheValid(ffeumt haqnfi, ffeunr haqnfj)
        {
            if (runtimeCache == null)
            {
                return false;
            }

            if (!runtimeCache.uvoowk)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(4333), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.ttdjgh != haqnfj.odjdbr)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(4124), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.ttdjgg != haqnfi.xunlhy)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(4134), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.hkggan != haqnfi.tvwxyk)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(4169), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.hkggao != haqnfi.tvwxyl)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(4205), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.hkggap != haqnfi.tvwxym)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(6065), ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.ttdjgq)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(6141) + string.Format(ffeupp.oktnyk(5921), runtimeCache.ttdjgj),
                    ConsoleColor.DarkYellow);
                return false;
            }

            if (runtimeCache.ttdjgo)
            {
                IronSoftware.Logger.Log(ffeupp.oktnyk(5978) + string.Format(ffeupp.oktnyk(6002), runtimeCache.ttdjgi),
                    ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log(ffeupp.oktnyk(5995) + string.Format(ffeupp.oktnyk(6002), runtimeCache.ttdjgi),
                ConsoleColor.DarkYellow);
            return true;
        }

        private static bool CachedLicenseIsDefaultType()
        {
            // A missing cache is never treated as the default type.
            return runtimeCache != null && runtimeCache.hkggam == ffeult.bjlnuk;
        }

        private static int? NextOfflineCount(bool haqnfi)
        {
            // Online yields null (reset). Offline yields the stored count plus one, or 1 when no
            // cache exists: a stored 2 becomes 3.
            return haqnfi ? null : runtimeCache != null ? runtimeCache.hkggaq.GetValueOrDefault() + 1 : 1;
        }

        private static bool OfflineLimitReached(int haqnfi)
        {
            // A null counter never reaches the limit, so a first offline run always passes for a
            // licensed key.
            return runtimeCache != null && runtimeCache.hkggaq.HasValue && runtimeCache.hkggaq.Value >= haqnfi;
        }
    }
}
