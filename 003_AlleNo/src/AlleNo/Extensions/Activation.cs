using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using IronSoftware;
using SDK;
using DeviceId;
// ReSharper disable InconsistentNaming

namespace AlleNo.Extensions
{
    internal static partial class Activation
    {
        private static readonly string _ENDPOINT_VAR;
        private static readonly string _ENDPOINT_DEFAULT;
        private static CacheContent? _CacheContent;
        private static ClientData? _ClientContext;
        private static readonly int _DaysActive;
        private static readonly HttpClient _httpClient;

        static Activation()
        {
            _ENDPOINT_VAR = "LICENSING_MS_ENDPOINT";
            _ENDPOINT_DEFAULT = "https://licensing.vendor.example/v2";
            _DaysActive = 7;
            // One client is shared by every request. A response slower than 5 seconds throws and
            // is handled by the catch blocks as a failed attempt.
            _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        }

        /// <summary>
        /// Activates a product based on its product registry and key
        /// </summary>
        /// <param name="licensingKey">The license key</param>
        /// <returns></returns>
        public static async Task ActivateAsync(string licensingKey, LicensingConfig config)
        {
            //A current activation for this key already exists, so don't run
            if (!RequiresActivation(licensingKey, config))
            {
                return;
            }

            // Failed is true for a non-success status, an empty body, the rejection message, or
            // any exception including the timeout. Each of these falls through to the fallback
            // POST.
            var (failed, id) = await VerifyLicenseAsync().ConfigureAwait(false);

            if (!failed)
            {
                // The expiry is measured in UTC from now. An activation at 12:00 UTC stays current
                // until 12:00 UTC seven days later.
                _CacheContent = new CacheContent(_ClientContext ?? ClientData.GetClientContext(licensingKey, config), true, config.LicensingKey, DateTime.UtcNow.AddDays(_DaysActive), id);

                _CacheContent.AppActivationDataSet();
                return;
            }

            var (succeeded, fallbackId) = await FallbackVerificationAsync(licensingKey, config).ConfigureAwait(false);

            // The result is cached even when the fallback fails, with a false result. The next
            // RequiresActivation call then sees no success and tries again.
            _CacheContent = new CacheContent(_ClientContext ?? ClientData.GetClientContext(licensingKey, config), succeeded, config.LicensingKey, DateTime.UtcNow.AddDays(_DaysActive), fallbackId);

            _CacheContent.AppActivationDataSet();

            if (!succeeded)
            {
                Logger.Log($"[Activate] Unsuccessful activation. Using fallback now", ConsoleColor.DarkCyan);
            }
        }

        /// <summary>
        /// Checks whether the product still has to be activated with the given key
        /// </summary>
        /// <returns></returns>
        private static bool RequiresActivation(string licensingKey, LicensingConfig config)
        {
            // When activation is disabled, the method returns before the client context or the
            // cache is touched, so ActivateAsync changes nothing.
            if (!IsActivationEnabled())
            {
                Logger.Log("[Activate] Activation is disabled", ConsoleColor.DarkCyan);
                return false;
            }

            _ClientContext ??= ClientData.GetClientContext(licensingKey, config);
            // Because of ??=, the stored activation is read at most once per process, and later
            // calls reuse it from memory. A null config key is looked up as an empty string.
            _CacheContent ??= CacheContent.AppActivationDataGet(config.LicensingKey ?? "", _ClientContext);

            //A successful cached activation that is still current only holds for the same key
            if (_CacheContent != null && _CacheContent.ActivationResult && !_CacheContent.NeedsRecheck)
            {
                // A cached success that is still current counts only for the key it was stored
                // under. Any other key returns true and forces a fresh activation.
                return _CacheContent.ActivationKey != licensingKey;
            }

            return true;
        }

