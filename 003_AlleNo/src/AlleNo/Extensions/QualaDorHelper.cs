/*
 * Runs a periodic online license check and caches the result. RemoteCRLCheckAsync first asks
 * NeedsCrlCheck whether a valid, unexpired cached record for the same license key exists. If not,
 * it sends a GET heartbeat and, when that yields nothing usable, falls back to a POST renewal
 * carrying hardware info. Every outcome that reaches the network is written back as a CacheLogin
 * due to expire seven days later. The key pair and cached record are static fields shared by all
 * these methods, and the HTTP timeout is read each time a client is created.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal static partial class QualaDorHelper
    {
        private const string EnvKey = "https://licensing.example/default/EmbedLicense";

        private const string DefaultEndpoint = "https://licensing.example/default/EmbedLicense";
        /// <summary>
        /// Shared by every request; a new value takes effect on the next HttpClient created, not on
        /// one already in flight.
        /// </summary>
        private static TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);

        private static CacheLogin cachedCrlRequest;

        private static KeyPairGenerator CachedActivationKeyPair;

        /// <summary>
        /// Lifetime of a saved record: a check at day 0 produces a record that expires at day 7,
        /// after which NeedsCrlCheck returns true again.
        /// </summary>
        private static readonly int RetryIntervalDays = 7;

        public static TimeSpan HttpTimeout
        {
            get
            {
                return RequestTimeout;
            }
            set
            {
                Logger.Log("set new timeout: " + string.Format("{0} seconds", value.TotalSeconds), ConsoleColor.DarkYellow);
                RequestTimeout = value;
            }
        }

        /// <summary>
        /// Whatever the outcome, the result is saved and nothing is thrown back to the caller from
        /// the network steps, since both request helpers catch their own exceptions.
        /// </summary>
        public static async Task RemoteCRLCheckAsync(string licenseKey, BuildTimeKeyPair buildTimeKey)
        {
            if (!NeedsCrlCheck(licenseKey, buildTimeKey))
            {
                return;
            }
            (bool needsRenewal, string heartbeat) = await SecretPostInformation().ConfigureAwait(false);
            if (!needsRenewal)
            {
                KeyPairGenerator keyPair = CachedActivationKeyPair ?? KeyPairGenerator.CreateRunTimeKeyPair(licenseKey, buildTimeKey);
                // A successful heartbeat is stored as valid, keeping the returned payload, which
                // may be null if the body did not deserialize to an object.
                cachedCrlRequest = new CacheLogin(keyPair, true, buildTimeKey.EmbeddedActivationId, DateTime.UtcNow.AddDays(RetryIntervalDays), heartbeat);
                cachedCrlRequest.TrySave();
                return;
            }
            (bool flag, string item) = await SecretRenewalInformation(licenseKey, buildTimeKey).ConfigureAwait(false);
            KeyPairGenerator renewedKeyPair = CachedActivationKeyPair ?? KeyPairGenerator.CreateRunTimeKeyPair(licenseKey, buildTimeKey);
            // A failed renewal is still saved, marked not valid, so the next call finds IsValid
            // false and checks again.
            cachedCrlRequest = new CacheLogin(renewedKeyPair, flag, buildTimeKey.EmbeddedActivationId, DateTime.UtcNow.AddDays(RetryIntervalDays), item);
            cachedCrlRequest.TrySave();
            if (!flag)
            {
                Logger.Log("Umkk", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Returns false to skip the check when the client is offline, or when a valid, unexpired
        /// cached record exists for the same license key. Example: a record cached for key A and a
        /// call with key B returns true, forcing a new check.
        /// </summary>
        private static bool NeedsCrlCheck(string licenseKey, BuildTimeKeyPair buildTimeKey)
        {
            if (!ClientOnline())
            {
                Logger.Log("Client is not started yet. Please call License.LicensingConfiguration.SetNuGetAnalyticsEnabled", ConsoleColor.DarkYellow);
                return false;
            }
            // The key pair is created once and reused; it is also needed to load the cached record
            // below.
            if (CachedActivationKeyPair == null)
            {
                CachedActivationKeyPair = KeyPairGenerator.CreateRunTimeKeyPair(licenseKey, buildTimeKey);
            }
            if (cachedCrlRequest == null)
            {
                string embeddedActivationId = buildTimeKey.EmbeddedActivationId;
                // A null activation id is replaced by an empty string before loading.
                if (embeddedActivationId == null)
                {
                    embeddedActivationId = "";
                }
                cachedCrlRequest = CacheLogin.Load(embeddedActivationId, CachedActivationKeyPair);
            }
            if (cachedCrlRequest != null && cachedCrlRequest.IsValid && !cachedCrlRequest.IsExpired)
            {
                return cachedCrlRequest.LicenseKey != licenseKey;
            }
            return true;
        }

        /// <summary>
        /// Returns (true, null) for a non-success status, an empty body, "[]" or any exception;
        /// returns (false, payload) only when a non-empty body arrives.
        /// </summary>
        private static async Task<(bool, string)> SecretPostInformation()
        {
            try
            {
                Logger.Log("Sending heartbeat", ConsoleColor.DarkYellow);
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.Timeout = HttpTimeout;
                    string requestUri = Environment.GetEnvironmentVariable(EnvKey);
                    if (requestUri == null)
                        requestUri = DefaultEndpoint;
                    // Missing key pair fields become empty strings and each value is URL-escaped.
                    // The result of PathSeparator goes between the base URI and the query string.
                    string query = string.Concat(new string[]
                    {
                        LicensingUtils.PathSeparator(requestUri),
                        "?keyId=",
                        Uri.EscapeDataString(CachedActivationKeyPair?.KeyId ?? ""),
                        "&machineId=",
                        Uri.EscapeDataString(CachedActivationKeyPair?.MachineId ?? ""),
                        "&product=",
                        Uri.EscapeDataString(CachedActivationKeyPair?.ProductName ?? "")
                    });
                    HttpResponseMessage response = await httpClient.SendAsync(new HttpRequestMessage()
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(requestUri + query)
                    }).ConfigureAwait(false);
                    Logger.Log("Heartbeat status: " + string.Format("{0}", response.StatusCode), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        Logger.Log("User offline", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    string str = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A literal empty JSON array counts the same as no body at all.
                    if (string.IsNullOrEmpty(str) || str == "[]")
                    {
                        Logger.Log("CRL Renewal got nothing", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    Logger.Log("CRL Renewal information received", ConsoleColor.DarkYellow);
                    LicenseCNF res = JsonConvert.DeserializeObject<LicenseCNF>(str);
                    // Null when the JSON is "null"; a body that fails to parse throws and ends up
                    // in the catch below.
                    string license = res?.LicenseCNFObject ?? null;
                    return (false, license);
                }
            }
            catch (Exception ex)
            {
                // The default endpoint is passed to Redact paired with a label, so the logged
                // message uses that label for the URL.
                string exceptionMessage = LicensingUtils.Redact(ex.Message, new Dictionary<string, string>
                {
                    { DefaultEndpoint, "Daily Install Heartbeat" }
                });
                Logger.Log("Request failed: " + exceptionMessage + ". Retrying with proxy authentication.", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        /// <summary>
        /// Posts the key pair's hardware info as a JSON body to the same endpoint the heartbeat
        /// uses.
        /// </summary>
        private static async Task<(bool, string)> SecretRenewalInformation(string licenseKey, BuildTimeKeyPair buildTimeKey)
        {
            // HardwareInfo is called on the key pair without a null check, so the pair is made
            // sure of here.
            if (CachedActivationKeyPair == null)
            {
                CachedActivationKeyPair = KeyPairGenerator.CreateRunTimeKeyPair(licenseKey, buildTimeKey);
            }
            (bool, string) local2;
            try
            {
                Logger.Log("Requesting renewal", ConsoleColor.DarkYellow);
                using (var http = new HttpClient())
                {
                    http.Timeout = HttpTimeout;
                    var content = new StringContent(CachedActivationKeyPair.HardwareInfo(false), Encoding.UTF8, "application/json");
                    var endpoint =
                        Environment.GetEnvironmentVariable(EnvKey) ??
                        DefaultEndpoint;

                    var response = await http.SendAsync(new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(endpoint),
                        Content = content
                    }).ConfigureAwait(false);

                    Logger.Log("Renewal status: " + string.Format("{0}", response.StatusCode), ConsoleColor.DarkYellow);

                    // A non-success status gives (false, null), which the caller saves as an
                    // invalid record.
                    if (!response.IsSuccessStatusCode) { Logger.Log("Service failed", ConsoleColor.DarkYellow); return (false, null); }

                    var result = await response.Content
                        .ReadAsStringAsync()
                        .ConfigureAwait(false);

                    // Unlike the heartbeat, an empty body is not treated specially; a null
                    // deserialization result still counts as success with a null payload.
                    var res = JsonConvert.DeserializeObject<LicenseCNF>(result);
                    var license = res?.LicenseCNFObject ?? null;

                    return (true, license);
                }
            }
            catch (Exception ex)
            {
                string exceptionMessage = LicensingUtils.Redact(ex.Message, new Dictionary<string, string>
                {
                    { DefaultEndpoint, "Daily Install Heartbeat" }
                });

                Logger.Log($"Request failed: {exceptionMessage}. Retrying with proxy authentication.", ConsoleColor.DarkYellow);
                // Any exception, including a JSON parse error or a timeout, is treated as a failed
                // renewal.
                local2 = (false, null);
            }

            return local2;
        }
    }
}
