using IronSoftware.Exceptions;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Handles remote license validation with caching.
    /// </summary>
    internal static class LicenseCache
    {
        private static readonly string ENV_AUTH_URI = "AUTH_URI";
        private static readonly string PROD_AUTH_URI = "https://auth.ironsoftware.com/api/";

        private static readonly string DefaultEditionName = "unl";

        private static ValidationCache? cachedValidation;

        private static bool isLiteEdition = false;

        /// <summary>
        /// Validates a license key, using the cached result while it still matches.
        /// </summary>
        /// <param name="licenseKey">Current license key</param>
        /// <param name="config">License type configuration</param>
        /// <exception cref="LicensingException">Thrown if license validation fails</exception>
        internal static bool ValidateLicense(string licenseKey, LicenseTypeConfig config)
        {
            if (LicenseValidator.IsTrialKey(licenseKey))
            {
                return true;
            }

            isLiteEdition = LicenseValidator.TryValidateLicense(licenseKey);

            if (!ReflectionGuards.IsServiceValidationEnabled() && !isLiteEdition)
            {
                return true;
            }

            // Initialize cache if not already done
            if (cachedValidation == null)
            {
                cachedValidation = JsonCache<ValidationCache>.Read(config.ProductName, "");
            }

            LicenseRequest request = LicenseRequest.Create<ValidationCache>(licenseKey);

            if (IsCacheValidForLicense(request, config))
            {
                return true;
            }

            IronSoftware.Logger.Log($"Updating {config.ProductName} license cache", ConsoleColor.DarkYellow);
            LicenseValidationResponse? response = validateWithServiceAsync(request).Result;
            if (response == null)
            {
                if (isLiteEdition)
                {
                    throw new LicensingException(
                        FormatValidationError(config));
                }

                // Service unavailable - cache the key as not validated
                UpdateCache(licenseKey, config, request, false);
                return true;
            }

            if (response.IsActive.HasValue && !response.IsActive.Value)
            {
                string message =
                        response.ValidationMessage ?? "License is an evaluation license.";
                throw new LicensingException(message);
            }

            if (isLiteEdition)
            {
                if (!response.IsEditionValid.HasValue || !response.IsEditionValid.Value)
                {
                    string message =
                        response.ValidationMessage ?? "License has expired or is invalid.";
                    throw new LicensingException(message);
                }
            }

            if (response.IsInvalid)
            {
                string message = response.ValidationMessage ?? "License is invalid.";
                throw new LicensingException(message);
            }

            UpdateCache(licenseKey, config, request, true);

            return true;
        }

        private static string FormatValidationError(LicenseTypeConfig config)
        {
            var parts = new[]
            {
                "**^^**",
                (isLiteEdition ? "Lite" : "Iron"),
                "License Key for",
                config.ProductName,
                "is not valid**^^**Please visit the IronPDF website at ",
                config.EditionName ?? DefaultEditionName,
                " for pricing, or send an email to info@ironsoftware.com for guidance."
            };

            return string.Concat(parts);
        }

        /// <summary>
        /// Calls the auth service to validate the license.
        /// </summary>
        internal static async Task<LicenseValidationResponse?> validateWithServiceAsync(LicenseRequest licenseRequest)
        {
            try
            {
                using var httpClient = new HttpClient();
                httpClient.Timeout = TimeSpan.FromSeconds(30);

                // Use environment-based URI selection
                // Priority: ENV_AUTH_URI (env var) -> Production
                string baseUri = Environment.GetEnvironmentVariable(ENV_AUTH_URI) ?? PROD_AUTH_URI;

                string authPath = ReflectionGuards.GetAuthPath(baseUri) + licenseRequest.ToQueryString();

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(
                        $"{baseUri}{authPath}")
                };

                var response = await httpClient.SendAsync(request).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log($"AuthService returned status: {response.StatusCode}", ConsoleColor.DarkYellow);
                    return null;
                }

                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                string payload = ReflectionGuards.Unwrap(content);

                IronSoftware.Logger.Log($"AuthService response: {payload}", ConsoleColor.DarkYellow);

                var result = LicenseValidationResponse.Deserialize(payload);
                if (result == null)
                {
                    IronSoftware.Logger.Log("AuthService returned invalid JSON", ConsoleColor.DarkYellow);
                }
                return result;
            }
            catch (Exception ex)
            {
                string sanitisedMessage = ReflectionGuards.Sanitise(ex.Message, new Dictionary<string, string>
                {
                    [PROD_AUTH_URI] = "http://localhost:61470/api/"
                });
                IronSoftware.Logger.Log($"AuthService error: {sanitisedMessage}", ConsoleColor.DarkYellow);
                return null;
            }
        }

        /// <summary>
        /// Checks if the cache is valid for the given license request.
        /// </summary>
        private static bool IsCacheValidForLicense(LicenseRequest request, LicenseTypeConfig config)
        {
            if (cachedValidation == null)
            {
                return false;
            }

            if (!cachedValidation.IsValidated)
            {
                IronSoftware.Logger.Log("Cached license was not validated", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.ProductName != config.ProductName)
            {
                IronSoftware.Logger.Log("Cached license is for another product", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.LicenseKey != request.LicenseKey)
            {
                IronSoftware.Logger.Log("Cached license key does not match", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.MachineId != request.MachineId)
            {
                IronSoftware.Logger.Log("Cached license was issued for another machine", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.HardwareId != request.HardwareId)
            {
                IronSoftware.Logger.Log("Cached license was issued for other hardware", ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.IsLicenseExpired)
            {
                IronSoftware.Logger.Log(string.Concat("Cached license has expired", string.Format(" (license expiry: {0})", (object)cachedValidation.LicenseExpiresAt)), ConsoleColor.DarkYellow);
                return false;
            }

            if (cachedValidation.IsCacheExpired)
            {
                IronSoftware.Logger.Log(string.Concat("License cache has expired", string.Format(" (cache expiry: {0})", (object)cachedValidation.CacheExpiresAt)), ConsoleColor.DarkYellow);
                return false;
            }

            IronSoftware.Logger.Log(string.Concat("Using cached license validation", string.Format(" (cache expiry: {0})", (object)cachedValidation.CacheExpiresAt)), ConsoleColor.DarkYellow);
            return true;
        }

        /// <summary>
        /// Replaces the cache with a new entry for the given license key.
        /// </summary>
        private static void UpdateCache(string licenseKey, LicenseTypeConfig config, LicenseRequest request, bool validated)
        {
            IronSoftware.Logger.Log(string.Concat(
                "Saving ",
                validated ? "validated" : "unvalidated",
                " license cache (",
                validated ? "online" : "offline",
                ") for ",
                config.ProductName,
                "."), ConsoleColor.DarkYellow);

            int term = LicenseValidator.TryValidateLicense(licenseKey) ? LicenseValidator.GetCacheTerm(licenseKey) : 1;
            DateTime now = DateTime.UtcNow;
            DateTime expiresAt = now.AddDays(term * 30);

            cachedValidation = new ValidationCache(licenseKey, validated, config.ProductName, expiresAt)
            {
                MachineId = request.MachineId,
                HardwareId = request.HardwareId
            };
            cachedValidation.Save();
        }
    }
}
