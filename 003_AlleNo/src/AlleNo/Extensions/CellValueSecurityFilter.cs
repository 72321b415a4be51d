/*
 * Decides whether a value needs online checking, and if so checks it against a remote validation
 * endpoint and stores the outcome for seven days. ValidateValueSecurityAsync first asks
 * ShouldValidateOnline, which builds the fingerprint once into a shared static field and loads any
 * stored result. It then tries a GET with the fingerprint in the query string and falls back to a
 * POST of the fingerprint as JSON. Both fields are process-wide statics, so every call shares the
 * cached fingerprint and the latest result.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     Validates the fingerprint online and remembers the validation result with its expiry date.
    /// </summary>
    internal static partial class CellValueSecurityFilter
    {
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces the fallback host for
        /// both the GET and the POST.
        /// </summary>
        private static readonly string _ironxlApiEnvVariable = qmdzjw.akundb(11182);

        /// <summary>
        /// Host used when that environment variable is unset; it is also the text masked out of
        /// logged exception messages.
        /// </summary>
        private static readonly string _licenseServerFallback = qmdzjw.akundb(11148);

        /// <summary>
        /// Latest stored result, shared by all callers; ShouldValidateOnline reads it to skip
        /// network calls.
        /// </summary>
        private static ValidationDetails? _CurrentValidationDetails;

        /// <summary>
        /// Fingerprint built once per process with the first value and details seen, then reused by
        /// later calls.
        /// </summary>
        private static FingerprintAndMidnight? _prequalifierDetails;

        /// <summary>
        /// Validity window in days; a result stored at time T expires at T plus 7 days (UTC).
        /// </summary>
        private static readonly int _daysFrequencyCheck = 7;

        /// <summary>
        ///     Timeout of the HTTP requests that are sent for the validation.
        /// </summary>
        public static TimeSpan ValidationRequestTimeout { get; set; } = TimeSpan.FromSeconds(qmdzjx.akundh(4));

        /// <summary>
        ///     Validates online unless a valid, unexpired result for the value is remembered.
        ///     A GET request is tried first; if it fails, the fingerprint is sent by POST.
        ///     The result and its expiry date are then stored.
        /// </summary>
        public static async Task ValidateValueSecurityAsync(string value, FilePathDetails details)
        {
            // Returns early when a valid, unexpired stored result already holds this value, or
            // when the offline check reports no need.
            if (!ShouldValidateOnline(value, details))
                return;

            // The first flag here means failure, the reverse of the POST's flag, so a false value
            // is the success path.
            var (failed, content) = await CallUriForValidation().ConfigureAwait(false);
            if (!failed)
            {
                var fingerprint = _prequalifierDetails ?? FingerprintAndMidnight.Create(value, details);
                // A successful GET is always stored as valid, with an expiry seven days from now,
                // and is persisted through Write.
                _CurrentValidationDetails = new ValidationDetails(fingerprint, true, details.Filename, DateTime.UtcNow.AddDays(_daysFrequencyCheck), content);
                _CurrentValidationDetails.Write();
                return;
            }

            // Reached only when the GET failed, threw or returned an empty body.
            var (success, jsonContent) = await PostForValidation(value, details).ConfigureAwait(false);
            var prequalifier = _prequalifierDetails ?? FingerprintAndMidnight.Create(value, details);

            // The outcome is stored even when the POST fails; IsValid is then false, so the next
            // call validates online again.
            _CurrentValidationDetails = new ValidationDetails(prequalifier, success, details.Filename, DateTime.UtcNow.AddDays(_daysFrequencyCheck), jsonContent);
            _CurrentValidationDetails.Write();
            
            if (!success)
                IronSoftware.Logger.Log($"VALIDATION: OnlinePrequalifier failed.", ConsoleColor.DarkYellow);
        }

        private static bool ShouldValidateOnline(string value, FilePathDetails details)
        {
            // When Offline() is false, no online check is made at all and the method returns false
            // after logging.
            if (!Offline())
            {
                IronSoftware.Logger.Log(
                    "OFFLINE: No need to validate OnlinePrequalificationFingerprint, as the call will be handled by the IronXL API. " + Environment.NewLine +
                    "TIP: This message indicates that AlleNo.License.LicenseKey is valid. " + Environment.NewLine +
                    "TIP: If you are not using `Excel.Saas.dll` there is no need for this check and this message can be disregarded."
                    , ConsoleColor.DarkYellow);
                return false;
            }
            // ??= keeps the first fingerprint; later calls with a different value or file reuse it
            // unchanged.
            _prequalifierDetails ??= FingerprintAndMidnight.Create(value, details);
            if (_CurrentValidationDetails is null)
            {
                // A null file name becomes an empty string before the stored result is loaded.
                var device = details.Filename;
                if (device is null)
                    device = "";
                _CurrentValidationDetails = ValidationDetails.Create(device, _prequalifierDetails);
            }
            if(_CurrentValidationDetails is not null)
            {
                // Example: the result is valid, unexpired and its Content equals value, so this
                // returns false and no request is sent. Any mismatch, expiry or invalid result
                // falls through to true.
                if (_CurrentValidationDetails.IsValid is true &&
                    _CurrentValidationDetails.IsExpired is false)
                    return _CurrentValidationDetails.Content != value;
            }

            return true;
        }

        /// <summary>
        ///     Sends the fingerprint to the validation endpoint as an HTTP GET request.
        /// </summary>
        /// <returns>Whether the request failed, and the content of the response</returns>
        private static async Task<(bool, string?)> CallUriForValidation()
        {
            try
            {
                IronSoftware.Logger.Log("GET: Sending 'IronXL' Validation Request", ConsoleColor.DarkYellow);
                // A new client is created for each request and disposed when the method returns.
                using var _httpClient = new HttpClient();
                _httpClient.Timeout = ValidationRequestTimeout;

                // The environment variable is read on every call, so changing it takes effect
                // without a restart.
                string? host = Environment.GetEnvironmentVariable(_ironxlApiEnvVariable);
                if (host is null)
                    host = _licenseServerFallback;

                // Each query part is escaped with Uri.EscapeDataString, and missing fingerprint
                // fields are sent as empty strings.
                var path =
                    host.ToValidationPath() +
                    $"?licenseKey={Uri.EscapeDataString(_prequalifierDetails?.LicenseKey ?? "")}" +
                    $"&fingerprint={Uri.EscapeDataString(_prequalifierDetails?.Fingerprint ?? "")}" +
                    $"&midnight={Uri.EscapeDataString(_prequalifierDetails?.Midnight ?? "")}";

                var uri = new Uri(host + path);
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = uri
                };
                var response = await _httpClient.SendAsync(request).ConfigureAwait(false);

                // A non-success status counts as failure and returns no content, which sends the
                // caller on to the POST.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log($"VALIDATION: OnlinePrequalifier failed. No Content.", ConsoleColor.DarkYellow);
                    return (true, null);
                }

                // Parse the response
                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // An empty body, or a body that is the literal text null, also counts as failure.
                if(string.IsNullOrEmpty(responseBody) || responseBody == "null")
                {
                    IronSoftware.Logger.Log($"VALIDATION: OnlinePrequalifier failed. No Content.", ConsoleColor.DarkYellow);
                    return (true, null);
                }
                IronSoftware.Logger.Log($"VALIDATION: OnlinePrequalifier success. Parsing response.", ConsoleColor.DarkYellow);
                // The body may deserialize to null, in which case success is still reported but
                // the content is null.
                var jsonResponse = JsonConvert.DeserializeObject<ValidationResponse>(responseBody);

                return (false, jsonResponse?.Content);
            }
            catch (Exception ex)
            {
                // The dictionary maps the fallback host to a placeholder token, so the host text
                // is replaced before the message reaches the log.
                var urlEncoded = ex.Message.UrlEncodeAlleNo(new Dictionary<string, string>() { { _licenseServerFallback, "IRONXLSERVERENDPOINTSLOGO" } }); // hide the endpoint
                IronSoftware.Logger.Log($"VALIDATION: OnlinePrequalifier failed. {urlEncoded}", ConsoleColor.DarkYellow);
                // Any exception, including a timeout, is reported as failure instead of being
                // thrown.
                return (true, null);
            }
        }

        /// <summary>
        ///     Posts the fingerprint json to the validation endpoint.
        /// </summary>
        /// <returns>Success bool, and the content of the response</returns>
        private static async Task<(bool, string?)> PostForValidation(string value, FilePathDetails details)
        {
            // ??= makes the fingerprint available even if this method runs before
            // ShouldValidateOnline has set it.
            _prequalifierDetails ??= FingerprintAndMidnight.Create(value, details);

            try
            {
                IronSoftware.Logger.Log(qmdzjw.akundb(13437), ConsoleColor.DarkYellow);
                using var httpClient = new HttpClient();
                httpClient.Timeout = ValidationRequestTimeout;

                // The JSON body is sent UTF-8 encoded.
                var json = new StringContent(_prequalifierDetails.CreateIronXLPostJson(false), Encoding.UTF8, qmdzjw.akundb(13402));
                string? host = Environment.GetEnvironmentVariable(_ironxlApiEnvVariable);
                if (host is null)
                    host = _licenseServerFallback;

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(host),
                    Content = json
                };
                var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                IronSoftware.Logger.Log(qmdzjw.akundb(13749) + string.Format(qmdzjw.akundb(13797), response.StatusCode), ConsoleColor.DarkYellow);

                // A non-success status returns false, which the caller stores as an invalid
                // result.
                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log(qmdzjw.akundb(13811), ConsoleColor.DarkYellow);
                    return (false, null);
                }

                string responseBody = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var jsonResponse = JsonConvert.DeserializeObject<ValidationResponse>(responseBody);

                // Any success status counts as success here, even when the body is empty or fails
                // to give a Content value.
                return (true, jsonResponse?.Content);
            }
            catch (Exception ex)
            {
                var urlEncoded = ex.Message.UrlEncodeAlleNo(new Dictionary<string, string>() { { _licenseServerFallback, qmdzjw.akundb(13626) } }); // hide the endpoint
                IronSoftware.Logger.Log(qmdzjw.akundb(13585) + urlEncoded + qmdzjw.akundb(13660), ConsoleColor.DarkYellow);
                // Exceptions are swallowed and reported as failure, so the caller always gets a
                // result to store.
                return (false, null);
            }
        }
    }
}
