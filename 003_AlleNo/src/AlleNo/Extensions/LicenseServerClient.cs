/*
 * Decides whether a license key needs a check against a remote server, asks the server whether
 * registration is needed, posts the license data when it is, and stores the outcome as a cached
 * trjkzw result. ValidateAsync drives the flow: ShouldCheck runs first and fills the shared static
 * fields licenseInfo and cachedResult. NeedsRegistrationAsync then issues a GET, and RegisterAsync
 * a POST only if that GET asked for it. All state is static, so every caller in the process shares
 * one licenseInfo and one cachedResult.
 */
namespace AlleNo.Extensions {
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    
    
    internal static partial class LicenseServerClient {
        
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces DefaultServerUrl for
        /// both requests.
        /// </summary>
        private static readonly string ServerUrlEnvironmentVariable;
        
        private static readonly string DefaultServerUrl;
        
        /// <summary>
        /// Applied to each new HttpClient at creation, so a change through Timeout affects only
        /// requests started afterwards.
        /// </summary>
        private static TimeSpan timeout;
        
        /// <summary>
        /// Cached validation outcome, either loaded by trjkzw.gqbmib in ShouldCheck or rebuilt at
        /// the end of ValidateAsync.
        /// </summary>
        private static trjkzw cachedResult;
        
        /// <summary>
        /// Built once from the first key and settings seen; later calls reuse it because every
        /// assignment is guarded by a null check.
        /// </summary>
        private static trjkyx licenseInfo;
        
        /// <summary>
        /// Number of days added to the current UTC time to set the expiry of each new cachedResult.
        /// </summary>
        private static readonly int CacheDays;
        
        /// <summary>
        /// Every static value comes from the trjlaz and trjlba lookups, so it is fixed for the life
        /// of the process.
        /// </summary>
        static LicenseServerClient() {
            ServerUrlEnvironmentVariable = trjlaz.toqqnl(8256);
            DefaultServerUrl = trjlaz.toqqnl(8290);
            timeout = System.TimeSpan.FromSeconds(trjlba.toqqnr(4));
            CacheDays = trjlba.toqqno(44);
        }
        
