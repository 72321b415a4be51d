/*
 * Decides whether a license key needs reporting to a remote server, and records the outcome in a
 * cached record with an expiry date. vomuwc is the entry point: ShouldValidate checks it against
 * the cached record, IsReportNeededAsync asks the server with a GET request, and SendReportAsync
 * posts the license data. All three share the static licenseInfo, cachedRecord and timeout fields.
 * Each request builds its own HttpClient and reads the server URL from an environment variable
 * when one is set.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static partial class vrdcbe
    {
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces defaultServerUrl for
        /// both the GET and the POST request.
        /// </summary>
        private static readonly string serverUrlVariable = vrdccj.jwfycb(15502);

        /// <summary>
        /// Also used as the key of the dictionary passed to vrdbzu.lajxyg with exception messages
        /// before they are logged.
        /// </summary>
        private static readonly string defaultServerUrl = vrdccj.jwfycb(15214);

        /// <summary>
        /// Copied into each new HttpClient through foiywe, so a change applies to the next request
        /// made.
        /// </summary>
        private static TimeSpan timeout = TimeSpan.FromSeconds(vrdcck.jwfych(4));

        /// <summary>
        /// Loaded lazily in ShouldValidate through vrdcbg.smonii, then replaced in vomuwc after
        /// every validation pass.
        /// </summary>
        private static vrdcbg? cachedRecord;

        /// <summary>
        /// Built only while null, so later calls with a different key or settings keep reusing the
        /// first instance.
        /// </summary>
        private static vrdcag? licenseInfo;

        /// <summary>
        /// Number of days added to the current UTC time to give the expiry passed to each new
        /// vrdcbg.
        /// </summary>
        private static readonly int cacheDays = vrdcck.jwfyce(43);

        public static TimeSpan foiywe
        {
            get
            {
                return timeout;
            }
            set
            {
                IronSoftware.Logger.Log(vrdccj.jwfycb(15430) + string.Format(vrdccj.jwfycb(15423), value.Seconds), (ConsoleColor)vrdcck.jwfyce(4));
                timeout = value;
            }
        }

        /// <summary>
        /// Runs the full pass. When the server reports no need for a report, it skips
        /// SendReportAsync and still writes a fresh cached record.
        /// </summary>
        public static async Task vomuwc(string licenseKey, vrdcao settings)
        {
            if (ShouldValidate(licenseKey, settings))
            {
                if (await IsReportNeededAsync().ConfigureAwait(vrdcck.jwfyce(0) != 0))
                {
                    bool sent = await SendReportAsync(licenseKey, settings).ConfigureAwait(vrdcck.jwfyce(0) != 0);
                    // The record is created and kfaqis is called whether or not the send
                    // succeeded; the send result is stored in it.
                    cachedRecord = new vrdcbg(licenseInfo ?? vrdcag.nqqfpe(licenseKey, settings), sent, settings.upobew, DateTime.UtcNow.AddDays(cacheDays));
                    cachedRecord.kfaqis();
                    if (!sent)
                    {
                        IronSoftware.Logger.Log(vrdccj.jwfycb(15164), (ConsoleColor)vrdcck.jwfyce(4));
                    }
                }
                else
                {
                    // Here the vrdcck.jwfyce(1) value stands in for the send result.
                    cachedRecord = new vrdcbg(licenseInfo ?? vrdcag.nqqfpe(licenseKey, settings), vrdcck.jwfyce(1) != 0, settings.upobew, DateTime.UtcNow.AddDays(cacheDays));
                    cachedRecord.kfaqis();
                }
            }
        }

        /// <summary>
        /// Returns the vrdcck.jwfyce(0) value when vomuwe() fails. A cached record with xymnlp and
        /// xymnlq both false asks for validation only when its wxgrwq differs from licenseKey: an
        /// equal key gives false. Any other case returns the vrdcck.jwfyce(1) value.
        /// </summary>
        private static bool ShouldValidate(string licenseKey, vrdcao settings)
        {
            if (!vomuwe())
            {
                IronSoftware.Logger.Log(vrdccj.jwfycb(15371), (ConsoleColor)vrdcck.jwfyce(4));
                return vrdcck.jwfyce(0) != 0;
            }
            licenseInfo ??= vrdcag.nqqfpe(licenseKey, settings);
            if (cachedRecord == null)
            {
                // A null upobew is passed to smonii as an empty string.
                string value = settings.upobew ?? "";
                cachedRecord = vrdcbg.smonii(value, licenseInfo);
            }
            if (cachedRecord != null && !cachedRecord.xymnlp && !cachedRecord.xymnlq)
            {
                return cachedRecord.wxgrwq != licenseKey;
            }
            return vrdcck.jwfyce(1) != 0;
        }

        /// <summary>
        /// Returns the vrdcck.jwfyce(1) value on a non-success status, an empty body, the one
        /// specific body string, or any exception. Only another non-empty body returns the
        /// vrdcck.jwfyce(0) value.
        /// </summary>
        private static async Task<bool> IsReportNeededAsync()
        {
            try
            {
                string text;
                IronSoftware.Logger.Log(vrdccj.jwfycb(15256), (ConsoleColor)vrdcck.jwfyce(4));
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = foiywe;
                    // Read on every call, so changing the variable affects the next request.
                    string value = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                    // The request URI is the base value, then vrdbzu.lajxyh(value), then three
                    // escaped licenseInfo fields, each empty when null.
                    text = vrdbzu.lajxyh(value) + vrdccj.jwfycb(14917) + Uri.EscapeDataString(licenseInfo?.xivmhk ?? "") + vrdccj.jwfycb(14929) + Uri.EscapeDataString(licenseInfo?.huuluu ?? "") + vrdccj.jwfycb(14890) + Uri.EscapeDataString(licenseInfo?.huuluw ?? "");
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(value + text)
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(vrdcck.jwfyce(0) != 0);
                    IronSoftware.Logger.Log(vrdccj.jwfycb(14854) + string.Format(vrdccj.jwfycb(15102), response.StatusCode), (ConsoleColor)vrdcck.jwfyce(4));
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(vrdccj.jwfycb(15066), (ConsoleColor)vrdcck.jwfyce(4));
                        return vrdcck.jwfyce(1) != 0;
                    }
                    // text is reused to hold the response body.
                    text = await response.Content.ReadAsStringAsync().ConfigureAwait(vrdcck.jwfyce(0) != 0);
                    IronSoftware.Logger.Log(vrdccj.jwfycb(14701) + text + vrdccj.jwfycb(14676), (ConsoleColor)vrdcck.jwfyce(4));
                    if (string.IsNullOrEmpty(text) || text == vrdccj.jwfycb(14628))
                    {
                        IronSoftware.Logger.Log(vrdccj.jwfycb(14647), (ConsoleColor)vrdcck.jwfyce(4));
                        return vrdcck.jwfyce(1) != 0;
                    }
                    IronSoftware.Logger.Log(vrdccj.jwfycb(14622), (ConsoleColor)vrdcck.jwfyce(4));
                    return vrdcck.jwfyce(0) != 0;
                }
            }
            catch (Exception ex)
            {
                // The message goes through vrdbzu.lajxyg with the default URL mapping before it is
                // logged.
                string text2 = vrdbzu.lajxyg(ex.Message, new Dictionary<string, string>
                {
                    { defaultServerUrl, vrdccj.jwfycb(14796) }
                });
                IronSoftware.Logger.Log(vrdccj.jwfycb(14760) + text2 + vrdccj.jwfycb(14676), (ConsoleColor)vrdcck.jwfyce(4));
                return vrdcck.jwfyce(1) != 0;
            }
        }

        /// <summary>
        /// Posts licenseInfo.eeulbc as a UTF-8 body to the bare base URL. A success status returns
        /// the vrdcck.jwfyce(1) value; a failed status or an exception returns the vrdcck.jwfyce(0)
        /// value.
        /// </summary>
        private static async Task<bool> SendReportAsync(string licenseKey, vrdcao settings)
        {
            // Makes sure licenseInfo is set before eeulbc is called on it.
            licenseInfo ??= vrdcag.nqqfpe(licenseKey, settings);
            try
            {
                IronSoftware.Logger.Log(vrdccj.jwfycb(1802), (ConsoleColor)vrdcck.jwfyce(4));
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = foiywe;
                    StringContent content = new StringContent(licenseInfo.eeulbc(vrdcck.jwfyce(0) != 0), Encoding.UTF8, vrdccj.jwfycb(2036));
                    string value = Environment.GetEnvironmentVariable(serverUrlVariable) ?? defaultServerUrl;
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(value),
                        Content = content
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(vrdcck.jwfyce(0) != 0);
                    IronSoftware.Logger.Log(vrdccj.jwfycb(1989) + string.Format(vrdccj.jwfycb(730), response.StatusCode), (ConsoleColor)vrdcck.jwfyce(4));
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(vrdccj.jwfycb(660), (ConsoleColor)vrdcck.jwfyce(4));
                        return vrdcck.jwfyce(0) != 0;
                    }
                    return vrdcck.jwfyce(1) != 0;
                }
            }
            catch (Exception ex)
            {
                string text = vrdbzu.lajxyg(ex.Message, new Dictionary<string, string>
                {
                    { defaultServerUrl, vrdccj.jwfycb(306) }
                });
                IronSoftware.Logger.Log(vrdccj.jwfycb(479) + text + vrdccj.jwfycb(127), (ConsoleColor)vrdcck.jwfyce(4));
                return vrdcck.jwfyce(0) != 0;
            }
        }
    }
}
