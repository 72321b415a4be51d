/*
 * Validates a license key by checking a locally cached license record and, when that record is not
 * usable, asking a remote service with retries before it accepts the key or throws
 * LicensingException. oipxuk is the entry point. It returns early for some kinds of key, loads the
 * cache once into the shared static cachedLicense, and checks it against the current key data and
 * user through IsCacheValid. Only when that check fails does it run oipxum and block until it
 * finishes. oipxum wraps one HTTP GET in a Polly retry policy whose waits come from GetRetryDelay,
 * and it turns any final failure into null. A null response is handled as offline use, counted in
 * the cached record, while a real response is checked flag by flag; both accepting paths end in
 * SaveCache replacing the cached record.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware.Exceptions;
using Polly;

namespace AlleNo.Extensions
{
    static class kqbkbz
    {
        #region "Constants and fields"
        /// <summary>
        /// Compared with the cached offline count: once that count is 3 or more, a limited key
        /// whose online check fails is rejected.
        /// </summary>
        private const int MaxOfflineAttempts = 3;
        private static readonly string apiUrlVariable;
        private static readonly string defaultApiUrl;
        private static readonly string fallbackText;
        private static readonly string trialText;
        /// <summary>
        /// Shared by every call and every method here; null means no cache is loaded. oipxuk loads
        /// it lazily and SaveCache replaces it after each accepted check.
        /// </summary>
        private static kqbkby cachedLicense;
        /// <summary>
        /// Static, so each call to oipxuk that gets past the first check overwrites the value left
        /// by the previous call.
        /// </summary>
        private static bool isStrictKey = false;
        /// <summary>
        /// Counts retries after the first try, so one check sends at most four requests.
        /// </summary>
        private const int MaxRetries = 3;
        private const int FirstRetryDelaySeconds = 2;
        private const int SecondRetryDelaySeconds = 5;
        private const int LaterRetryDelaySeconds = 10;
        private const double JitterFactor = 0.25;
        private static readonly Random random = new Random();
        private static readonly HttpClient httpClient;
        #endregion

        #region "Core methods"

        /// <summary>
        /// Computes the delay before the given retry, with random jitter.
        /// </summary>
        private static TimeSpan GetRetryDelay(int retry)
        {
            // Retry 1 uses 2 seconds, retry 2 uses 5 and retry 3 or later uses 10. The base is
            // then scaled by a fixed part plus a random part, so a retry 2 wait is 5 times that
            // factor.
            double baseSeconds = (retry == 1 ? FirstRetryDelaySeconds : (retry == 2 ? SecondRetryDelaySeconds : LaterRetryDelaySeconds));
            double jitter = kqbkfv.deqicb(4) * random.NextDouble();
            double seconds = baseSeconds * (kqbkfv.deqicb(3) + jitter);

            return TimeSpan.FromSeconds(seconds);
        }

        /// <summary>
        /// Authenticate the user by validating the text key.
        /// </summary>
        /// <param name="key">Regular text key.</param>
        /// <param name="userInfo">User Information</param>
        /// <returns>Success or failure</returns>
        internal static bool oipxuk(string key, kqbkdw userInfo)
        {
            // Keys that pass either test are accepted without any cache lookup or network call.
            if (kqbkcm.qdbddr(key) || kqbkcm.qdbddt(key))
            {
                return true;
            }

            isStrictKey = kqbkcm.qdbddq(key);
            bool isLimitedKey = kqbkcm.qdbdds(key);
            // Unless lrhdjz is true or the key is strict, the key is accepted here with no further
            // checks.
            if (!kqbkco.lrhdjz() && !isStrictKey)
            {
                return true;
            }

            // Loaded only while no record is held; after that SaveCache keeps the field current.
            if (cachedLicense == null)
            {
                cachedLicense = kqbkdr<kqbkby>.iyyvif(userInfo.xsxhmm, "");
            }

            var storedEntry = kqbkep.qejesp(
                userInfo.xsxhmm ?? "",
                kqbkdl.qscdlz(key ?? "", userInfo));

            // storedEntry may be null, in which case null is passed on as the stored value.
            kqbkcy licenseData = kqbkcy.rdpnjo<kqbkby>(key, storedEntry?.imjmga, userInfo.xsxhml);

            if (IsCacheValid(licenseData, userInfo))
            {
                // A non-limited key is accepted on a valid cache alone; a limited key also needs
                // IsCacheCurrent, or it falls through to the online check.
                if (!isLimitedKey || IsCacheCurrent())
                    return true;

                IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(3862), userInfo.xsxhmm, kqbkfu.deqibv(3232)), ConsoleColor.DarkYellow);
            }

            IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(3238), userInfo.xsxhmm, kqbkfu.deqibv(3232)), ConsoleColor.DarkYellow);

            // Blocks the calling thread for the whole check, including every retry wait; the work
            // runs on the thread pool.
            kqbkcr response = Task.Run(() => oipxum(licenseData, userInfo)).Result;

            // Null means no usable response was received after all retries, or an exception ended
            // the retries.
            if (response == null)
            {
                if (isStrictKey)
                    throw new LicensingException(kqbkcg.gqcqvi(userInfo, null));

                if (isLimitedKey && HasReachedOfflineLimit(MaxOfflineAttempts))
                    throw new LicensingException(kqbkcg.gqcqvi(userInfo, null));

                // Here the offline count is below the limit, so a stored count of 1 is shown as
                // attempt 2 of 3.
                if (isLimitedKey && !HasReachedOfflineLimit(MaxOfflineAttempts))
                {
                    int? offlineCount = cachedLicense?.uyksbw;
                    int attempt = offlineCount.GetValueOrDefault() + 1;
                    Console.ForegroundColor = (ConsoleColor)kqbkfv.deqiby(16);
                    Console.WriteLine(kqbkcg.gqcqvm(attempt, MaxOfflineAttempts));
                    Console.ResetColor();
                }
                else if (kqbkcm.qdbddt(key))
                {
                    string userName = userInfo.xsxhms;
                    Console.ForegroundColor = (ConsoleColor)kqbkfv.deqiby(16);
                    Console.WriteLine(kqbkcg.gqcqvl(userName, trialText));
                    Console.ResetColor();
                }

                // Saving with verifiedOnline false raises the offline count by one, so a stored 2
                // becomes 3, and the next failed check of a limited key throws.
                SaveCache(key, userInfo, licenseData, false);
                return true;
            }

            // Only an explicit false rejects the key; a missing value does not.
            if (response.nibetk.HasValue && !response.nibetk.Value)
                throw new LicensingException(kqbkcg.gqcqvg(userInfo, response.nibetj));

            // Strict keys need nibeti to be exactly true; both null and false reject.
            if (isStrictKey && response.nibeti != true)
                throw new LicensingException(kqbkcg.gqcqvh(userInfo, response.nibetj));

            if (response.nibetm)
                throw new LicensingException(kqbkcg.gqcqvh(userInfo, response.nibetj));

            if (isLimitedKey && response.nibetn)
            {
                var userName = userInfo.xsxhmm;
                // When the response omits these details, the count defaults to 1 and the text to
                // fallbackText.
                var allowedCount = response.nibeto?.pkqoql ?? 1;
                var detail = response.nibeto?.pkqoqr ?? fallbackText;
                var message = kqbkcg.gqcqvj(
                    userName,
                    allowedCount,
                    detail,
                    response.nibetj);
                throw new LicensingException(message);
            }

            // Saving with verifiedOnline true clears the offline count back to null.
            SaveCache(key, userInfo, licenseData, true);
            return true;
        }

        internal static async Task<kqbkcr> oipxum(kqbkcy licenseData, kqbkdw userInfo)
        {
            // Set by the retry callback to the retry number, so attempt + 1 reports which try is
            // running, starting at 1.
            int attempt = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();

            // Null results and the four listed exception types trigger a retry. Once retries run
            // out, a final null is returned as is and a final exception is rethrown into the catch
            // below.
            var policy = Policy
                .HandleResult<kqbkcr>(r => r == null)
                .Or<HttpRequestException>()
                .Or<TaskCanceledException>()
                .Or<TimeoutException>()
                .Or<FormatException>()
                .WaitAndRetryAsync(MaxRetries, GetRetryDelay, (result, delay, retry, ctx) =>
                {
                    attempt = retry;
                    // A null Exception means the retry was caused by a null result rather than a
                    // thrown error.
                    string message = result.Exception == null
                        ? string.Format(kqbkfu.deqibv(30330), retry, MaxRetries, delay.TotalSeconds)
                        : string.Format(kqbkfu.deqibv(30673), retry, MaxRetries, delay.TotalSeconds,
                            result.Exception.GetType().Name, result.Exception.Message);

                    IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
                    kqbkek.defcez(
                        userInfo,
                        retry,
                        result.Exception?.GetType().Name ?? kqbkfu.deqibv(30500),
                        delay.TotalMilliseconds
                    );
                });

            try
            {
                return await policy.ExecuteAsync(async () =>
                {
                    // Read again on every attempt, so a change to the variable takes effect
                    // between retries.
                    var baseUrl = Environment.GetEnvironmentVariable(apiUrlVariable) ?? defaultApiUrl;
                    var query = string.Concat(kqbkco.lrhdkl(baseUrl), licenseData.rdpnjq());
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(string.Concat(baseUrl, query))
                    };
                    // The body is read whatever the status code is; only the parsed result decides
                    // between success and retry.
                    var httpResponse = await httpClient.SendAsync(request).ConfigureAwait(false);
                    IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(30521), string.Format(kqbkfu.deqibv(30574), httpResponse.StatusCode)),
                        ConsoleColor.DarkYellow);

                    var content = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var decoded = kqbkco.lrhdkj(content);
                    var result = kqbkcr.fdkqkh(decoded);
                    if (result == null)
                    {
                        IronSoftware.Logger.Log(kqbkfu.deqibv(29825), ConsoleColor.DarkYellow);
                    }

                    // Recorded as a success for every attempt that finishes without an exception,
                    // even one whose null result will be retried.
                    kqbkek.defcfa(userInfo, true, attempt + 1, stopwatch.ElapsedMilliseconds);
                    return result;
                }).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // Catches rethrown handled exceptions as well as any other type, records a failure
                // and reports it as null.
                kqbkek.defcfa(userInfo, false, attempt + 1, stopwatch.ElapsedMilliseconds);
                return null;
            }
        }

        private static void SaveCache(string key, kqbkdw userInfo, kqbkcy licenseData, bool verifiedOnline)
        {
            string[] parts = new string[7];
            parts[0] = kqbkfu.deqibv(29448);
            parts[1] = verifiedOnline ? kqbkfu.deqibv(29487) : kqbkfu.deqibv(29468);
            parts[2] = kqbkfu.deqibv(29493);
            parts[3] = verifiedOnline ? kqbkfu.deqibv(29509) : kqbkfu.deqibv(29505);
            parts[4] = kqbkfu.deqibv(29514);
            parts[5] = userInfo.xsxhmm;
            parts[6] = kqbkfu.deqibv(29529);
            IronSoftware.Logger.Log(string.Concat(parts), ConsoleColor.DarkYellow);

            // Strict keys scale the lifetime by qdbddw(key) and others by 1, so a factor of 2
            // doubles the number of days added.
            int years = (kqbkcm.qdbddq(key) ? kqbkcm.qdbddw(key) : 1);
            DateTime now = DateTime.UtcNow;
            DateTime expiry = now.AddDays(years * kqbkfv.deqiby(655));

            // The old record is handled by iyyvih before it is replaced.
            cachedLicense.iyyvih();
            // Copies the three license fields into the new record so that IsCacheValid can compare
            // them on the next call.
            cachedLicense = new kqbkby(key, verifiedOnline, userInfo.xsxhmm, expiry, GetNextOfflineCount(verifiedOnline))
            {
                uyksbt = licenseData.kgwffp,
                uyksbu = licenseData.kgwffq,
                uyksbv = licenseData.kgwffr,
            };
        }

        /// <summary>
        /// Runs the checks in order; the first one that fails logs its reason and returns false,
        /// and only a record that passes them all is accepted.
        /// </summary>
        private static bool IsCacheValid(kqbkcy licenseData, kqbkdw userInfo)
        {
            if (cachedLicense == null)
                return false;

            if (!cachedLicense.uyksbx)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(29535), ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.ekluig != userInfo.xsxhmm)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(29550), ConsoleColor.DarkYellow);

                return false;
            }

            if (cachedLicense.ekluif != licenseData.voajsu)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(28862), ConsoleColor.DarkYellow);

                return false;
            }

            if (cachedLicense.uyksbt != licenseData.kgwffp)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(28897), ConsoleColor.DarkYellow);

                return false;
            }

            if (cachedLicense.uyksbu != licenseData.kgwffq)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(28723), ConsoleColor.DarkYellow);

                return false;
            }

            if (cachedLicense.uyksbv != licenseData.kgwffr)
            {
                IronSoftware.Logger.Log(kqbkfu.deqibv(28759), ConsoleColor.DarkYellow);

                return false;
            }

            // A record with uyksby set is rejected even when every field matches.
            if (cachedLicense.uyksby)
            {
                IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(28789), string.Format(kqbkfu.deqibv(29075), cachedLicense.ekluii)), ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedLicense.ekluin)
            {
                IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(29146), string.Format(kqbkfu.deqibv(29170), cachedLicense.ekluih)), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(28985), string.Format(kqbkfu.deqibv(29170), cachedLicense.ekluih)), ConsoleColor.DarkYellow);

            return true;
        }

        /// <summary>
        /// True only when a record is held and its uyksbs equals kqbkby.xqjrde.
        /// </summary>
        private static bool IsCacheCurrent()
        {
            if (cachedLicense != null)
                return cachedLicense.uyksbs == kqbkby.xqjrde;
            return false;
        }

        /// <summary>
        /// An online check clears the count. An offline check adds one to the stored count,
        /// treating null as 0, or starts at 1 when no record is held.
        /// </summary>
        private static int? GetNextOfflineCount(bool verifiedOnline)
        {
            if (verifiedOnline)
                return null;

            return cachedLicense != null ? cachedLicense.uyksbw.GetValueOrDefault() + 1 : 1;
        }

        /// <summary>
        /// A missing record or a null count is treated as under the limit.
        /// </summary>
        private static bool HasReachedOfflineLimit(int limit)
        {
            if (cachedLicense != null && cachedLicense.uyksbw.HasValue)
            {
                return cachedLicense.uyksbw.Value >= limit;
            }

            return false;
        }
        #endregion

        #region "Client setup"
        /// <summary>
        /// Runs before the first use of the class. The single shared HttpClient applies its timeout
        /// to every request, and a timeout surfaces as TaskCanceledException, which the retry
        /// policy handles.
        /// </summary>
        static kqbkbz()
        {
            apiUrlVariable = kqbkfu.deqibv(29050);
            defaultApiUrl = kqbkfu.deqibv(30361);
            fallbackText = kqbkfu.deqibv(30263);
            trialText = kqbkfu.deqibv(30445);

            httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(kqbkfv.deqicb(5)) };
        }
        #endregion
    }
}
