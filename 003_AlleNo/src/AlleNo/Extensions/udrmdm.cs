/*
 * Checks a license key against a remote endpoint and keeps the outcome in static state.
 * VerifyLicenseAsync first asks NeedsVerification, which lazily fills licenseInfo and
 * cachedLicense and skips all work when the cached record matches the key. Otherwise it sends a
 * device check by GET, and only if that reports failure does it POST an activation notice. Either
 * path stores a new udrmdo in cachedLicense with an expiry cacheDays ahead and calls its mlsmdj.
 * Both network helpers log errors and return a flag instead of throwing, and both read the
 * endpoint and the shared timeout on every call.
 */
using System;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;

#pragma warning disable
namespace AlleNo.Extensions
{
    internal static partial class udrmdm
    {
        /// <summary>
        /// Name of the environment variable that, when set, replaces defaultEndpoint for both
        /// requests.
        /// </summary>
        private static readonly string endpointVariableName;
        private static readonly string defaultEndpoint;
        private static TimeSpan timeout;
        /// <summary>
        /// Replaced after every completed verification and compared against the incoming key in
        /// NeedsVerification.
        /// </summary>
        private static udrmdo cachedLicense;
        /// <summary>
        /// Built once from the first key and assembly seen; later calls reuse it even when they
        /// pass a different key.
        /// </summary>
        private static udrmco licenseInfo;
        private static readonly int cacheDays;

        /// <summary>
        /// Applied to each HttpClient created after the change; a request already in flight keeps
        /// the timeout it started with.
        /// </summary>
        public static TimeSpan Timeout { 
            get
            {
                return timeout;
            }
            set
            {
                IronSoftware.Logger.Log("Log api call timeout changed to " + string.Format(udrmer.kmpgxr(57485), value.Seconds), ConsoleColor.DarkYellow);
                timeout = value;
            }
        }

        /// <summary>
        /// All values come from udrmer and udrmes lookups during type initialization, so they are
        /// fixed before any verification runs; only timeout can change later.
        /// </summary>
        static udrmdm()
        {
            endpointVariableName = udrmer.kmpgxr(58197);
            defaultEndpoint = udrmer.kmpgxr(58298);
            cacheDays = udrmes.kmpgxu(44);
            timeout = TimeSpan.FromSeconds(udrmes.kmpgxx(4));
        }

