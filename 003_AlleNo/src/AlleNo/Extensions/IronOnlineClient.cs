/*
 * Decides whether a license needs confirming against a remote credentials service, runs that check
 * over HTTP, and stores the outcome in a cache entry saved with EncryptAndDump. checkCredentials
 * first asks needsOnlineCheck, which fills the shared static credentials and cache fields. If a
 * check is due, it tries a GET. Only when the GET gives no positive answer does it fall back to a
 * POST. Either outcome becomes a new cache entry that expires a fixed number of days later. The
 * static fields are shared by every caller, so state built on the first call is reused by later
 * calls.
 */
using IronSoftware;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class IronOnlineClient
    {
        /// <summary>
        /// Name of the environment variable that overrides the service address; when it is unset,
        /// the default value below is used.
        /// </summary>
        private static readonly string tracerEnvironmentVariableName;
        private static readonly string tracerEnvironmentVariableDefaultValue;
        /// <summary>
        /// Backing field for the timeout, applied to every HttpClient created for the GET and the
        /// POST.
        /// </summary>
        private static TimeSpan _CheckCredentialsClientTimeout;
        /// <summary>
        /// Result of the last check; loaded lazily in needsOnlineCheck and replaced after each
        /// online check.
        /// </summary>
        private static TortaNorCache licenseCache;
        /// <summary>
        /// Built once from the first tracer name and details seen; later calls reuse it even if
        /// they pass different details.
        /// </summary>
        private static IronCredentials ironCredentials;
        /// <summary>
        /// Lifetime of each new cache entry, added to the current UTC time when the entry is
        /// created.
        /// </summary>
        private static readonly int cacheDurationInDays;

        /// <summary>
        /// Sets a time span cut off of when to stop checking credentials if the server doesn't respond.
        /// </summary>
        public static TimeSpan CheckCredentialsClientTimeout
        {
            get
            {
                return _CheckCredentialsClientTimeout;
            }
            set
            {
                IronSoftware.Logger.Log("Setting check credentials time out in seconds: " + value.Seconds.ToString(), ConsoleColor.DarkYellow);
                _CheckCredentialsClientTimeout = value;
            }
        }

        /// <summary>
        /// Runs before any member is used, so the endpoint defaults, the four-second timeout and
        /// the seven-day cache lifetime are always in place.
        /// </summary>
        static IronOnlineClient()
        {
            tracerEnvironmentVariableName = "IRONCHECKCREDENTIALSTRACING";
            tracerEnvironmentVariableDefaultValue = "https://credentials.example";
            ///10 seconds or less is preferrable, 
            _CheckCredentialsClientTimeout = TimeSpan.FromSeconds(4);
            ///number of days new entries are kept before another call is made to the online server for a credential check
            cacheDurationInDays = 7;
        }




        /// <summary>
        /// Worker async method 
        /// </summary>
        public static async Task checkCredentials(string tracerName, LicenseDetails credentials)
        {
            // Returns without any network traffic when the cache already covers this tracer.
            if (!needsOnlineCheck(tracerName, credentials))
            {
                return;
            }
            ///no cache information available. make an API call
            bool tryPostNext = await checkCredentialsOnline().ConfigureAwait(false);
            // The GET result is inverted: false means the server answered "1", so a positive entry
            // is cached and the POST is skipped.
            if (tryPostNext == false)
            {
                licenseCache = new TortaNorCache(ironCredentials ?? IronCredentials.Create(tracerName, credentials), true, credentials.licenceSafety, DateTime.UtcNow.AddDays(cacheDurationInDays));
                licenseCache.EncryptAndDump();
                return;
            }
            // The POST outcome is cached even when negative; a negative entry makes
            // needsOnlineCheck return true next time, so every later call checks again.
            bool checkIsOK = await checkCredentialsOnline(tracerName, credentials).ConfigureAwait(false);
            licenseCache = new TortaNorCache(ironCredentials ?? IronCredentials.Create(tracerName, credentials), checkIsOK, credentials.licenceSafety, DateTime.UtcNow.AddDays(cacheDurationInDays));
            licenseCache.EncryptAndDump();
            // A failed check is only logged; nothing is thrown and the caller carries on.
            if (checkIsOK == false)
            {
                IronSoftware.Logger.Log($"Did not get a positive result cannot continue", ConsoleColor.DarkYellow);
            }
        }


        private static bool needsOnlineCheck(string tracerName, LicenseDetails credentials)
        {
            // Without an attached debugger it returns false before loading credentials or cache,
            // so no online check ever happens in that case.
            if (!Debugger.IsAttached)
            {
                IronSoftware.Logger.Log("NOT behind a debugger. No online lookup", ConsoleColor.DarkYellow);
                return false;
            }
            if (ironCredentials == null)
            {
                ironCredentials = IronCredentials.Create(tracerName, credentials);
            }
            if (licenseCache == null)
            {
                // A null licenceSafety becomes an empty string before the cache is loaded.
                string licenceSafety = credentials.licenceSafety;
                if (licenceSafety == null)
                {
                    licenceSafety = "";
                }
                licenseCache = TortaNorCache.Load(licenceSafety, ironCredentials);
            }
            // Skipping the check needs a cached positive result, no exceeded quota and the same
            // tracer name; for example, a cache written for tracer "A" still forces a check when
            // called with "B".
            if (licenseCache != null && licenseCache.LastCheckResult)
            {
                if (licenseCache.QuotaExceeded == false)
                {
                    return licenseCache.ProductTracerName != tracerName;
                }
            }
            return true;
        }



        /// <summary>
        /// Worker async method 
        /// </summary>
        private static async Task<bool> checkCredentialsOnline()
        {

            try
            {
                IronSoftware.Logger.Log("Creating and awaiting http client", ConsoleColor.DarkYellow);
                using (var client = new System.Net.Http.HttpClient())
                {
                    client.Timeout = CheckCredentialsClientTimeout;
                    string apiUrl = System.Environment.GetEnvironmentVariable(tracerEnvironmentVariableName);
                    if (apiUrl == null)
                    {
                        apiUrl = tracerEnvironmentVariableDefaultValue;
                    }
                    // The query is built from a prefix plus three escaped values; when credentials
                    // are missing, empty strings are sent instead.
                    var uriLookup = Encrypt.GetQueryPrefix(apiUrl)
                        + $"whxffl="+ System.Uri.EscapeDataString(ironCredentials?.LicenseKey ?? string.Empty)
                        + "&tpmjnm=" + System.Uri.EscapeDataString(ironCredentials?.DeviceId ?? string.Empty)
                        + "&tpmjno=" + System.Uri.EscapeDataString(ironCredentials?.ProductName ?? string.Empty);

                    var request = new System.Net.Http.HttpRequestMessage()
                    {
                        Method = System.Net.Http.HttpMethod.Get,
                        RequestUri = new Uri(apiUrl + uriLookup)
                    };

                    var checkCredentialsResponse = await client.SendAsync(request).ConfigureAwait(false);
                    IronSoftware.Logger.Log("GET: " + checkCredentialsResponse.StatusCode.ToString(), ConsoleColor.DarkYellow);
                    if (checkCredentialsResponse.IsSuccessStatusCode == false)
                    {
                        IronSoftware.Logger.Log("Got a false response from the GET; trying POST next", ConsoleColor.DarkYellow);
                        return true;
                    }
                    var responseContent = await checkCredentialsResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                    IronSoftware.Logger.Log("GET says: " + responseContent + "; trying POST next", ConsoleColor.DarkYellow);
                    // Only a body of exactly "1" counts as positive; "0", "true" or an empty body
                    // all return true, which asks for the POST.
                    if (String.IsNullOrEmpty(responseContent) || responseContent != "1")
                    {
                        IronSoftware.Logger.Log("Got a false response from the GET; trying POST next", ConsoleColor.DarkYellow);
                        return true;
                    }
                    else
                    {
                        IronSoftware.Logger.Log("Got a true response from the GET", ConsoleColor.DarkYellow);
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The default endpoint is masked with a placeholder before the message is logged;
                // any exception, a timeout included, returns true so the POST is still tried.
                string errorMessage = Encrypt.ReplceKeyValue(e.Message, new Dictionary<string, string>() { { tracerEnvironmentVariableDefaultValue, "homomorphic" } });
                IronSoftware.Logger.Log("Error: cannot connect online to check credentials via HTTP GET. " + errorMessage + "; trying POST next", ConsoleColor.DarkYellow);
                return true;
            }

        }


        /// <summary>
        /// Worker async method 
        /// </summary>
        private static async Task<bool> checkCredentialsOnline(string productTracerName, LicenseDetails credentials)
        {
            // Creates the credentials here in case this overload runs before needsOnlineCheck has
            // set them.
            if (ironCredentials == null)
            {
                ironCredentials = IronCredentials.Create(productTracerName, credentials);
            }

            try
            {
                IronSoftware.Logger.Log("Creating and awaiting http client", ConsoleColor.DarkYellow);
                using (var client = new System.Net.Http.HttpClient())
                {
                    client.Timeout = CheckCredentialsClientTimeout;
                    // The POST body is the JSON text produced by the credentials object, sent as
                    // UTF-8 application/json.
                    string content = ironCredentials.GetContentJSON(false);
                    var stringContent = new System.Net.Http.StringContent(content, Encoding.UTF8, "application/json");
                    string apiUrl = System.Environment.GetEnvironmentVariable(tracerEnvironmentVariableName);
                    if (apiUrl == null)
                    {
                        apiUrl = tracerEnvironmentVariableDefaultValue;
                    }

                    var request = new System.Net.Http.HttpRequestMessage()
                    {
                        Method = System.Net.Http.HttpMethod.Post,
                        RequestUri = new Uri(apiUrl),
                        Content = stringContent
                    };

                    var checkCredentialsResponse = await client.SendAsync(request).ConfigureAwait(false);
                    IronSoftware.Logger.Log("POST: " + checkCredentialsResponse.StatusCode.ToString(), ConsoleColor.DarkYellow);
                    // The response body is never read; any success status code counts as a
                    // positive check.
                    if (checkCredentialsResponse.IsSuccessStatusCode == false)
                    {
                        IronSoftware.Logger.Log("Got a false response from the POST", ConsoleColor.DarkYellow);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // A connection error or timeout returns false, which checkCredentials caches as a
                // negative result.
                string errorMessage = Encrypt.ReplceKeyValue(e.Message, new Dictionary<string, string>() { { tracerEnvironmentVariableDefaultValue, "homomorphic" } });
                IronSoftware.Logger.Log("Error: cannot connect online to check credentials via HTTP POST. " + errorMessage, ConsoleColor.DarkYellow);
                return false;
            }

        }

    }
}
