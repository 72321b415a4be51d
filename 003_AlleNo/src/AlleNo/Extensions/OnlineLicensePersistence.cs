using System;
using System.Diagnostics;
using System.Threading.Tasks;
using IronSoftware;
using IronXL.Options;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Handles persistence of online license status and validation.
    /// </summary>
    internal static class OnlineLicensePersistence
    {
        private const string RevalidateResponse = "REVALIDATE_RESPONSE";
        private static readonly string ValidationEndpoint;
        private static TimeSpan ValidationTimeout;
        private static AppCacheItem _Cache;
        private static AppCache _MemoryCache;
        private static readonly int ValidationThreshold;

        static OnlineLicensePersistence() {
            ValidationEndpoint = "https://licensing.example/api/license/validate?";
            ValidationTimeout = TimeSpan.FromSeconds(1);
            ValidationThreshold = 30;
        }

        /// <summary>
        /// Gets or sets the timeout for online license validation requests.
        /// </summary>
        public static TimeSpan ValidationTimeoutDuration {
            get
            {
                return ValidationTimeout;
            }
            set
            {
                Logger.Log($"Validation Timeout set to {value.Seconds} seconds", ConsoleColor.Red);
                ValidationTimeout = value;
            }
        }

        /// <summary>
        /// Checks the local record of the online license validation and refreshes it
        /// from the license server when required.
        /// </summary>
        public static async Task EnsureLicenseAsync(string licenseKey, LicenseScope scope)
        {
            if (!ShouldValidateOnline(licenseKey, scope))
            {
                return;
            }

            bool requiresValidation = await CheckServerLicenseAsync();
            if (!requiresValidation)
            {
                var cache = _MemoryCache ?? AppCache.Get(licenseKey, scope);
                _Cache = new AppCacheItem(cache, true, scope.RawData, DateTime.UtcNow.AddDays(ValidationThreshold));
                _Cache.Save();
                return;
            }

            bool result = await DoPingOfflineDLL(licenseKey, scope);
            var memoryCache = _MemoryCache ?? AppCache.Get(licenseKey, scope);
            _Cache = new AppCacheItem(memoryCache, result, scope.RawData, DateTime.UtcNow.AddDays(ValidationThreshold));
            _Cache.Save();
            if (!result)
            {
                Logger.Log("License could not be validated online", ConsoleColor.Red);
            }
        }

        private static bool ShouldValidateOnline(string licenseKey, LicenseScope scope)
        {
            // Check for valid local record of online license verification
            if (!Debugger.IsAttached)
            {
                Logger.Log("No debugger attached", ConsoleColor.Red);
                return false;
            }

            if (_MemoryCache == null)
            {
                _MemoryCache = AppCache.Get(licenseKey, scope);
            }

            if (_Cache == null)
            {
                var hash = scope.RawData ?? "";
                _Cache = AppCacheItem.Create(hash, _MemoryCache);
            }

            // Only check local cache, but defer to server if expired
            if (_Cache != null && _Cache.IsPersisted && !_Cache.IsExpired)
            {
                return _Cache.Hash != licenseKey;
            }

            return true;
        }

        private static async Task<bool> CheckServerLicenseAsync()
        {
            try
            {
                Logger.Log("Fetching license data...", ConsoleColor.Red);

                using var client = new System.Net.Http.HttpClient();
                client.Timeout = OnlineLicensePersistence.ValidationTimeoutDuration;

                // Construct the URL with scoped license data in GET request
                var scopedData = $"&scope={Uri.EscapeDataString(_MemoryCache?.Scope ?? "")}" +
                                $"&license_name={Uri.EscapeDataString(_MemoryCache?.Licensee ?? "")}";
                var requestUri = new Uri(ValidationEndpoint + scopedData);

                var request = new System.Net.Http.HttpRequestMessage {
                    Method = System.Net.Http.HttpMethod.Get,
                    RequestUri = requestUri
                };

                var response = await client.SendAsync(request);
                Logger.Log($"License data request returned status code: {response.StatusCode}", ConsoleColor.Red);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Fetching license data failed", ConsoleColor.Red);
                    return true;
                }

                var licenseData = await response.Content.ReadAsStringAsync();
                Logger.Log($"Fetched license data: {licenseData}", ConsoleColor.Red);

                if (string.IsNullOrEmpty(licenseData) || licenseData == RevalidateResponse)
                {
                    Logger.Log("License requires online validation", ConsoleColor.Red);
                    return true;
                }

                Logger.Log("License data is current", ConsoleColor.Red);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Log($"Error while fetching license data: {ex.Message}", ConsoleColor.Red);
                return true;
            }
        }

        /// <summary>
        /// Validates a license key online using REST API call.
        /// </summary>
        /// <param name="apiKey">The API key to validate against the server</param>
        /// <param name="scope">Optional license scope information for validation</param>
        /// <returns>True if the license is valid and active, false otherwise</returns>
        /// <remarks>
        /// This method performs an HTTP POST request to the licensing server with the serialized
        /// license information. It handles network timeouts and connection failures gracefully.
        /// </remarks>
        private static async System.Threading.Tasks.Task<bool> DoPingOfflineDLL(string apiKey, LicenseScope scope)
        {
            if (_MemoryCache == null)
            {
                _MemoryCache = AppCache.Get(apiKey, scope);
            }

            try
            {
                Logger.Log("Validating license online...", ConsoleColor.Red);
                using var client = new System.Net.Http.HttpClient();
                // Set a reasonable timeout to avoid hanging indefinitely
                client.Timeout = OnlineLicensePersistence.ValidationTimeoutDuration;
                var content = new System.Net.Http.StringContent(_MemoryCache.Serialize(false), System.Text.Encoding.UTF8, "application/json");

                var request = new System.Net.Http.HttpRequestMessage
                {
                    Method = System.Net.Http.HttpMethod.Post,
                    RequestUri = new Uri(ValidationEndpoint),
                    Content = content
                };

                var response = await client.SendAsync(request);
                Logger.Log($"Online license validation returned status code: {response.StatusCode}",
                         ConsoleColor.Red);
                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Online license validation failed", ConsoleColor.Red);
                    return false; // Server returned error status code
                }

                return true;
            }
            catch (Exception ex)
            {
               Logger.Log($"Error during online license validation: {ex.Message}", ConsoleColor.Red);
               return false; // Failed to make network request or other exception occurred
            }
        }
    }
}
