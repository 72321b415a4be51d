/*
 * Decides whether a license key needs checking, asks a server whether an online validation is
 * needed, posts the license request for validation, and stores the outcome in a status object that
 * expires a set number of days later. The entry point sdadat calls IsCheckRequired, then
 * IsOnlineCheckRequired, then ValidateOnline, stopping early when a step says no further work is
 * needed. The static fields licenseRequest and cachedStatus are shared by these methods and
 * persist across calls. Both HTTP calls use the server URL from an environment variable when it is
 * set, else the default, and the timeout held in ndhuhf.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware;

namespace AlleNo.Extensions {
    internal static partial class kcxwcq {
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces defaultServerUrl for
        /// both the GET and the POST request.
        /// </summary>
        private static readonly string serverUrlVariable;

        private static readonly string defaultServerUrl;

        /// <summary>
        /// Backing field for ndhuhf; copied onto each HttpClient when it is created.
        /// </summary>
        private static TimeSpan requestTimeout;

        /// <summary>
        /// Status shared with IsCheckRequired; it is loaded there when null and replaced after
        /// every check that reaches the server step.
        /// </summary>
        private static kcxwcs cachedStatus;

        /// <summary>
        /// Built from the first key and response seen, then reused; later calls with another key
        /// keep this request rather than building a new one.
        /// </summary>
        private static kcxwbt licenseRequest;

        /// <summary>
        /// Days added to DateTime.UtcNow to set each new status object's expiry.
        /// </summary>
        private static readonly int cacheDays;

        /// <summary>
        /// Timeout of the requests sent to the licensing server.
        /// </summary>
        public static TimeSpan ndhuhf {
            get {
                return requestTimeout;
            }
            // The log shows value.Seconds, the seconds component only, so a 90 second timeout is
            // logged as 30.
            set {
                Logger.Log(kcxwdv.scsrmh(7964) + string.Format(kcxwdv.scsrmh(7393), value.Seconds), (ConsoleColor)kcxwdw.scsrmk(4));
                requestTimeout = value;
            }
        }

        /// <summary>
        /// Checks the license key when needed and caches the result asynchronously
        /// </summary>
        /// <param name="licenseKey">A license key</param>
        /// <param name="licenseResponse">The license response that belongs to the key</param>
        /// <returns>An asynchronous task</returns>
        public static async Task sdadat(string licenseKey, kcxwca licenseResponse) {
            // Returns early when the cached status already covers this key or when sdadav() fails.
            if (!IsCheckRequired(licenseKey, licenseResponse)) {
                return;
            }
            bool onlineCheckRequired = await IsOnlineCheckRequired().ConfigureAwait(kcxwdw.scsrmk(0) != 0);
            if (!onlineCheckRequired) {
                // The flag from scsrmk(1) is also what ValidateOnline returns on success, so
                // skipping the online check stores the same result as a successful validation.
                kcxwbt request = licenseRequest ?? kcxwbt.lgbagc(licenseKey, licenseResponse);
                cachedStatus = new kcxwcs(request, kcxwdw.scsrmk(1) != 0, licenseResponse.utsrye, DateTime.UtcNow.AddDays(cacheDays));
                // eptmtf is called on each newly built status, in both this path and the online
                // path.
                cachedStatus.eptmtf();
                return;
            }
            bool isValid = await ValidateOnline(licenseKey, licenseResponse).ConfigureAwait(kcxwdw.scsrmk(0) != 0);
            kcxwbt validatedRequest = licenseRequest ?? kcxwbt.lgbagc(licenseKey, licenseResponse);
            cachedStatus = new kcxwcs(validatedRequest, isValid, licenseResponse.utsrye, DateTime.UtcNow.AddDays(cacheDays));
            cachedStatus.eptmtf();
            // A log entry is written only when validation did not succeed.
            if (!isValid) {
                Logger.Log(kcxwdv.scsrmh(7553), (ConsoleColor)kcxwdw.scsrmk(4));
            }
        }

        private static bool IsCheckRequired(string licenseKey, kcxwca licenseResponse) {
            // When sdadav() is false, nothing else runs and no request or status is created.
            if (!sdadav()) {
                Logger.Log(kcxwdv.scsrmh(7389), (ConsoleColor)kcxwdw.scsrmk(4));
                return kcxwdw.scsrmk(0) != 0;
            }
            if (licenseRequest == null) {
                licenseRequest = kcxwbt.lgbagc(licenseKey, licenseResponse);
            }
            if (cachedStatus == null) {
                // A null utsrye is passed to ogjgav as an empty string.
                string text = licenseResponse.utsrye;
                if (text == null) {
                    text = "";
                }
                cachedStatus = kcxwcs.ogjgav(text, licenseRequest);
            }
            // The key comparison decides only when sevkpa is set and sevkpb is clear; a check is
            // then required only if the cached key sevkor differs from licenseKey.
            if (cachedStatus != null && cachedStatus.sevkpa && !cachedStatus.sevkpb) {
                return cachedStatus.sevkor != licenseKey;
            }
            // This fallback also applies when ogjgav returned null.
            return kcxwdw.scsrmk(1) != 0;
        }

        private static async Task<bool> IsOnlineCheckRequired() {
            try
            {
                Logger.Log(kcxwdv.scsrmh(6843), (ConsoleColor)kcxwdw.scsrmk(4));
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = ndhuhf;
                    string text = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                    // Slots that are never assigned stay null, and string.Concat treats null as
                    // empty, so only the assigned pieces appear, in index order.
                    string[] parts = new string[kcxwdw.scsrmk(23)];
                    parts[kcxwdw.scsrmk(0)] = kcxwbg.hurtob(text);
                    parts[kcxwdw.scsrmk(1)] = kcxwdv.scsrmh(6808);
                    // Missing request fields become empty strings, and every value is URL-escaped
                    // before it goes into the query.
                    parts[kcxwdw.scsrmk(5)] = Uri.EscapeDataString(licenseRequest?.vjpcxn ?? "");
                    parts[kcxwdw.scsrmk(6)] = kcxwdv.scsrmh(6777);
                    parts[kcxwdw.scsrmk(7)] = Uri.EscapeDataString(licenseRequest?.tekxii ?? "");
                    parts[kcxwdw.scsrmk(8)] = kcxwdv.scsrmh(6758);
                    parts[kcxwdw.scsrmk(4)] = Uri.EscapeDataString(licenseRequest?.tekxik ?? "");
                    string text2 = string.Concat(parts);
                    // The query built above is appended directly to the base URL.
                    HttpResponseMessage text3 = await httpClient.SendAsync(new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(text + text2)
                    }).ConfigureAwait(kcxwdw.scsrmk(0) != 0);
                    Logger.Log(kcxwdv.scsrmh(6718) + string.Format(kcxwdv.scsrmh(7146), text3.StatusCode), (ConsoleColor)kcxwdw.scsrmk(4));
                    // A failed status, an empty or matching body, and any exception all return the
                    // scsrmk(1) flag; only a non-empty body that differs from the scsrmh(6985)
                    // string returns the scsrmk(0) flag.
                    if (!text3.IsSuccessStatusCode)
                    {
                        Logger.Log(kcxwdv.scsrmh(7121), (ConsoleColor)kcxwdw.scsrmk(4));
                        return kcxwdw.scsrmk(1) != 0;
                    }

                    string text4 = await text3.Content.ReadAsStringAsync().ConfigureAwait(kcxwdw.scsrmk(0) != 0);
                    Logger.Log(kcxwdv.scsrmh(7028) + text4 + kcxwdv.scsrmh(6999), (ConsoleColor)kcxwdw.scsrmk(4));
                    if (!string.IsNullOrEmpty(text4) && !(text4 == kcxwdv.scsrmh(6985)))
                    {
                        Logger.Log(kcxwdv.scsrmh(6395), (ConsoleColor)kcxwdw.scsrmk(4));
                        return kcxwdw.scsrmk(0) != 0;
                    }

                    Logger.Log(kcxwdv.scsrmh(6946), (ConsoleColor)kcxwdw.scsrmk(4));
                    return kcxwdw.scsrmk(1) != 0;
                }
            }
            catch (Exception ex)
            {
                // Occurrences of the default server URL in the exception message are replaced
                // before it is logged.
                string text5 = kcxwbg.hurtoa(ex.Message, new Dictionary<string, string> { { defaultServerUrl, kcxwdv.scsrmh(6356) } });
                Logger.Log(kcxwdv.scsrmh(6324) + text5 + kcxwdv.scsrmh(6999), (ConsoleColor)kcxwdw.scsrmk(4));
                return kcxwdw.scsrmk(1) != 0;
            }
        }

        private static async Task<bool> ValidateOnline(string licenseKey, kcxwca licenseResponse) {
            // Builds the shared request here as well, because this method reads its fields
            // directly.
            if (licenseRequest == null)
            {
                licenseRequest = kcxwbt.lgbagc(licenseKey, licenseResponse);
            }

            try
            {
                Logger.Log(kcxwdv.scsrmh(6510), (ConsoleColor)kcxwdw.scsrmk(4));
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = ndhuhf;
                    // The body comes from ivqbgu and is sent as UTF-8 with the media type from
                    // scsrmh(6471).
                    HttpContent content = new StringContent(licenseRequest.ivqbgu(kcxwdw.scsrmk(0) != 0), Encoding.UTF8, kcxwdv.scsrmh(6471));
                    string text = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                    // The POST goes to the bare base URL, with no query string.
                    HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(text),
                        Content = content
                    }).ConfigureAwait(kcxwdw.scsrmk(0) != 0);
                    Logger.Log(kcxwdv.scsrmh(6454) + string.Format(kcxwdv.scsrmh(6406), httpResponseMessage.StatusCode), (ConsoleColor)kcxwdw.scsrmk(4));
                    // Any non-success status and any exception return the scsrmk(0) flag, and only
                    // a success status returns scsrmk(1); sdadat stores that result as the
                    // status's validity.
                    if (!httpResponseMessage.IsSuccessStatusCode)
                    {
                        Logger.Log(kcxwdv.scsrmh(9964), (ConsoleColor)kcxwdw.scsrmk(4));
                        return kcxwdw.scsrmk(0) != 0;
                    }

                    return kcxwdw.scsrmk(1) != 0;
                }
            }
            catch (Exception ex)
            {
                string text2 = kcxwbg.hurtoa(ex.Message, new Dictionary<string, string> { { defaultServerUrl, kcxwdv.scsrmh(9895) } });
                Logger.Log(kcxwdv.scsrmh(9866) + text2 + kcxwdv.scsrmh(9793), (ConsoleColor)kcxwdw.scsrmk(4));
                return kcxwdw.scsrmk(0) != 0;
            }
        }

        /// <summary>
        /// Runs once before the first use of any member, so the URL settings, the timeout and the
        /// cache length are set before any request is made.
        /// </summary>
        static kcxwcq() {
            serverUrlVariable = kcxwdv.scsrmh(7199);
            defaultServerUrl = kcxwdv.scsrmh(7666);
            requestTimeout = TimeSpan.FromSeconds(kcxwdw.scsrmn(4));
            cacheDays = kcxwdw.scsrmk(23);
        }
    }
}