        internal static async Task VerifyLicenseAsync(string licenseKey, udrmcw assemblyName)
        {
            if (NeedsVerification(licenseKey, assemblyName))
            {
                // The flag is true when the check failed, so false means the device was accepted.
                bool deviceCheckFailed = await VerifyDeviceAsync().ConfigureAwait(false);
                if (deviceCheckFailed is false)
                {
                    // A passing device check caches the license with true as the second
                    // constructor argument and never contacts the activation endpoint. For
                    // example, with cacheDays of 7, a check at time T stores an expiry of T plus
                    // seven days in UTC.
                    udrmco info = licenseInfo ?? udrmco.fmutoe(licenseKey, assemblyName);
                    cachedLicense = new udrmdo(info, true, assemblyName.ukumnm, DateTime.UtcNow.AddDays(cacheDays));
                    cachedLicense.mlsmdj();
                }
                else
                {
                    // On a failed device check the activation result becomes the second
                    // constructor argument, where the device path passes true.
                    bool activated = await NotifyActivationAsync(licenseKey, assemblyName).ConfigureAwait(false);
                    udrmco info = licenseInfo ?? udrmco.fmutoe(licenseKey, assemblyName);
                    cachedLicense = new udrmdo(info, activated, assemblyName.ukumnm, DateTime.UtcNow.AddDays(cacheDays));
                    cachedLicense.mlsmdj();
                    if (activated is false)
                    {
                        IronSoftware.Logger.Log(udrmer.kmpgxr(58310), ConsoleColor.DarkYellow);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when vvvaan reports false, or when the cached record has ukfdjf set,
        /// ukfdjg clear and fmxgti equal to the key; every other case returns true. Example: cached
        /// fmxgti "A" with those flags gives false for key "A" and true for key "B".
        /// </summary>
        private static bool NeedsVerification(string licenseKey, udrmcw assemblyName)
        {
            if (vvvaan() is false)
            {
                IronSoftware.Logger.Log("Assembly verification is only once per runtime", ConsoleColor.DarkYellow);
                return false;
            }
            if (licenseInfo == null)
            {
                licenseInfo = udrmco.fmutoe(licenseKey, assemblyName);
            }
            if (cachedLicense == null)
            {
                // A null name becomes empty so udrmdo.fknbes always receives a string.
                string name = assemblyName.ukumnm;
                if (name == null)
                {
                    name = "";
                }
                cachedLicense = udrmdo.fknbes(name, licenseInfo);
            }
            if (cachedLicense != null && cachedLicense.ukfdjf && !cachedLicense.ukfdjg)
            {
                return cachedLicense.fmxgti != licenseKey;
            }
            return true;
        }

        private static async Task<bool> VerifyDeviceAsync()
        {
            try
            {
                IronSoftware.Logger.Log("Checking on DeviceID", ConsoleColor.DarkYellow);
                using HttpClient httpClient = new HttpClient();
                httpClient.Timeout = timeout;
                string licenseEndPoint = Environment.GetEnvironmentVariable(endpointVariableName) ?? defaultEndpoint;
                // Each licenseInfo field is escaped with Uri.EscapeDataString; a null field or a
                // null licenseInfo yields an empty value, so the request is still sent.
                string deviceId = string.Concat(
                    udrmcc.vxnyjh(licenseEndPoint),
                    string.Concat("verifydevice", "?", "tl", "k", "="),
                    Uri.EscapeDataString(licenseInfo?.yhlcfs ?? ""),
                    string.Concat("&", "dI", "d", "="),
                    Uri.EscapeDataString(licenseInfo?.pnqkfz ?? ""),
                    string.Concat("&", "ma", "c", "hi", "ne", "De", "vice", "ID", "="),
                    Uri.EscapeDataString(licenseInfo?.pnqkgb ?? ""));
                HttpRequestMessage req = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(licenseEndPoint + deviceId)
                };
                HttpResponseMessage res = await httpClient.SendAsync(req).ConfigureAwait(false);
                IronSoftware.Logger.Log("Verify device response: " + string.Format(udrmer.kmpgxr(60767), res.StatusCode), ConsoleColor.DarkYellow);
                // Any non-success status counts as a failed check, reported as true.
                if (res.IsSuccessStatusCode is false)
                {
                    IronSoftware.Logger.Log("Verify device failed", ConsoleColor.DarkYellow);
                    return true;
                }
                string response = await res.Content.ReadAsStringAsync().ConfigureAwait(false);
                IronSoftware.Logger.Log("Verify device response body: " + response + udrmer.kmpgxr(60432), ConsoleColor.DarkYellow);
                // The body counts as success only when it is non-empty and differs from one
                // specific udrmer string.
                if (string.IsNullOrEmpty(response) is false && response != udrmer.kmpgxr(60438))
                {
                    IronSoftware.Logger.Log("Verify device success", ConsoleColor.DarkYellow);
                    return false;
                }
                IronSoftware.Logger.Log("Verify device failed", ConsoleColor.DarkYellow);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a timeout, has its message passed through udrmcc.vxnyjg
                // with a map keyed by defaultEndpoint before logging, and is reported as a failed
                // check.
                string exMessage = udrmcc.vxnyjg(ex.Message, new Dictionary<string, string> {
                    { defaultEndpoint, udrmer.kmpgxr(60591) }
                });
                IronSoftware.Logger.Log("Error on contact " + exMessage + udrmer.kmpgxr(60432), ConsoleColor.DarkYellow);
                return true;
            }
        }

        private static async Task<bool> NotifyActivationAsync(string licenseKey, udrmcw assemblyName)
        {
            // Filled here because kejsjj is called on licenseInfo below without a null check.
            if (licenseInfo == null)
            {
                licenseInfo = udrmco.fmutoe(licenseKey, assemblyName);
            }
            try
            {
                IronSoftware.Logger.Log(udrmer.kmpgxr(61379), ConsoleColor.DarkYellow);
                using HttpClient httpClient = new HttpClient();
                httpClient.Timeout = timeout;
                // The body is licenseInfo.kejsjj(false), encoded as UTF-8 with a media type taken
                // from udrmer.
                StringContent content = new StringContent(licenseInfo.kejsjj(false), Encoding.UTF8, udrmer.kmpgxr(60964));
                string licenseEndPoint = Environment.GetEnvironmentVariable(endpointVariableName) ?? defaultEndpoint;
                HttpRequestMessage req = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(licenseEndPoint),
                    Content = content
                };
                HttpResponseMessage res = await httpClient.SendAsync(req).ConfigureAwait(false);
                IronSoftware.Logger.Log("Notify Activation Repsonse Code: " + string.Format(udrmer.kmpgxr(61035), res.StatusCode), ConsoleColor.DarkYellow);
                // Only the status code decides the result; the response body is never read.
                if (res.IsSuccessStatusCode is false)
                {
                    IronSoftware.Logger.Log("Notify Activation failed", ConsoleColor.DarkYellow);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged the same way as in VerifyDeviceAsync and turned into
                // false, so the caller caches the result rather than seeing the error.
                string exMessage = udrmcc.vxnyjg(ex.Message, new Dictionary<string, string> {
                    { defaultEndpoint, udrmer.kmpgxr(61060) }
                });
                IronSoftware.Logger.Log("Notify Activation failed: [ " + exMessage + udrmer.kmpgxr(59682), ConsoleColor.DarkYellow);
                return false;
            }
        }
    }
}
