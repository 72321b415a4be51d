/*
 * Checks a license key against a remote licensing service and stores the result in a cached record
 * that is saved to disk. AddLicenseKey is the entry point. It first runs a local gate: no internet
 * stops it, and so does a still-valid cached failure for the same key. Next it asks the service by
 * GET whether the key's hash is known. A usable answer is cached as a success; anything else leads
 * to a POST verification, whose outcome is cached instead. The static fields _licenseSource and
 * _licenseCache hold state across calls, and both requests share LicenseTimeout and an endpoint
 * that an environment variable can override.
 */
using IronSoftware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static partial class ExtensionModel
    {
        /// <summary>
        /// Name of the environment variable looked up to replace the default endpoint; only the
        /// variable's value is used as a URL.
        /// </summary>
        private static readonly string apiEnvKey;

        private static readonly string prodEndPoint;

        /// <summary>
        /// Backing field for LicenseTimeout, applied as HttpClient.Timeout on both the status and
        /// the verification request.
        /// </summary>
        private static TimeSpan _licenseTimeout;

        /// <summary>
        /// Last recorded outcome, loaded or created in IsLicenceKeyValid and replaced and saved
        /// after each network check.
        /// </summary>
        private static LicenseCache _licenseCache;

        /// <summary>
        /// Hash, product, version and JSON body for the key being checked; here it is assigned only
        /// while still null, so the first arguments seen stick.
        /// </summary>
        private static LicenseSource _licenseSource;

        /// <summary>
        /// Days added to the current UTC time for each saved entry's expiry; with 7, an entry saved
        /// on day 0 expires on day 7.
        /// </summary>
        private static readonly int LicenseFailDays;

        public static TimeSpan LicenseTimeout
        {
            get
            {
                return _licenseTimeout;
            }
            set
            {
                Logger.Log($"License Timeout = {value.Seconds} seconds", ConsoleColor.DarkYellow);
                _licenseTimeout = value;
            }
        }

        /// <summary>
        /// Sets the defaults before first use; only the timeout can change later, through its
        /// setter.
        /// </summary>
        static ExtensionModel()
        {
            apiEnvKey = "X7548BEFX7FE3X4F0BX8147X7D1A792EBC15";
            prodEndPoint = "https://licensing.ironsoftware.com";
            _licenseTimeout = TimeSpan.FromSeconds(5d);
            LicenseFailDays = 7;
        }

        public static async Task AddLicenseKey(string lic, LicenseInfo licSource)
        {
            if (!IsLicenceKeyValid(lic, licSource))
            {
                return;
            }

            // Item1 is false only when the status call returned a usable body; true means
            // verification must still run.
            var status = await ExtensionModel.CheckLicenseStatus().ConfigureAwait(false);
            var requiresValidation = status.Item1;
            var statusMessage = status.Item2;
            if (requiresValidation == false)
            {
                // The gate has normally filled _licenseSource already; this fallback copy is not
                // stored.
                var source = _licenseSource;
                if (source == null)
                {
                    source = LicenseSource.CopyFrom(lic, licSource);
                }
                // The cache is keyed by licSource.LicenseKey, not by lic.
                var key = licSource.LicenseKey;
                var now = DateTime.UtcNow;
                _licenseCache = new LicenseCache(source, true, key, now.AddDays(LicenseFailDays), statusMessage);
                _licenseCache.Save();
                return;
            }

            // A failed verification is cached too, so the gate rejects the same key while that
            // entry stays valid.
            var result = await ExtensionModel.IsValidLicense(lic, licSource).ConfigureAwait(false);
            var success = result.Item1;
            var successMessage = result.Item2;
            var source2 = _licenseSource;
            if (source2 == null)
            {
                source2 = LicenseSource.CopyFrom(lic, licSource);
            }
            var key2 = licSource.LicenseKey;
            var now2 = DateTime.UtcNow;
            _licenseCache = new LicenseCache(source2, success, key2, now2.AddDays(LicenseFailDays), successMessage);
            _licenseCache.Save();
            // A failure is only logged; the caller gets no error or result.
            if (success == false)
            {
                Logger.Log("IronOCR License Not Valid", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Returns false when offline, or when a valid cached failure holds exactly lic. For
        /// example, cache {IsValid, Success=false, LicenseKey="A"} gives false for lic "A" and true
        /// for lic "B". As a side effect, it creates the source and cache when online.
        /// </summary>
        private static bool IsLicenceKeyValid(string lic, LicenseInfo licSource)
        {
            if (!ExtensionModel.IsInternetAvailable())
            {
                Logger.Log("AddLicenseKey failed: No Internet Connection", ConsoleColor.DarkYellow);
                return false;
            }
            if (_licenseSource == null)
            {
                _licenseSource = LicenseSource.CopyFrom(lic, licSource);
            }
            if (_licenseCache == null)
            {
                var key = licSource.LicenseKey;
                // A null key becomes empty before the cached entry is created.
                if (key == null)
                {
                    key = "";
                }
                _licenseCache = LicenseCache.Create(key, _licenseSource);
            }
            // If Create returned null, the gate falls through to true.
            if (_licenseCache != null)
            {
                if (_licenseCache.IsValid)
                {
                    if (!_licenseCache.Success)
                    {
                        return _licenseCache.LicenseKey != lic;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns (false, support message) only for a success status with a body that is neither
        /// empty nor the text "null". Every other status, an empty body or an exception gives
        /// (true, null).
        /// </summary>
        private static async Task<(bool valid, string message)> CheckLicenseStatus()
        {
            try
            {
                Logger.Log("Checking license status", ConsoleColor.DarkYellow);
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = LicenseTimeout;
                    // An environment value, when present, replaces the default endpoint for this
                    // request only.
                    string url = Environment.GetEnvironmentVariable(apiEnvKey);
                    if (url == null)
                    {
                        url = prodEndPoint;
                    }
                    var endPoint = url;
                    // Each parameter is URL-escaped and is sent empty when the source or field is
                    // null.
                    var query = string.Concat(new string[]
                    {
                        StringHelper.BuildPath(endPoint),
                        "?hash=",
                        Uri.EscapeDataString(_licenseSource?.LicenseKeyHash ?? ""),
                        "&product=",
                        Uri.EscapeDataString(_licenseSource?.ProductName ?? ""),
                        "&version=",
                        Uri.EscapeDataString(_licenseSource?.ProductVersion ?? "")
                    });
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(endPoint + query)
                    };
                    var responce = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                    Logger.Log("Status response " + $"(StatusCode:{responce.StatusCode})", ConsoleColor.DarkYellow);
                    if (!responce.IsSuccessStatusCode)
                    {
                        Logger.Log("Unsuccessful status response", ConsoleColor.DarkYellow);
                        return (true, null);
                    }
                    var response = await responce.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    // The literal "null" is JSON null, so it counts as no response.
                    if (!string.IsNullOrEmpty(response) && !(response == "null"))
                    {
                        Logger.Log("Deserialize status response", ConsoleColor.DarkYellow);
                        var lR = JsonConvert.DeserializeObject<LicenseResponse>(response);
                        // The message stays null when the body deserializes to null.
                        var supportMsg = lR != null ? lR.SupportMessage : null;
                        if (supportMsg == null)
                        {
                            supportMsg = null;
                        }
                        return (false, supportMsg);
                    }
                    Logger.Log("No valid status response", ConsoleColor.DarkYellow);
                    return (true, null);
                }
            }
            catch (Exception ex)
            {
                // Strips the default endpoint text out of the exception message before logging it.
                var errorMsg = StringHelper.Escape(ex.Message, new Dictionary<string, string> { { prodEndPoint, string.Empty } });
                Logger.Log("An Error has occurred during license status check:\n " + errorMsg + "\n Proceeding with license verification", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        /// <summary>
        /// Any success status counts as valid, whatever the body holds, unless reading or parsing
        /// throws. A non-success status or an exception gives (false, null).
        /// </summary>
        private static async Task<(bool valid, string message)> IsValidLicense(string lic, LicenseInfo licSource)
        {
            if (_licenseSource == null)
            {
                _licenseSource = LicenseSource.CopyFrom(lic, licSource);
            }
            try
            {
                Logger.Log("Verifying license", ConsoleColor.DarkYellow);
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = LicenseTimeout;
                    // The body is the source serialized by ReturnCopyWithoutComments(false), sent
                    // as UTF-8 JSON.
                    HttpContent content = new StringContent(_licenseSource.ReturnCopyWithoutComments(false), Encoding.UTF8, "application/json");
                    string url = Environment.GetEnvironmentVariable(apiEnvKey);
                    if (url == null)
                    {
                        url = prodEndPoint;
                    }
                    var endPoint = url;
                    // Posted to the bare endpoint, whereas the status GET appends a query string.
                    var request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(endPoint),
                        Content = content
                    };
                    var responce = await httpClient.SendAsync(request).ConfigureAwait(continueOnCapturedContext: false);
                    Logger.Log("Response " + $"(StatusCode:{responce.StatusCode})", ConsoleColor.DarkYellow);
                    if (!responce.IsSuccessStatusCode)
                    {
                        Logger.Log("IronOCR Unsuccessful Responce", ConsoleColor.DarkYellow);
                        return (false, null);
                    }
                    var response = await responce.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
                    var lR = JsonConvert.DeserializeObject<LicenseResponse>(response);
                    var supportMsg = lR != null ? lR.SupportMessage : null;
                    if (supportMsg == null)
                    {
                        supportMsg = null;
                    }
                    return (true, supportMsg);
                }
            }
            catch (Exception ex)
            {
                // The same scrubbing applies here, and the key is then treated as unlicensed.
                var errorMsg = StringHelper.Escape(ex.Message, new Dictionary<string, string> { { prodEndPoint, string.Empty } });
                Logger.Log($"An Error has occurred during license verification:\n {errorMsg}\n Proceeding as unlicensed", ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