        public static System.TimeSpan Timeout {
            get {
                return timeout;
            }
            // The new value is logged before it is stored.
            set {
                IronSoftware.Logger.Log(((trjlaz.toqqnl(8658) + string.Format(trjlaz.toqqnl(8675), value.Seconds))), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                timeout = value;
            }
        }
        
        /// <summary>
        /// Returns early when ShouldCheck says no check is due; otherwise it always replaces
        /// cachedResult, whether or not the server could be reached.
        /// </summary>
        public static async System.Threading.Tasks.Task ValidateAsync(string licenseKey, trjkze settings) {
            if (!ShouldCheck(licenseKey, settings)) {
                return;
            }
            // ShouldCheck has already set licenseInfo, which the query in NeedsRegistrationAsync
            // reads.
            bool needsRegistration = await NeedsRegistrationAsync().ConfigureAwait(((trjlba.toqqno(0))!=0));
            if ((needsRegistration==false)) {
                // Falls back to building a fresh trjkyx only if licenseInfo is still null.
                trjkyx knownInfo = (((licenseInfo == null) 
                            ? trjkyx.knonmi(licenseKey, settings) : licenseInfo));
                // With no registration needed, the flag comes straight from trjlba rather than
                // from a server call; jxhvaf is then run on the new cache object.
                cachedResult = new trjkzw(knownInfo, ((trjlba.toqqno(1))!=0), settings.vmbhao, System.DateTime.UtcNow.AddDays(CacheDays));
                cachedResult.jxhvaf();
                return;
            }
            // RegisterAsync yields the trjlba-derived value from its non-success branch when the
            // POST fails or throws, and that value is stored as the cache flag.
            bool registered = await RegisterAsync(licenseKey, settings).ConfigureAwait(((trjlba.toqqno(0))!=0));
            trjkyx info = (((licenseInfo == null) 
                        ? trjkyx.knonmi(licenseKey, settings) : licenseInfo));
            cachedResult = new trjkzw(info, registered, settings.vmbhao, System.DateTime.UtcNow.AddDays(CacheDays));
            cachedResult.jxhvaf();
            // A failed registration is logged but not thrown, so callers are not told of it.
            if ((registered==false)) {
                IronSoftware.Logger.Log(trjlaz.toqqnl(8405), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
            }
        }
        
        /// <summary>
        /// Loads licenseInfo and cachedResult lazily before any request is made.
        /// </summary>
        private static bool ShouldCheck(string licenseKey, trjkze settings) {
            // When yydytv is false, the check is skipped entirely and nothing is loaded.
            if ((yydytv()==false)) {
                IronSoftware.Logger.Log(trjlaz.toqqnl(8215), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                return ((trjlba.toqqno(0))!=0);
            }
            if ((licenseInfo == null)) {
                licenseInfo = trjkyx.knonmi(licenseKey, settings);
            }
            if ((cachedResult == null)) {
                // A null settings.vmbhao is passed to trjkzw.gqbmib as an empty name.
                string cacheName = (((settings.vmbhao == null) 
                            ? "" : settings.vmbhao));
                cachedResult = trjkzw.gqbmib(cacheName, licenseInfo);
            }
            // gqbmib may return null, hence the second null test.
            if (((cachedResult != null) 
                        && (cachedResult.yntmww 
                        && (cachedResult.xsauyz == false)))) {
                // A cache with yntmww set and xsauyz clear forces a new check only when its stored
                // key sqmlmk differs from the key now passed.
                return cachedResult.sqmlmk != licenseKey;
            }
            return ((trjlba.toqqno(1))!=0);
        }
        
        /// <summary>
        /// Every failure path (non-success status, empty or matching body, exception) returns the
        /// same trjlba-derived value as the final fallback. Only a non-empty body that differs from
        /// the trjlaz string takes the other branch.
        /// </summary>
        private static async System.Threading.Tasks.Task<bool> NeedsRegistrationAsync() {
            try {
                IronSoftware.Logger.Log(trjlaz.toqqnl(8439), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                System.Net.Http.HttpClient client = new HttpClient();
                try {
                    client.Timeout = timeout;
                    // The variable is read twice, so a non-null value, even an empty one, replaces
                    // the default URL.
                    string serverUrl = (((System.Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable) == null) 
                                ? DefaultServerUrl : System.Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable)));
                    // Missing licenseInfo fields are sent as empty strings, so the request is
                    // still well formed when licenseInfo is null.
                    string query = (trjkyl.bqmpdt(serverUrl) + trjlaz.toqqnl(16150) + System.Uri.EscapeDataString((licenseInfo?.xwawgc ?? "")) 
                                + trjlaz.toqqnl(16138) + System.Uri.EscapeDataString((licenseInfo?.kdxjsw ?? "")) 
                                + trjlaz.toqqnl(16190) + System.Uri.EscapeDataString((licenseInfo?.kdxjsy ?? "")));
                    var request = new System.Net.Http.HttpRequestMessage() {
                        Method = System.Net.Http.HttpMethod.Get,
                        RequestUri = new System.Uri((serverUrl + query)),
                    };
                    System.Net.Http.HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(((trjlba.toqqno(0))!=0));
                    IronSoftware.Logger.Log((trjlaz.toqqnl(16178) + string.Format(trjlaz.toqqnl(16194), response.StatusCode)), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                    // The status code has already been logged, so a rejected request leaves only
                    // these log lines.
                    if ((response.IsSuccessStatusCode==false)) {
                        IronSoftware.Logger.Log(trjlaz.toqqnl(16239), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                        return ((trjlba.toqqno(1))!=0);
                    }
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(((trjlba.toqqno(0))!=0));
                    IronSoftware.Logger.Log((trjlaz.toqqnl(16292) + body + trjlaz.toqqnl(16325)), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                    // An empty body and a body equal to the trjlaz string are treated the same.
                    if (((string.IsNullOrEmpty(body)==false) 
                                && body != trjlaz.toqqnl(16323))) {
                        IronSoftware.Logger.Log(trjlaz.toqqnl(15885), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                        return ((trjlba.toqqno(0))!=0);
                    }
                    IronSoftware.Logger.Log(trjlaz.toqqnl(16370), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                    return ((trjlba.toqqno(1))!=0);
                }
                finally {
                    if ((client != null)) {
                        client.Dispose();
                    }
                }
            }
            catch (System.Exception ex) {
                // The exception text is passed through trjkyl.bqmpds with a one-entry map keyed by
                // DefaultServerUrl before it is logged.
                string message = trjkyl.bqmpds(ex.Message, new System.Collections.Generic.Dictionary<string, string>() {
                            {
                                DefaultServerUrl,
                                trjlaz.toqqnl(15904)}});
                IronSoftware.Logger.Log((trjlaz.toqqnl(15949) + message + trjlaz.toqqnl(16325)), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                return ((trjlba.toqqno(1))!=0);
            }
        }
        
        /// <summary>
        /// Unlike NeedsRegistrationAsync, this needs licenseInfo for its body, so it creates it
        /// here if absent.
        /// </summary>
        private static async System.Threading.Tasks.Task<bool> RegisterAsync(string licenseKey, trjkze settings) {
            if ((licenseInfo == null)) {
                licenseInfo = trjkyx.knonmi(licenseKey, settings);
            }
            try {
                IronSoftware.Logger.Log(trjlaz.toqqnl(16015), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                System.Net.Http.HttpClient client = new HttpClient();
                try {
                    client.Timeout = timeout;
                    // The POST body is the string returned by licenseInfo.orrkbj, sent as UTF-8
                    // with the trjlaz media type.
                    System.Net.Http.StringContent content = new System.Net.Http.StringContent(licenseInfo.orrkbj(((trjlba.toqqno(0))!=0)), System.Text.Encoding.UTF8, trjlaz.toqqnl(16038));
                    // Posts to the base URL itself, with no query string appended.
                    string serverUrl = (((System.Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable) == null) 
                                ? DefaultServerUrl : System.Environment.GetEnvironmentVariable(ServerUrlEnvironmentVariable)));
                    var request = new System.Net.Http.HttpRequestMessage() {
                        Method = System.Net.Http.HttpMethod.Post,
                        RequestUri = new System.Uri(serverUrl),
                        Content = content,
                    };
                    System.Net.Http.HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(((trjlba.toqqno(0))!=0));
                    IronSoftware.Logger.Log((trjlaz.toqqnl(16087) + string.Format(trjlaz.toqqnl(16103), response.StatusCode)), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                    // Any status outside the 2xx range counts as a failed registration.
                    if ((response.IsSuccessStatusCode==false)) {
                        IronSoftware.Logger.Log(trjlaz.toqqnl(15633), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                        return ((trjlba.toqqno(0))!=0);
                    }
                    return ((trjlba.toqqno(1))!=0);
                }
                finally {
                    if ((client != null)) {
                        client.Dispose();
                    }
                }
            }
            catch (System.Exception ex) {
                // An exception reports failure through the same trjlba value as a non-success
                // status, after the message goes through the same bqmpds mapping.
                string message = trjkyl.bqmpds(ex.Message, new System.Collections.Generic.Dictionary<string, string>() {
                            {
                                DefaultServerUrl,
                                trjlaz.toqqnl(15686)}});
                IronSoftware.Logger.Log((trjlaz.toqqnl(15731) + message + trjlaz.toqqnl(15788)), ((System.ConsoleColor)(((trjlba.toqqno(4))))));
                return ((trjlba.toqqno(0))!=0);
            }
        }
    }
}
