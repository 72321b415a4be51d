/*
 * Decides whether to report license telemetry, asks a validation endpoint about the machine's
 * license hash, posts a telemetry event when needed, and saves the outcome as a TelemetryState.
 * SendTelemetryAsync drives the flow: ShouldSendTelemetry fills the shared license model and
 * cached state, CheckFreeTrial sends a GET, and PostEventConverter sends a POST, both to the URL
 * from an environment variable or the default. The static obj and options fields persist across
 * calls, so later calls reuse the first license model and the last saved state. Failures inside
 * the HTTP calls are logged and returned as result tuples rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static partial class TelemetryHelper
    {
        /// <summary>
        /// Holds the name of the environment variable that overrides the endpoint URL, not a URL
        /// itself.
        /// </summary>
        private static readonly string VITE_API_URL;
        private static readonly string DefaultApiUrl = "https://api.telemetry.example/license/telemetry/v1/events";
        /// <summary>
        /// License model built on first need and reused by every later call in the process.
        /// </summary>
        private static LicenseViewModel obj = null;
        /// <summary>
        /// Last known state; ShouldSendTelemetry loads it once when null, and SendTelemetryAsync
        /// replaces and saves it after each check.
        /// </summary>
        private static TelemetryState options = null;
        /// <summary>
        /// Each saved state expires this many days after it is written, so a state saved now stops
        /// suppressing sends seven days later.
        /// </summary>
        private static readonly int MaxTrialDays = 7;
        private static readonly HttpClient sharedClient;

        
        static TelemetryHelper()
        {
            VITE_API_URL = "VITE_API_URL";
            // One client serves both requests; its 5-second timeout makes a slow endpoint throw,
            // which the catch blocks turn into a logged failure.
            sharedClient = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(5)
            };
        } 
         /// <summary>
         /// Skips all work when ShouldSendTelemetry says no, otherwise runs the GET check and,
         /// depending on its answer, the POST, then saves a new state either way.
         /// </summary>
         public static async Task SendTelemetryAsync(string cklm, TelemetryOptions optns) 
        {
            if (!ShouldSendTelemetry(cklm, optns))
            {
                return;
            }

            var (hashvalid, hashnotice) = await CheckFreeTrial().ConfigureAwait(false);

            // A false first value means the validation endpoint answered with content; the state
            // is then saved with true and that notice, and no event is posted.
            if (!hashvalid)
            {
                options = new TelemetryState(obj ?? LicenseViewModel.GetLicenseManager(cklm, optns), true, optns.TelemetryUrl, DateTime.UtcNow.AddDays(MaxTrialDays), hashnotice);
                options.Save();
                return;
            }

            // Reached when the endpoint returned an error status, an empty body or could not be
            // reached; the POST result becomes the saved flag.
            var(trialvalid, trialnotice) = await PostEventConverter(cklm, optns).ConfigureAwait(false);

            options = new TelemetryState(obj ?? LicenseViewModel.GetLicenseManager(cklm, optns), trialvalid, optns.TelemetryUrl, DateTime.UtcNow.AddDays(MaxTrialDays), trialnotice);
            options.Save();

            // The state is saved before this log, so a rejected POST still records a failed result
            // that expires in seven days.
            if (!trialvalid)
            {
                 IronSoftware.Logger.Log("[License NOT Found]", ConsoleColor.DarkYellow);
            }
        }

        private static bool ShouldSendTelemetry(string cklm, TelemetryOptions optns)
        {
            if (!IsTelemetryEnabled())
            {
                IronSoftware.Logger.Log("Telemetry disabled (set VITE_TELEMETRY=false to disable)", ConsoleColor.DarkYellow);
                return false;
            }
            // Both caches are filled here, so the later methods can read obj without building it
            // again.
            if (obj == null)
            {
                obj = LicenseViewModel.GetLicenseManager(cklm, optns);
            }
            if (options == null)
            {
                string telUrl = optns.TelemetryUrl;
                if (telUrl == null)
                    telUrl = string.Empty;
                options = TelemetryState.CreateOptionsFromAssembly(telUrl, obj);
            }
            // For example, a valid unexpired state saved for key "A" makes a call with "A" return
            // false, while a call with "B" returns true and sends again.
            if (options != null && options.TrialValid && !options.IsExpired)
            {
                return options.LicenseKey != cklm;
            }
            return true;
        }

        
        private static async Task<(bool, string)> CheckFreeTrial()
        {
            try
            {
                IronSoftware.Logger.Log("Calling the License Validation Endpoint", ConsoleColor.DarkYellow);

                string apiUrl = Environment.GetEnvironmentVariable(VITE_API_URL);
                if (apiUrl == null)
                {
                    apiUrl = DefaultApiUrl;
                }

                // Null model values are sent as empty strings, and each value is escaped so
                // characters such as spaces or ampersands cannot break the query.
                string query = UrlHelper.GetQuerySeparator(apiUrl)
                    + "apistatus=success&computername=" + Uri.EscapeDataString(obj?.MachineName ?? "")
                    + "&username=" + Uri.EscapeDataString(obj?.UserName ?? "")
                    + "&hash=" + Uri.EscapeDataString(obj?.LicenseHash ?? "");

                // Create the request message
                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(apiUrl + query)
                };

                var response = await sharedClient.SendAsync(request).ConfigureAwait(false);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("License Validation Endpoint returned an error status", ConsoleColor.DarkYellow);
                    // An error status counts as no answer; the true result makes the caller go on
                    // to post the event.
                    return (true, null);
                }

                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // A body of the literal text null is treated like an empty one, since it would
                // deserialize to no result.
                if (string.IsNullOrEmpty(responseContent) || responseContent == "null")
                {
                    IronSoftware.Logger.Log("Empty response from License Validation Endpoint", ConsoleColor.DarkYellow);
                    return (true, null);
                }

                IronSoftware.Logger.Log("Response OK from License Validation Endpoint", ConsoleColor.DarkYellow);

                var result = JsonConvert.DeserializeObject<FreeTrialValidationResult>(responseContent);

                var trialnotice = result?.notice ?? null;

                return (false, trialnotice);
            }
            catch (Exception ex)
            {
                // Replaces the default endpoint URL in the exception text with a placeholder
                // before logging.
                string message = UrlHelper.RedactUrls(ex.Message, new Dictionary<string, string> { { DefaultApiUrl, "[endpoint]" } });
                IronSoftware.Logger.Log("Could not reach the License Validation Endpoint - " + message + ".", ConsoleColor.DarkYellow);
                return (true, null);
            }
        }

        private static async Task<(bool, string)> PostEventConverter(string cklm, TelemetryOptions optns)
        {
            if (obj == null)
            {
                obj = LicenseViewModel.GetLicenseManager(cklm, optns);
            }

            try
            {
                IronSoftware.Logger.Log("Sending telemetry event", ConsoleColor.DarkYellow);

                // The body is the license model's JSON, produced by ToJson with false.
                var content = new StringContent(obj.ToJson(false), Encoding.UTF8, "application/json");

                string apiUrl = Environment.GetEnvironmentVariable(VITE_API_URL);
                if (apiUrl == null)
                {
                    apiUrl = DefaultApiUrl;
                }

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(apiUrl),
                    Content = content
                };

                var response = await sharedClient.SendAsync(request).ConfigureAwait(false);

                IronSoftware.Logger.Log("Telemetry endpoint responded - " + string.Format("Status: {0}", response.StatusCode), ConsoleColor.DarkYellow);

                if (!response.IsSuccessStatusCode)
                {
                    IronSoftware.Logger.Log("Telemetry event was not accepted", ConsoleColor.DarkYellow);
                    // A rejected event yields false, which the caller saves and logs as no license
                    // found.
                    return (false, null);
                }

                var responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                var result = JsonConvert.DeserializeObject<FreeTrialValidationResult>(responseContent);

                // A null deserialized result leaves the notice null while the event still counts
                // as accepted.
                var trialnotice = result?.notice ?? null;

                return (true, trialnotice);
            }
            catch (Exception ex)
            {
                string message = UrlHelper.RedactUrls(ex.Message, new Dictionary<string, string> { { DefaultApiUrl, "[endpoint]" } });
                IronSoftware.Logger.Log("Could not send the telemetry event - " + message + ".", ConsoleColor.DarkYellow);
                return (false, null);
            }
        }
    }
}