        /// <summary>
        /// Verifies the license against the licensing service
        /// </summary>
        /// <returns>Whether the verification failed, and the license id</returns>
        private static async Task<(bool Failed, string Id)> VerifyLicenseAsync()
        {
            Logger.Log($"[VerifyLicense] Verifying license", ConsoleColor.DarkCyan);

            try
            {
                //Retrieve the environment variable or get the default endpoint
                var host = Environment.GetEnvironmentVariable(_ENDPOINT_VAR) ?? _ENDPOINT_DEFAULT;

                // Each value is escaped so that spaces, '&' or '=' in the registry, date or device
                // id cannot split the query. A missing value is sent as an empty parameter.
                string path = string.Concat(new[]
                {
                    ActivationHelper.GetSeparator(host),
                    "/Activate/License?productRegistry=",
                    Uri.EscapeDataString(_ClientContext?.productRegistry ?? ""),
                    "&clientDate=",
                    Uri.EscapeDataString(_ClientContext?.clientDate ?? ""),
                    "&clientGUID=",
                    Uri.EscapeDataString(_ClientContext?.user_device_id ?? ""),
                });

                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(host + path)
                };

                HttpResponseMessage response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                //If the server's response is not a successful status code
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("[VerifyLicense] StatusCode not successful", ConsoleColor.DarkCyan);

                    return (true, null);
                }

                //Read the server's response as a string
                string content = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);

                //If the content is empty, don't run any checks and stop the activation
                if (string.IsNullOrEmpty(content) || content == "You are not permitted to use this Application or you need to Activate with a proper Licensing Product Key.")
                {
                    Logger.Log("[VerifyLicense] Content is empty", ConsoleColor.DarkCyan);

                    return (true, null);
                }

                Logger.Log("[VerifyLicense] Verifying License Key data from server", ConsoleColor.DarkCyan);

                ActivationResult? _result = JsonConvert.DeserializeObject<ActivationResult>(content);

                // A body that deserializes to null still counts as verified, but with a null id.
                return (false, _result?.licenseId);
            }
            catch (Exception e)
            {
                //log error message to our logging service
                string errorMessage = ActivationHelper.LogError(e.Message, new Dictionary<string, string> {
                    { _ENDPOINT_DEFAULT, "Unable to read endpoint from ENV" },
                });

                Logger.Log($"[VerifyLicense]\n{errorMessage}\n\nVerifying Program authentication via the fallback methods now!", ConsoleColor.DarkCyan);

                return (true, null);
            }
        }

        /// <summary>
        /// Fallback method that posts the client data to the licensing endpoint
        /// </summary>
        /// <returns></returns>
        private static async Task<(bool Success, string Id)> FallbackVerificationAsync(string licensingKey, LicensingConfig config)
        {
            // GetClientData below is called on the context, so it must be set before the request
            // is built.
            if (_ClientContext == null)
            {
                _ClientContext = ClientData.GetClientContext(licensingKey, config);
            }

            try
            {
                Logger.Log($"[FallbackVerification] Verifying license", ConsoleColor.DarkCyan);

                var content = new StringContent(
                _ClientContext.GetClientData(verifyHashedLicenseData: false),
                Encoding.UTF8,
                "application/json");

                //Retrieve the environment variable or get the default endpoint
                var host = Environment.GetEnvironmentVariable(_ENDPOINT_VAR) ?? _ENDPOINT_DEFAULT;

                // Unlike the GET check, this posts to the host itself with no path appended.
                HttpRequestMessage request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(host),
                    Content = content
                };

                HttpResponseMessage response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                Logger.Log($"[FallbackVerification] StatusCode: {String.Format("{0:G}", response.StatusCode)}", ConsoleColor.DarkCyan);

                //If the server's response is not a successful status code
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("[FallbackVerification] StatusCode not found", ConsoleColor.DarkCyan);

                    return (false, null);
                }

                //read the server's response as a string
                string content_str = await response.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);

                ActivationResult? result = JsonConvert.DeserializeObject<ActivationResult>(content_str);
                // Any success status counts as activated, whether or not the body carries a
                // licenseId.
                return (true, result?.licenseId);
            }
            catch (Exception e)
            {
                //log error message to our logging service
                string errorMessage = ActivationHelper.LogError(e.Message, new Dictionary<string, string> {
                    { _ENDPOINT_DEFAULT, "Unable to read endpoint from ENV" },
                });

                Logger.Log($"[FallbackVerification]\n{errorMessage}\n\nProgram activation has failed!", ConsoleColor.DarkCyan);

                return (false, null);
            }
        }
    }
}
