/*
 * Checks a license key against a remote endpoint and, when that check does not succeed, registers
 * the key, then caches the outcome. PingAsync first asks ShouldPing whether a call is needed,
 * which lazily fills the shared licenseInfo and cachedResult static fields. It then runs
 * QueryLicenseAsync and falls back to RegisterLicenseAsync only when the query reports that
 * registration is needed. Both HTTP calls use the endpoint from an environment variable if it is
 * set, else the default, and both use the shared RequestTimeout. Each outcome is stored as a new
 * cachedResult that expires CacheDays days later, and fwobyg is called on it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static partial class LicensePinger
    {
        private const ConsoleColor LogColor = ConsoleColor.DarkYellow;

        private static readonly string EndpointVariable;
        private static readonly string DefaultEndpoint;
        /// <summary>
        /// Not readonly so the RequestTimeout setter can change it; each request reads it when its
        /// HttpClient is created, so a change only affects later calls.
        /// </summary>
        private static TimeSpan requestTimeout;
        private static paiseh cachedResult;
        private static paisdh licenseInfo;
        /// <summary>
        /// Lifetime of a stored result: with 7, a result created now expires seven days after the
        /// current UTC time.
        /// </summary>
        private static readonly int CacheDays;

        static LicensePinger()
        {
            EndpointVariable = paisfl.wxhjsy(4444);
            CacheDays = 7;
            requestTimeout = TimeSpan.FromSeconds(paisfm.wxhjte(4));
            DefaultEndpoint = paisfl.wxhjsy(5793);
        }

        public static TimeSpan RequestTimeout
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                requestTimeout = value;
            }
        }

        /// <summary>
        /// Returns without any network call when ShouldPing says no. The query's first tuple item
        /// means registration is needed, so false there is the success case.
        /// </summary>
        public static async Task PingAsync(string key, paisdp settings)
        {
            if (!ShouldPing(key, settings))
            {
                return;
            }

            var (needsRegistration, message) = await QueryLicenseAsync().ConfigureAwait(false);
            if (!needsRegistration)
            {
                // licenseInfo is normally set by ShouldPing; this fallback builds it from the key
                // and settings if it is still null.
                var info = licenseInfo ?? paisdh.jfhwvz(key, settings);
                // The second argument is fixed to true here, whereas after registration it carries
                // the registration outcome.
                cachedResult = new paiseh(info, true, settings.tgdgmm, DateTime.UtcNow.AddDays((double)CacheDays), message);
                cachedResult.fwobyg();
                return;
            }

            var (registered, registerMessage) = await RegisterLicenseAsync(key, settings).ConfigureAwait(false);
            var registeredInfo = licenseInfo ?? paisdh.jfhwvz(key, settings);
            cachedResult = new paiseh(registeredInfo, registered, settings.tgdgmm, DateTime.UtcNow.AddDays((double)CacheDays), registerMessage);
            cachedResult.fwobyg();
            // A failed registration is cached like a success, only with false, and is also logged.
            if (!registered)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(5658), LogColor);
            }
        }

        /// <summary>
        /// Returns false when iyuckq() fails, or when a cached result has oqnmnc set, flndpm clear
        /// and dffyyc equal to the given key; a different key forces a new ping. Any other state,
        /// including having no cached result, means ping.
        /// </summary>
        private static bool ShouldPing(string key, paisdp settings)
        {
            if (!iyuckq())
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(4511), LogColor);
                return false;
            }
            if (licenseInfo == null)
            {
                licenseInfo = paisdh.jfhwvz(key, settings);
            }
            if (cachedResult == null)
            {
                // A null product is passed as an empty string, so mogetf never receives null for
                // it.
                var product = settings.tgdgmm ?? "";
                cachedResult = paiseh.mogetf(product, licenseInfo);
            }
            if (cachedResult != null && cachedResult.oqnmnc && !cachedResult.flndpm)
            {
                return cachedResult.dffyyc != key;
            }
            return true;
        }

        /// <summary>
        /// A non-success status, an empty body, a body equal to one fixed string, or an exception
        /// each yields (true, null), which makes PingAsync go on to register. Only a usable
        /// response gives false plus the tpvyxd value of the parsed body.
        /// </summary>
        private static async Task<(bool, string)> QueryLicenseAsync()
        {
            try
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(5912), LogColor);
                using (var client = new HttpClient())
                {
                    client.Timeout = RequestTimeout;
                    // The environment variable, if set, overrides the default endpoint for this
                    // request.
                    string baseUrl = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
                    // Each licenseInfo field is URL-escaped, and a null field or a null
                    // licenseInfo becomes an empty value instead of throwing.
                    string query = string.Concat(
                        paisck.qejvvt(baseUrl),
                        paisfl.wxhjsy(5973),
                        Uri.EscapeDataString(licenseInfo?.vtaygn ?? ""),
                        paisfl.wxhjsy(5985),
                        Uri.EscapeDataString(licenseInfo?.ggerak ?? ""),
                        paisfl.wxhjsy(5999),
                        Uri.EscapeDataString(licenseInfo?.ggeram ?? ""));
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(string.Concat(baseUrl, query))
                    };
                    var response = await client.SendAsync(request).ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(paisfl.wxhjsy(5297), LogColor);
                        return (true, null);
                    }

                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (string.IsNullOrEmpty(body) || body == paisfl.wxhjsy(5370))
                    {
                        IronSoftware.Logger.Log(paisfl.wxhjsy(5197), LogColor);
                        return (true, null);
                    }

                    IronSoftware.Logger.Log(paisfl.wxhjsy(5236), LogColor);
                    // A body that deserializes to null still counts as found; the returned message
                    // is then null.
                    var result = JsonConvert.DeserializeObject<paiscl>(body);
                    return (false, result?.tpvyxd);
                }
            }
            catch (Exception ex)
            {
                // Before logging, the exception message is passed to paisck.qejvvs together with a
                // one-entry map keyed by DefaultEndpoint.
                string details = paisck.qejvvs(ex.Message, new Dictionary<string, string> { { DefaultEndpoint, paisfl.wxhjsy(5622) } });
                IronSoftware.Logger.Log(string.Concat(paisfl.wxhjsy(5477), details, paisfl.wxhjsy(2723)), LogColor);
                return (true, null);
            }
        }

        /// <summary>
        /// POSTs the serialized licenseInfo to the endpoint. Unlike the query, the first result
        /// item means success here, so every failure path returns (false, null).
        /// </summary>
        private static async Task<(bool, string)> RegisterLicenseAsync(string key, paisdp settings)
        {
            // Repeated here so registration still has data even if licenseInfo was never filled.
            if (licenseInfo == null)
            {
                licenseInfo = paisdh.jfhwvz(key, settings);
            }
            try
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(3055), LogColor);
                using (var client = new HttpClient())
                {
                    client.Timeout = RequestTimeout;
                    HttpContent content = new StringContent(licenseInfo.rrceog(false), Encoding.UTF8, paisfl.wxhjsy(2071));
                    string url = Environment.GetEnvironmentVariable(EndpointVariable) ?? DefaultEndpoint;
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = content
                    };
                    var response = await client.SendAsync(request).ConfigureAwait(false);
                    // The status code is logged before the success check, so failed responses are
                    // logged too.
                    IronSoftware.Logger.Log(string.Concat(paisfl.wxhjsy(2088), string.Format(paisfl.wxhjsy(2147), (object)response.StatusCode)), LogColor);
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(paisfl.wxhjsy(2169), LogColor);
                        return (false, null);
                    }

                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var result = JsonConvert.DeserializeObject<paiscl>(body);
                    return (true, result?.tpvyxd);
                }
            }
            catch (Exception ex)
            {
                string details = paisck.qejvvs(ex.Message, new Dictionary<string, string> { { DefaultEndpoint, paisfl.wxhjsy(2498) } });
                IronSoftware.Logger.Log(string.Concat(paisfl.wxhjsy(2526), details, paisfl.wxhjsy(2359)), LogColor);
                return (false, null);
            }
        }
    }
}
