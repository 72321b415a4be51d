/*
 * Registers or confirms this machine with a remote server for a license key, and caches the
 * outcome in static state so later calls can skip the network. wfruwc first asks NeedsCheck
 * whether the cached result still covers the key. If it does not, FetchExistingAsync looks for an
 * existing record with a GET built from machine fields, and only when that reports registration is
 * needed does RegisterAsync POST the machine data. machineInfo and cachedResult are shared by all
 * three methods, built lazily and replaced after each network round. Both network methods catch
 * every exception and report failure through their returned tuple.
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
    internal static partial class thpdjp
    {
        private static readonly string serverUrlVariable = thpdkv.nixbtn(7820);
        private static readonly string defaultServerUrl = thpdkv.nixbtn(7863);
        /// <summary>
        /// Read by both HTTP methods through lgqfkj, so a change affects only clients created
        /// afterwards.
        /// </summary>
        private static TimeSpan timeout = TimeSpan.FromSeconds(thpdkw.nixbtt(4));
        /// <summary>
        /// Stays null until NeedsCheck loads a stored result or wfruwc builds a new one.
        /// </summary>
        private static thpdjr cachedResult;
        private static thpdir machineInfo;
        /// <summary>
        /// Added to the current UTC time to set the expiry of every newly built result.
        /// </summary>
        private static readonly int validityDays = thpdkw.nixbtq(32);

        public static TimeSpan lgqfkj
        {
            get
            {
                return timeout;
            }
            set
            {
                // Logs value.Seconds, which is only the seconds component, so a 90-second timeout
                // logs 30.
                Logger.Log(thpdkv.nixbtn(7578) + string.Format(thpdkv.nixbtn(7643), value.Seconds), ConsoleColor.DarkYellow);
                timeout = value;
            }
        }

        /// <summary>
        /// Does nothing when NeedsCheck returns false; a record found by the lookup is cached as
        /// registered without posting anything.
        /// </summary>
        public static async Task wfruwc(string licenseKey, thpdiz settings)
        {
            if (NeedsCheck(licenseKey, settings))
            {
                var (needsRegistration, text) = await FetchExistingAsync().ConfigureAwait(false);
                if (!needsRegistration)
                {
                    // NeedsCheck has normally set machineInfo already; the fallback builds one
                    // without storing it.
                    thpdir info = machineInfo ?? thpdir.vjoomb(licenseKey, settings);
                    cachedResult = new thpdjr(info, true, settings.nteyiw, DateTime.UtcNow.AddDays(validityDays), text);
                    cachedResult.fqxxlp();
                }
                else
                {
                    // A failed registration still replaces the cache, with the registered flag
                    // false.
                    var (registered, text2) = await RegisterAsync(licenseKey, settings).ConfigureAwait(false);
                    thpdir info = machineInfo ?? thpdir.vjoomb(licenseKey, settings);
                    cachedResult = new thpdjr(info, registered, settings.nteyiw, DateTime.UtcNow.AddDays(validityDays), text2);
                    cachedResult.fqxxlp();
                    if (!registered)
                    {
                        Logger.Log(thpdkv.nixbtn(7953), ConsoleColor.DarkYellow);
                    }
                }
            }
        }
        
        private static bool NeedsCheck(string licenseKey, thpdiz settings)
        {
            // Returning here skips building machine info and loading any cached result.
            if (!wfruwe())
            {
                Logger.Log(thpdkv.nixbtn(7655), ConsoleColor.DarkYellow);
                return false;
            }
            if (machineInfo == null)
            {
                machineInfo = thpdir.vjoomb(licenseKey, settings);
            }
            if (cachedResult == null)
            {
                // Loads a stored result for settings.nteyiw, using an empty string when it is
                // null.
                cachedResult = thpdjr.sscesx(settings.nteyiw ?? "", machineInfo);
            }
            // The cache is reused only when gicfen is true and gicfeo is false; then a check is
            // needed only if the stored key differs. For example, stored "A" and requested "A"
            // gives false and no request is sent.
            if (cachedResult != null && cachedResult.gicfen && !cachedResult.gicfeo)
            {
                return cachedResult.ebdxmf != licenseKey;
            }
            return true;
        }

        private static async Task<(bool needsRegistration, string text)> FetchExistingAsync()
        {
            try
            {
                Logger.Log(thpdkv.nixbtn(8096), ConsoleColor.DarkYellow);
                using HttpClient httpClient = new();
                httpClient.Timeout = lgqfkj;
                // The environment variable, when set, overrides the built-in server URL.
                string baseUrl = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                // Each machine field is escaped and becomes empty when machineInfo or that field
                // is null.
                string requestUri = thpdhw.ydbcba(baseUrl) + thpdkv.nixbtn(8137) + Uri.EscapeDataString(machineInfo?.xhqcdp ?? "") + thpdkv.nixbtn(8149) + Uri.EscapeDataString(machineInfo?.imvopu ?? "") + thpdkv.nixbtn(8180) + Uri.EscapeDataString(machineInfo?.imvopw ?? "");
                // The final URI is baseUrl followed by requestUri, which itself begins with a
                // value derived from baseUrl.
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(baseUrl + requestUri)
                };
                HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                Logger.Log(thpdkv.nixbtn(6144) + string.Format(thpdkv.nixbtn(6214), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
                // A non-success status is treated as no existing record, which sends wfruwc on to
                // registration.
                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    Logger.Log(thpdkv.nixbtn(6235), ConsoleColor.DarkYellow);
                    return (needsRegistration: true, text: null);
                }
                string text = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                // An empty body, or one equal to a fixed value, also means no record exists.
                if (string.IsNullOrEmpty(text) || text == thpdkv.nixbtn(6324))
                {
                    Logger.Log(thpdkv.nixbtn(6343), ConsoleColor.DarkYellow);
                    return (needsRegistration: true, text: null);
                }
                Logger.Log(thpdkv.nixbtn(6392), ConsoleColor.DarkYellow);
                thpdhx response = Newtonsoft.Json.JsonConvert.DeserializeObject<thpdhx>(text);
                // A body that deserializes to null still counts as found, with null text.
                return (needsRegistration: false, text: response?.iijmvn ?? null);
            }
            catch (Exception ex)
            {
                // The exception message is passed through thpdhw.ydbcaz with a one-entry map keyed
                // by defaultServerUrl before it is logged.
                string text2 = thpdhw.ydbcaz(ex.Message, new Dictionary<string, string>
                {
                    { defaultServerUrl, thpdkv.nixbtn(6439) }
                });
                Logger.Log(thpdkv.nixbtn(6468) + text2 + thpdkv.nixbtn(6542), ConsoleColor.DarkYellow);
                // Any failure, including a timeout or malformed JSON, falls through to
                // registration.
                return (needsRegistration: true, text: null);
            }
        }

        private static async Task<(bool registered, string text)> RegisterAsync(string licenseKey, thpdiz settings)
        {
            // Builds machine info here too, since the POST body is taken from it.
            if (machineInfo == null)
            {
                machineInfo = thpdir.vjoomb(licenseKey, settings);
            }
            try
            {
                Logger.Log(thpdkv.nixbtn(6951), ConsoleColor.DarkYellow);
                using HttpClient httpClient = new HttpClient();
                httpClient.Timeout = lgqfkj;
                // The body is machineInfo.jcuhfs(false), sent as UTF-8 with a content type from
                // thpdkv.
                StringContent content = new StringContent(machineInfo.jcuhfs(false), Encoding.UTF8, thpdkv.nixbtn(7000));
                string serverUrl = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                // The POST goes to the server URL itself, while the lookup appends a query path to
                // it.
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(serverUrl),
                    Content = content
                };
                HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                Logger.Log(thpdkv.nixbtn(7017) + string.Format(thpdkv.nixbtn(7083), httpResponseMessage.StatusCode), ConsoleColor.DarkYellow);
                if (!httpResponseMessage.IsSuccessStatusCode)
                {
                    Logger.Log(thpdkv.nixbtn(7101), ConsoleColor.DarkYellow);
                    return (registered: false, text: null);
                }
                string text = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                thpdhx response = Newtonsoft.Json.JsonConvert.DeserializeObject<thpdhx>(text);
                // Any success status counts as registered, even when the body deserializes to
                // null.
                return (registered: true, text: response?.iijmvn ?? null);
            }
            catch (Exception ex)
            {
                string text2 = thpdhw.ydbcaz(ex.Message, new Dictionary<string, string>
                {
                    { defaultServerUrl, thpdkv.nixbtn(5140) }
                });
                Logger.Log(thpdkv.nixbtn(5218) + text2 + thpdkv.nixbtn(5287), ConsoleColor.DarkYellow);
                // Any exception is reported as not registered, and wfruwc then logs a warning.
                return (registered: false, text: null);
            }
        }
    }
}
