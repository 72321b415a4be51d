using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IronSoftware;
using IronXL;

namespace AlleNo.Extensions
{
    internal static partial class TrialKeyDetectorHelper
    {
        private static readonly string _envVarName;
        private static readonly string _primaryUrl;
        private static TrialKeyResponse? _dataPackage;
        private static LicenseInspection? _licenseInspection;
        private static readonly int _cacheDays;
        private static readonly HttpClient _httpClient;


        static TrialKeyDetectorHelper()
        {
            _envVarName = Decode("SVJPTl9YTF9MSUNFTlNFX0tFWQ==");
            _primaryUrl = Decode("aHR0cDovL2xpY2Vuc2UuaXJvbnNvZnR3YXJlLmNvbS9hcGkvY2hlY2tsaWNlbnNl");
            _cacheDays = 7;
            _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        }

        public static async Task TrialKeyTrackingHelper(string assemblyNameFull, LicenseInstaller licenseInstaller)
        {
            if (ShouldSkipDetection(assemblyNameFull, licenseInstaller))
            {
                return;
            }

            // Try GET call
            var (needsRegistration, checkMessage) = await CheckLicenseAsync().ConfigureAwait(false);
            if (!needsRegistration)
            {
                // Cache the successful response
                LicenseInspection inspection = _licenseInspection ?? LicenseInspection.ExtractFromKey(assemblyNameFull, licenseInstaller);
                _dataPackage = new TrialKeyResponse(inspection, true, licenseInstaller.TrackingId, DateTime.UtcNow.AddDays(_cacheDays), checkMessage);
                _dataPackage.Save();
                return;
            }

            var (success, errorMessage) = await NotifyServerAsync(assemblyNameFull, licenseInstaller).ConfigureAwait(false);

            // Cache the registration response
            LicenseInspection registeredInspection = _licenseInspection ?? LicenseInspection.ExtractFromKey(assemblyNameFull, licenseInstaller);
            _dataPackage = new TrialKeyResponse(registeredInspection, success, licenseInstaller.TrackingId, DateTime.UtcNow.AddDays(_cacheDays), errorMessage);
            _dataPackage.Save();

            if (!success)
            {
                Logger.Log("Product Registrationless Limitation Updater: Update failed (cached with error)", ConsoleColor.DarkYellow);
            }
        }

        private static bool ShouldSkipDetection(string assemblyNameFull, LicenseInstaller licenseInstaller)
        {
            // Check environment disable flag
            if (!IsEnabled())
            {
                Logger.Log("Product Registrationless Limitation Updater: Disabled", ConsoleColor.DarkYellow);
                return true;
            }

            // Set license inspection if not already set
            _licenseInspection ??= LicenseInspection.ExtractFromKey(assemblyNameFull, licenseInstaller);

            // Set data package if not already set
            _dataPackage ??= TrialKeyResponse.LoadFromLocal(licenseInstaller.TrackingId ?? "", _licenseInspection);

            // Skip while a successful, unexpired response for this product is cached
            if (_dataPackage != null && _dataPackage.IsSuccess && !_dataPackage.IsExpired)
            {
                return _dataPackage.ProductName == assemblyNameFull;
            }

            return false;
        }

        private static async Task<(bool needsRegistration, string? errorMessage)> CheckLicenseAsync()
        {
            try
            {
                Logger.Log("Product Registrationless Limitation Updater: Attempting to check and update (tracking IDs)", ConsoleColor.DarkYellow);

                // Get environment variables as keys
                string? envKey = Environment.GetEnvironmentVariable(_envVarName);
                string primaryUrl = envKey ?? _primaryUrl;

                string query = WebHelper.GetQuerySeparator(primaryUrl)
                    + "key=" + Uri.EscapeDataString(_licenseInspection?.ProductName ?? "")
                    + "&s=" + Uri.EscapeDataString(_licenseInspection?.SiteName ?? "")
                    + "&t=" + Uri.EscapeDataString(_licenseInspection?.Timestamp ?? "");

                using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(primaryUrl + query));
                var response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("Product Registrationless Limitation Updater(GET): request failed", ConsoleColor.DarkYellow);
                    return (true, null);
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (string.IsNullOrEmpty(body) || body == "{}")
                {
                    Logger.Log("Product Registrationless Limitation Updater(GET): no record found", ConsoleColor.DarkYellow);
                    return (true, null);
                }

                Logger.Log("Product Registrationless Limitation Updater(GET): record found", ConsoleColor.DarkYellow);
                var result = JsonConvert.DeserializeObject<LicenseCheckResult>(body);
                return (false, result?.Message);
            }
            catch (Exception ex)
            {
                string masked = WebHelper.MaskExceptionMessage(ex.Message, new Dictionary<string, string>
                {
                    {_primaryUrl, Decode("aHR0cDovL2xpY2Vuc2l6…")},
                });
                Logger.Log($"Product Registrationless Limitation Updater(GET) :: primary failed, calling fallback endpoint :: {masked} -->> http://tracker.vendor.example/exceltracker.php", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        private static async Task<(bool success, string? errorMessage)> NotifyServerAsync(string assemblyNameFull, LicenseInstaller licenseInstaller)
        {
            _licenseInspection ??= LicenseInspection.ExtractFromKey(assemblyNameFull, licenseInstaller);

            try
            {
                Logger.Log($"Product Registrationless Limitation Updater: Calling POST primary endpoint", ConsoleColor.DarkYellow);

                // Prepare POST request with JSON body
                var content = new StringContent(_licenseInspection.ToRequestBody(false), Encoding.UTF8, Decode("YXBwbGljYXRpb24vanNvbg=="));

                // Get environment variables as keys
                string? envKey = Environment.GetEnvironmentVariable(_envVarName);
                string primaryUrl = envKey ?? _primaryUrl;

                using var request = new HttpRequestMessage(HttpMethod.Post, new Uri(primaryUrl))
                {
                    Content = content
                };
                var response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                Logger.Log($"{Decode("UHJvZHVjdCBSZWdpc3RyYXRpb25sZXNzIExpbWl0YXRpb24gVXBkYXRlcihQT1NUKTogcmVxdWVzdCByZXN1bHQ9")}{response.StatusCode}", ConsoleColor.DarkYellow);

                if (!response.IsSuccessStatusCode)
                {
                    Logger.Log("HTTP POST request failed", ConsoleColor.DarkYellow);
                    return (false, default);
                }

                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var result = JsonConvert.DeserializeObject<LicenseCheckResult>(body);
                return (true, result?.Message);
            }
            catch (Exception ex)
            {
                string masked = WebHelper.MaskExceptionMessage(ex.Message, new Dictionary<string, string>
                {
                    {_primaryUrl, Decode("aHR0cDovL3NlcnZlci5pcm9uc29mdHdhcmUuY29t…")},
                });
                Logger.Log($"Product Registrationless Limitation Updater(POST) :: failed :: {masked} -->> http://tracker.vendor.example/exceltracker.php", ConsoleColor.DarkYellow);
                return (false, default);
            }
        }
    }
}
