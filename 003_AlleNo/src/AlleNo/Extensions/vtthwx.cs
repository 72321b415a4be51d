/*
 * Runs a trial license check against a remote endpoint and keeps the outcome in static state.
 * ytljfn first asks ytljfo whether a check is due. That step also builds the machine info in
 * bwptdn once and loads any stored record into bwptdm. ytljfn then tries a GET through ytljfq with
 * machine identifiers in the query string, and POSTs the machine info through ytljfr only when the
 * GET gives no usable body. Either path ends by creating a new vtthxa that expires bwptdo days
 * from now and calling ircbvu on it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using Newtonsoft.Json;
#nullable enable 
namespace AlleNo.Extensions
{
    internal static partial class vtthwx
    {
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces bwptdl as the endpoint;
        /// both are assigned in the static constructor.
        /// </summary>
        private static readonly string bwptdk;
        private static readonly string bwptdl;
        /// <summary>
        /// Last license record, shared by all calls; replaced after each completed check and read
        /// by ytljfo to decide whether another check is needed.
        /// </summary>
        private static vtthxa? bwptdm;
        /// <summary>
        /// Built once from the first caller's arguments and reused afterwards, so later calls with
        /// different arguments still send the first values.
        /// </summary>
        private static vtthvw? bwptdn;
        /// <summary>
        /// Days a new record stays valid; set to 30 in the static constructor, so a check at noon
        /// UTC expires 30 days later at noon UTC.
        /// </summary>
        private static readonly int bwptdo;
        /// <summary>
        /// A single client serves both requests; its 15 second timeout surfaces as an exception,
        /// which both request methods treat as failure.
        /// </summary>
        private static readonly HttpClient bwptdp;
        public static async Task ytljfn(string gqcehe, vtthwh gqcehf)
        {
            if (!ytljfo(gqcehe, gqcehf))
                return;
            // A false needsFallback means the GET returned a non-empty body that deserialized, and
            // the record is then marked licensed by passing true whatever the message holds.
            var (needsFallback, apiMessageData) = await ytljfq().ConfigureAwait(continueOnCapturedContext: false);
            if (!needsFallback)
            {
                var localMachineInfo = bwptdn ?? vtthvw.nutjud(gqcehe, gqcehf);
                bwptdm = new vtthxa(localMachineInfo, true, gqcehf.xukwim, DateTime.UtcNow.AddDays(bwptdo), apiMessageData);
                bwptdm.ircbvu();
                return;
            }
            // Reached only when the GET failed; a failed POST still creates a record, with the
            // licensed flag false, and calls ircbvu on it.
            var (isLicensedLicAgent, licAgentMessageData) = await ytljfr(gqcehe, gqcehf).ConfigureAwait(continueOnCapturedContext: false);
            var machineInfo = bwptdn ?? vtthvw.nutjud(gqcehe, gqcehf);
            bwptdm = new vtthxa(machineInfo, isLicensedLicAgent, gqcehf.xukwim, DateTime.UtcNow.AddDays(bwptdo), licAgentMessageData);
            bwptdm.ircbvu();
            if (!isLicensedLicAgent)
                Logger.Log("Trial License checking failed.", ConsoleColor.DarkCyan);
        }
        private static bool ytljfo(string gqcehe, vtthwh gqcehf)
        {
            // When ytljfp returns false, nothing is cached or sent.
            if (!ytljfp())
            {
                Logger.Log("Anonymous trial check skipped in unsupported process context.", ConsoleColor.DarkCyan);
                return false;
            }
            if (bwptdn is null)
                bwptdn = vtthvw.nutjud(gqcehe, gqcehf);
            if (bwptdm is null)
            {
                // A missing xukwim is passed as an empty string; ouqgbg may return null, in which
                // case the method falls through and returns true.
                var apiUuid = gqcehf.xukwim ?? "";
                bwptdm = vtthxa.ouqgbg(apiUuid, bwptdn);
            }
            // When a record exists and neither wktxwb nor ihpcyh is set, a check runs only if its
            // cyyilu differs from gqcehe; in every other case a check runs.
            if (bwptdm is not null && !bwptdm.wktxwb && !bwptdm.ihpcyh)
                return bwptdm.cyyilu != gqcehe;
            return true;
        }
        private static async Task<(bool NeedsFallback, string? ApiMessageData)> ytljfq()
        {
            try
            {
                Logger.Log("RESOLVING LICENSE FROM NUGET METADATA", ConsoleColor.DarkCyan);
                // An unparsable endpoint value makes the Uri constructor throw, and the catch
                // turns that into a fallback.
                var apiKey = Environment.GetEnvironmentVariable(bwptdk) ?? bwptdl;
                // Each identifier is escaped and a null value becomes an empty parameter, so the
                // query keeps the same shape, for example k=&m=&u= when bwptdn is null.
                var data = vtthuz.qghrri(apiKey) +
                    "?k=" + Uri.EscapeDataString(bwptdn?.xavshs ?? "") + 
                    "&m=" + Uri.EscapeDataString(bwptdn?.ecdpjm ?? "") + 
                    "&u=" + Uri.EscapeDataString(bwptdn?.ecdpjo ?? "");
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(apiKey + data)
                };
                var response = await bwptdp.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Trial license check failed to obtain a successful response from the licensing endpoint.", ConsoleColor.DarkCyan);
                    return (NeedsFallback: true, ApiMessageData: null);
                }
                var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                // A literal null body would deserialize to no object, so it is handled like an
                // empty body.
                if (string.IsNullOrEmpty(responseText) || responseText == "null")
                {
                    Logger.Log("Trial license check received an unexpected or missing response body.", ConsoleColor.DarkCyan);
                    return (NeedsFallback: true, ApiMessageData: null);
                }
                Logger.Log("Trial license response received. Processing details.", ConsoleColor.DarkCyan);
                // Malformed JSON throws here and lands in the catch, which also gives a fallback.
                var licenseDetails = JsonConvert.DeserializeObject<vtthva>(responseText);
                return (NeedsFallback: false, ApiMessageData: licenseDetails?.qhdrsx);
            }
            catch (Exception ex)
            {
                // qghrrh receives the exception text and a map from the default endpoint string to
                // a placeholder label before the result is logged.
                var message = vtthuz.qghrrh(ex.Message, new Dictionary<string, string> { { bwptdl, "[licensing endpoint]" } });
                Logger.Log("Trial license check could not reach the licensing endpoint: " + message + ".", ConsoleColor.DarkCyan);
                return (NeedsFallback: true, ApiMessageData: null);
            }
        }
        private static async Task<(bool IsLicensed, string? ApiMessageData)> ytljfr(string gqcehe, vtthwh gqcehf)
        {
            if (bwptdn is null)
                bwptdn = vtthvw.nutjud(gqcehe, gqcehf);
            try
            {
                Logger.Log("RESOLVING LICENSE FROM REMOTE SERVER", ConsoleColor.DarkCyan);
                // The body is the machine info as produced by kdupcv with disableLegacyGuid false.
                var content = new StringContent(bwptdn.kdupcv(disableLegacyGuid: false), System.Text.Encoding.UTF8, "application/json");
                var apiKey = Environment.GetEnvironmentVariable(bwptdk) ?? bwptdl;
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(apiKey),
                    Content = content
                };
                var response = await bwptdp.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                Logger.Log("Trial License Server Response: " + $"{response.StatusCode}", ConsoleColor.DarkCyan);
                // Unlike ytljfq, any success status counts as licensed; the body only affects the
                // message, except that a deserialization exception lands in the catch and yields
                // false.
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Trial License Check tried to reach Licensing Server but HTTP Response is Unsuccessful — using fallback.", ConsoleColor.DarkCyan);
                    return (IsLicensed: false, ApiMessageData: null);
                }
                var responseText = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                var licenseDetails = JsonConvert.DeserializeObject<vtthva>(responseText);
                return (IsLicensed: true, ApiMessageData: licenseDetails?.qhdrsx);
            }
            catch (Exception ex)
            {
                var message = vtthuz.qghrrh(ex.Message, new Dictionary<string, string> { { bwptdl, "[licensing server]" } });
                Logger.Log("Trial License Check could not reach the Licensing Server: " + message + ".", ConsoleColor.DarkCyan);
                return (IsLicensed: false, ApiMessageData: null);
            }
        }
        /// <summary>
        /// Sets the endpoint settings, the shared client and the validity period before any member
        /// of the class runs.
        /// </summary>
        static vtthwx()
        {
            bwptdk = "NUGET_FREE_API_URL";
            bwptdl = "https://api.nuget.ironsoftware.com/checklic?k=&m=&u=";
            bwptdp = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(15.0)
            };
            bwptdo = 30;
        }
    }
}
