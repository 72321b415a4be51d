/*
 * Checks a license key against a remote endpoint and keeps the result in static fields for reuse.
 * The public tlosye first calls ShouldValidate, which decides whether a check is needed and fills
 * the shared licenseInfo and cachedStatus fields through ffeung.hihlnm and ffeuok.wuwgve. When a
 * check is needed, a GET query runs first. If that query does not fail, its reason is stored as a
 * valid status. Otherwise a POST registration runs, and its success decides validity. Each outcome
 * becomes a new ffeuok whose expiry is CacheDays after the current UTC time, and luabrm is then
 * called on it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    internal static partial class ffeuoh
    {
        /// <summary>
        /// Both requests read this environment variable on every call, so its value replaces
        /// DefaultEndpoint without a restart.
        /// </summary>
        private static readonly string EndpointVariable;
        private static readonly string DefaultEndpoint;
        private static ffeuok cachedStatus;
        private static ffeung licenseInfo;
        /// <summary>
        /// Set to 7 in the static constructor, so a status stored at noon UTC expires at noon UTC
        /// seven days later.
        /// </summary>
        private static readonly int CacheDays;
        /// <summary>
        /// A single client shared by both requests, with its timeout in seconds taken from
        /// ffeupq.oktnyq(5).
        /// </summary>
        private static readonly HttpClient Client;
        public static async Task tlosye(string licenseKey, ffeunr settings)
        {
            // Returns before any network call, leaving cachedStatus as ShouldValidate left it.
            if (!ShouldValidate(licenseKey, settings))
            {
                return;
            }
            (bool, string) queryResult = await QueryLicenseAsync().ConfigureAwait(false);
            // failed is true on a non-success status, an empty or rejected body, or any exception.
            // message is the deserialized pqfesg and may be null.
            var (failed, message) = queryResult;
            if (!failed)
            {
                // ShouldValidate normally sets licenseInfo already. This fallback builds one
                // without storing it in the field.
                ffeung info = ffeuoh.licenseInfo ?? ffeung.hihlnm(licenseKey, settings);
                ffeuoh.cachedStatus = new ffeuok(info, true, settings.odjdbr, DateTime.UtcNow.AddDays(ffeuoh.CacheDays), message);
                ffeuoh.cachedStatus.luabrm();
                return;
            }
            (bool, string) registerResult = await RegisterLicenseAsync(licenseKey, settings).ConfigureAwait(false);
            var (valid, reason) = registerResult;
            ffeung registeredInfo = ffeuoh.licenseInfo ?? ffeung.hihlnm(licenseKey, settings);
            ffeuoh.cachedStatus = new ffeuok(registeredInfo, valid, settings.odjdbr, DateTime.UtcNow.AddDays(ffeuoh.CacheDays), reason);
            ffeuoh.cachedStatus.luabrm();
            // The warning is logged only when registration also failed. The status is still
            // cached, with valid set to false.
            if (!valid)
            {
                Logger.Log(ffeupp.oktnyk(53370), ConsoleColor.DarkYellow);
            }
        }
        private static bool ShouldValidate(string licenseKey, ffeunr settings)
        {
            // When tlosyg returns false, tlosye fetches and caches nothing.
            if (!tlosyg())
            {
                Logger.Log(ffeupp.oktnyk(53428), ConsoleColor.DarkYellow);
                return false;
            }
            if (ffeuoh.licenseInfo == null)
            {
                ffeuoh.licenseInfo = ffeung.hihlnm(licenseKey, settings);
            }
            // Loaded only on first use. A null settings.odjdbr is passed as an empty string.
            if (ffeuoh.cachedStatus == null)
            {
                string settingsValue = settings.odjdbr;
                if (settingsValue == null)
                {
                    settingsValue = "";
                }
                ffeuoh.cachedStatus = ffeuok.wuwgve(settingsValue, ffeuoh.licenseInfo);
            }
            // The check is skipped only when uvoowk is set, ttdjgq is clear and ttdjgg equals the
            // given key. A different key or any other state returns true.
            if (ffeuoh.cachedStatus != null && ffeuoh.cachedStatus.uvoowk && !ffeuoh.cachedStatus.ttdjgq)
            {
                return ffeuoh.cachedStatus.ttdjgg != licenseKey;
            }
            return true;
        }
        private static async Task<(bool Failed, string Reason)> QueryLicenseAsync()
        {
            try
            {
                Logger.Log(ffeupp.oktnyk(55188), ConsoleColor.DarkYellow);
                string baseUrl = Environment.GetEnvironmentVariable(ffeuoh.EndpointVariable) ?? ffeuoh.DefaultEndpoint;
                // The query is parts[0], built from baseUrl by ffeumj.odmolt, followed by three
                // pairs of literal separator and escaped licenseInfo field. A null licenseInfo or
                // field gives an empty value.
                string[] parts = new string[7];
                parts[0] = ffeumj.odmolt(baseUrl);
                parts[1] = ffeupp.oktnyk(55221);
                parts[2] = Uri.EscapeDataString(ffeuoh.licenseInfo?.xunlhy ?? "");
                parts[3] = ffeupp.oktnyk(55201);
                parts[4] = Uri.EscapeDataString(ffeuoh.licenseInfo?.vexxkb ?? "");
                parts[5] = ffeupp.oktnyk(55213);
                parts[6] = Uri.EscapeDataString(ffeuoh.licenseInfo?.vexxkd ?? "");
                string query = string.Concat(parts);
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(baseUrl + query)
                };
                HttpResponseMessage resp = await ffeuoh.Client.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                if (!resp.IsSuccessStatusCode)
                {
                    Logger.Log(ffeupp.oktnyk(55257), ConsoleColor.DarkYellow);
                    return (Failed: true, Reason: (string)null);
                }
                string json = await resp.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                // A body equal to this fixed ffeupp string is treated like an empty reply.
                if (string.IsNullOrEmpty(json) || json == ffeupp.oktnyk(55040))
                {
                    Logger.Log(ffeupp.oktnyk(55089), ConsoleColor.DarkYellow);
                    return (Failed: true, Reason: (string)null);
                }
                Logger.Log(ffeupp.oktnyk(55130), ConsoleColor.DarkYellow);
                ffeumk obj = JsonConvert.DeserializeObject<ffeumk>(json);
                // A null deserialized object still counts as success, with a null reason.
                return (Failed: false, Reason: obj?.pqfesg);
            }
            catch (Exception connEx)
            {
                // ffeumj.odmols receives the message and a dictionary keyed by DefaultEndpoint
                // before the message is logged.
                string message = ffeumj.odmols(connEx.Message, new Dictionary<string, string> { { ffeuoh.DefaultEndpoint, ffeupp.oktnyk(55143) } });
                Logger.Log(ffeupp.oktnyk(54938) + message + ffeupp.oktnyk(54996), ConsoleColor.DarkYellow);
                return (Failed: true, Reason: (string)null);
            }
        }
        private static async Task<(bool Valid, string Reason)> RegisterLicenseAsync(string licenseKey, ffeunr settings)
        {
            // Repeats the lazy load so that licenseInfo is not null for igwppz below.
            if (ffeuoh.licenseInfo == null)
            {
                ffeuoh.licenseInfo = ffeung.hihlnm(licenseKey, settings);
            }
            try
            {
                Logger.Log(ffeupp.oktnyk(55002), ConsoleColor.DarkYellow);
                // The JSON body comes from licenseInfo.igwppz(false), and the media type is a
                // fixed ffeupp string.
                HttpContent content = new StringContent(ffeuoh.licenseInfo.igwppz(false), Encoding.UTF8, ffeupp.oktnyk(55011));
                string baseUrl = Environment.GetEnvironmentVariable(ffeuoh.EndpointVariable) ?? ffeuoh.DefaultEndpoint;
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(baseUrl),
                    Content = content
                };
                HttpResponseMessage resp = await ffeuoh.Client.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                // The status code is logged before success is checked, so failed replies are
                // recorded too.
                Logger.Log(ffeupp.oktnyk(54802) + string.Format(ffeupp.oktnyk(54818), resp.StatusCode), ConsoleColor.DarkYellow);
                if (!resp.IsSuccessStatusCode)
                {
                    Logger.Log(ffeupp.oktnyk(54868), ConsoleColor.DarkYellow);
                    return (Valid: false, Reason: (string)null);
                }
                string json = await resp.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                ffeumk obj = JsonConvert.DeserializeObject<ffeumk>(json);
                // Any success status counts as valid, even when the body yields no reason.
                return (Valid: true, Reason: obj?.pqfesg);
            }
            catch (Exception ex2)
            {
                Exception ex = ex2;
                string message = ffeumj.odmols(ex.Message, new Dictionary<string, string> { { ffeuoh.DefaultEndpoint, ffeupp.oktnyk(54659) } });
                Logger.Log(ffeupp.oktnyk(54710) + message + ffeupp.oktnyk(54777), ConsoleColor.DarkYellow);
                return (Valid: false, Reason: (string)null);
            }
        }
        /// <summary>
        /// Assigns every readonly field before the first member is used, including the endpoint
        /// names read by both requests.
        /// </summary>
        static ffeuoh()
        {
            ffeuoh.EndpointVariable = ffeupp.oktnyk(53487);
            ffeuoh.DefaultEndpoint = ffeupp.oktnyk(53257);
            ffeuoh.CacheDays = 7;
            ffeuoh.Client = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(ffeupq.oktnyq(5))
            };
        }
    }
}
