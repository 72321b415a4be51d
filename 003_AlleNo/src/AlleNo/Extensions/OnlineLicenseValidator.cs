/*
 * Checks a license key against a remote server and caches the outcome for a week. ValidateAsync
 * first asks NeedsValidation, which loads the request info and the cache into static fields once.
 * If a valid, unexpired cached entry holds the same key, nothing is sent. Otherwise a GET status
 * query runs. A non-empty answer, other than one reserved body, is stored as a valid result with
 * the server's message. Errors or empty answers fall through to a POST of the request info, whose
 * status decides validity. Every call that gets past NeedsValidation ends by saving a new cache
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static partial class OnlineLicenseValidator
    {
        private static readonly string ServerUrlVariable;
        private static readonly string DefaultServerUrl;
        /// <summary>
        /// Shared across calls. It is replaced and saved after each server round trip, and loaded
        /// from storage only while it is null.
        /// </summary>
        private static LicenseValidationCache cachedResult;
        /// <summary>
        /// Built from the first key and context seen, then reused for every later request and cache
        /// entry.
        /// </summary>
        private static LicenseRequestInfo requestInfo;
        private static readonly int CacheFreshnessDays;
        private static readonly HttpClient Client;

        static OnlineLicenseValidator()
        {
            ServerUrlVariable = ProtectedStrings.Get(19122);
            DefaultServerUrl = ProtectedStrings.Get(19163);
            // One client serves all requests. A call that takes over 10 seconds throws, and the
            // catch blocks below turn that into a failure result.
            Client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            // A result saved at UTC noon on the 1st is given an expiry of UTC noon on the 8th.
            CacheFreshnessDays = 7;
        }

        public static async Task ValidateAsync(string licenseKey, LicenseContext context)
        {
            if (!NeedsValidation(licenseKey, context))
            {
                return;
            }

            // mustValidate is true when the status query failed, returned nothing or returned the
            // reserved body. False means the server supplied a notice.
            var (mustValidate, statusMessage) = await QueryStatusAsync().ConfigureAwait(false);

            if (!mustValidate)
            {
                //The server answered with a notice, so the license is cached as valid together with that notice
                cachedResult = new LicenseValidationCache(requestInfo ?? LicenseRequestInfo.Create(licenseKey, context), true, context.CacheId, DateTime.UtcNow.AddDays(CacheFreshnessDays), statusMessage);
                cachedResult.Save();
                return;
            }

            // isValid is true only when the POST got a success status. Exceptions, including
            // timeouts, give false, and that result is cached for the freshness period like any
            // other.
            var (isValid, validationMessage) = await ValidateWithServerAsync(licenseKey, context).ConfigureAwait(false);

            //Once the server has answered, save the result to the cache
            cachedResult = new LicenseValidationCache(requestInfo ?? LicenseRequestInfo.Create(licenseKey, context), isValid, context.CacheId, DateTime.UtcNow.AddDays(CacheFreshnessDays), validationMessage);
            cachedResult.Save();

            if (!isValid)
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(19008), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Returns false when online validation is off, or when the cached entry is valid,
        /// unexpired and for the same key. A different key, or a missing, invalid or expired entry,
        /// forces a server check.
        /// </summary>
        private static bool NeedsValidation(string licenseKey, LicenseContext context)
        {
            if (!IsOnlineValidationEnabled())
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(17888), ConsoleColor.DarkYellow);
                return false;
            }

            if (requestInfo == null)
            {
                requestInfo = LicenseRequestInfo.Create(licenseKey, context);
            }

            if (cachedResult == null)
            {
                // A null CacheId is passed as an empty string. Load may still return null, and
                // then validation goes ahead.
                cachedResult = LicenseValidationCache.Load(context.CacheId ?? "", requestInfo);
            }

            if (cachedResult != null && cachedResult.IsValid && !cachedResult.IsExpired)
            {
                return cachedResult.LicenseKey != licenseKey;
            }

            return true;
        }

        private static async Task<(bool, string)> QueryStatusAsync()
        {
            try
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(19352), ConsoleColor.DarkYellow);
                // The environment variable is read on each call, so setting it redirects requests
                // to another server without a restart.
                string serverUrl = Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;
                // Device id, product name and product version are escaped and joined after the
                // separator that TextUtility picks for this URL. A null requestInfo sends empty
                // values.
                string query = string.Concat(new[]
                {
                    TextUtility.QuerySeparator(serverUrl),
                    ProtectedStrings.Get(19398),
                    Uri.EscapeDataString(requestInfo?.DeviceId ?? ""),
                    ProtectedStrings.Get(19416),
                    Uri.EscapeDataString(requestInfo?.ProductName ?? ""),
                    ProtectedStrings.Get(19442),
                    Uri.EscapeDataString(requestInfo?.ProductVersion ?? "")
                });

                var request = new HttpRequestMessage { Method = HttpMethod.Get, RequestUri = new Uri(serverUrl + query) };
                HttpResponseMessage response = await Client.SendAsync(request).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(ProtectedStrings.Get(19218), ConsoleColor.DarkYellow);
                    return (true, null);
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // An empty body or this reserved value counts as no notice, so the caller goes on
                // to full validation.
                if (string.IsNullOrEmpty(body) || body == ProtectedStrings.Get(19309))
                {
                    IronSoftware.Logger.Log(ProtectedStrings.Get(18572), ConsoleColor.DarkYellow);
                    return (true, null);
                }

                IronSoftware.Logger.Log(ProtectedStrings.Get(18635), ConsoleColor.DarkYellow);
                ServerResponse status = JsonConvert.DeserializeObject<ServerResponse>(body);
                // status can be null, in which case a null message is cached but validation is
                // still skipped.
                return (false, status?.Message);
            }
            catch (Exception ex)
            {
                // Maps the default server URL to a replacement string in the exception text before
                // it is logged.
                string error = TextUtility.ReplaceAll(ex.Message, new Dictionary<string, string> { { DefaultServerUrl, ProtectedStrings.Get(18437) } });
                IronSoftware.Logger.Log(ProtectedStrings.Get(18477) + error + ProtectedStrings.Get(18827), ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        private static async Task<(bool, string)> ValidateWithServerAsync(string licenseKey, LicenseContext context)
        {
            // Repeats the lazy setup, so this method does not depend on NeedsValidation having run
            // first.
            if (requestInfo == null)
            {
                requestInfo = LicenseRequestInfo.Create(licenseKey, context);
            }

            try
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(20214), ConsoleColor.DarkYellow);
                // The request info is serialized with ToJson(false) and posted to the bare server
                // URL, with no query string.
                HttpContent content = new StringContent(requestInfo.ToJson(false), Encoding.UTF8, ProtectedStrings.Get(20041));
                string serverUrl = Environment.GetEnvironmentVariable(ServerUrlVariable) ?? DefaultServerUrl;

                var request = new HttpRequestMessage { Method = HttpMethod.Post, RequestUri = new Uri(serverUrl), Content = content };
                HttpResponseMessage response = await Client.SendAsync(request).ConfigureAwait(false);

                IronSoftware.Logger.Log(ProtectedStrings.Get(20093) + string.Format(ProtectedStrings.Get(20403), response.StatusCode), ConsoleColor.DarkYellow);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(ProtectedStrings.Get(20461), ConsoleColor.DarkYellow);
                    return (false, null);
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                ServerResponse result = JsonConvert.DeserializeObject<ServerResponse>(body);
                // Any success status counts as valid, whatever the body holds. The message is null
                // if the body deserializes to null.
                return (true, result?.Message);
            }
            catch (Exception ex)
            {
                string error = TextUtility.ReplaceAll(ex.Message, new Dictionary<string, string> { { DefaultServerUrl, ProtectedStrings.Get(20292) } });
                IronSoftware.Logger.Log(ProtectedStrings.Get(19603) + error + ProtectedStrings.Get(19473), ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
