/*
 * Checks a license key against a remote server and stores the result in a cache that expires after
 * a set number of days. ContactHQ drives the flow. NeedsCheck reads the shared request and cached
 * result, CheckServerAsync sends a GET query built from the request, and only when that asks for a
 * report does SendRequestAsync POST the request as JSON. The static fields request and cachedCheck
 * are shared across calls and filled lazily, so the first NeedsCheck call sets them up for the
 * later steps. Both network methods use an environment variable for the server address when it is
 * set, else a default, and apply the shared Timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static class LicenseServer
    {
        private static readonly string urlOverrideVariable;
        private static readonly string defaultUrl;

        /// <summary>
        /// Applies to each HttpClient created by the two network methods; the setter logs the new
        /// value before storing it.
        /// </summary>
        public static TimeSpan Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                IronSoftware.Logger.Log($"Information: ContactHQ() timeout value is {value.Seconds} seconds.", LogColor);
                timeout = value;
            }
        }
        private static TimeSpan timeout;
        /// <summary>
        /// Last known result, loaded from disk in NeedsCheck and replaced after each completed
        /// check in ContactHQ.
        /// </summary>
        private static LicenseCheckCache cachedCheck;
        /// <summary>
        /// Created once from the first key and settings seen and then reused, so later calls with
        /// another key still send this request's details.
        /// </summary>
        private static LicenseRequest request;
        /// <summary>
        /// Days a saved result stays unexpired, counted from the current UTC time when it is saved.
        /// </summary>
        private static readonly int cacheDays;

        private static ConsoleColor LogColor
        {
            get
            {
                return (ConsoleColor)ProtectedNumbers.Get(4);
            }
        }

        public static async Task ContactHQ(string licenseKey, LicenseSettings settings)
        {
            if (!NeedsCheck(licenseKey, settings))
            {
                return;
            }
            // False means the GET returned acceptable content, so the result is cached as valid
            // without a POST.
            bool reportRequired = await CheckServerAsync().ConfigureAwait(false);
            if (!reportRequired)
            {
                // Normally already set by NeedsCheck; it is rebuilt here only if still null.
                LicenseRequest current = request;
                if (current == null)
                {
                    current = LicenseRequest.Create(licenseKey, settings);
                }
                cachedCheck = new LicenseCheckCache(current, true, settings.CacheFolder, DateTime.UtcNow.AddDays(cacheDays));
                cachedCheck.Save();
                return;
            }
            // The result is saved even when invalid, so a later NeedsCheck sees IsValid false and
            // asks for another check.
            bool valid = await SendRequestAsync(licenseKey, settings).ConfigureAwait(false);
            LicenseRequest sent = request;
            if (sent == null)
            {
                sent = LicenseRequest.Create(licenseKey, settings);
            }
            cachedCheck = new LicenseCheckCache(sent, valid, settings.CacheFolder, DateTime.UtcNow.AddDays(cacheDays));
            cachedCheck.Save();
            if (!valid)
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(8968), LogColor);
            }
        }

        private static bool NeedsCheck(string licenseKey, LicenseSettings settings)
        {
            // Checks run only while a debugger is attached; otherwise this reports that no check
            // is needed and ContactHQ returns at once.
            if (!Debugger.IsAttached)
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(8707), LogColor);
                return false;
            }
            if (request == null)
            {
                request = LicenseRequest.Create(licenseKey, settings);
            }
            if (cachedCheck == null)
            {
                string text = settings.CacheFolder;
                if (text == null)
                {
                    // A null cache folder becomes an empty string before loading.
                    text = "";
                }
                cachedCheck = LicenseCheckCache.Load(text, request);
            }
            // A cached result counts only if valid, unexpired and for the same key; a valid cache
            // for key A with a call for key B still returns true.
            if (cachedCheck != null && cachedCheck.IsValid && !cachedCheck.IsExpired)
            {
                return cachedCheck.LicenseKey != licenseKey;
            }
            return true;
        }

        private static async Task<bool> CheckServerAsync()
        {
            try
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(9336), LogColor);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = Timeout;
                    // The environment variable takes priority over the default address.
                    string baseUrl = Environment.GetEnvironmentVariable(urlOverrideVariable) ?? defaultUrl;
                    // Each value is escaped, and null request fields are sent as empty strings.
                    string query = TextHelpers.QueryPrefix(baseUrl)
                        + ProtectedStrings.Get(9234) + Uri.EscapeDataString(request?.LicenseKey ?? "")
                        + ProtectedStrings.Get(9275) + Uri.EscapeDataString(request?.ProductName ?? "")
                        + ProtectedStrings.Get(9679) + Uri.EscapeDataString(request?.ProductVersion ?? "");
                    HttpRequestMessage message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(baseUrl + query)
                    };
                    HttpResponseMessage response = await client.SendAsync(message).ConfigureAwait(false);
                    IronSoftware.Logger.Log(ProtectedStrings.Get(9690) + string.Format(ProtectedStrings.Get(9627), response.StatusCode), LogColor);
                    // A failed status returns true, which makes ContactHQ go on to the POST.
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(ProtectedStrings.Get(9636), LogColor);
                        return true;
                    }
                    string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    IronSoftware.Logger.Log(ProtectedStrings.Get(9597) + content + ProtectedStrings.Get(9498), LogColor);
                    // Any non-empty body other than one specific value means no report is needed;
                    // an empty body or that value falls through to true.
                    if (!string.IsNullOrEmpty(content) && content != ProtectedStrings.Get(9496))
                    {
                        IronSoftware.Logger.Log(ProtectedStrings.Get(9922), LogColor);
                        return false;
                    }
                    IronSoftware.Logger.Log(ProtectedStrings.Get(9515), LogColor);
                    return true;
                }
            }
            catch (Exception exception)
            {
                // The default address is replaced in the exception message before logging; any
                // failure returns true so the POST is still tried.
                string text = TextHelpers.ReplaceAll(exception.Message, new Dictionary<string, string> { { defaultUrl, ProtectedStrings.Get(9977) } });
                IronSoftware.Logger.Log(ProtectedStrings.Get(9858) + text + ProtectedStrings.Get(9498), LogColor);
                return true;
            }
        }

        private static async Task<bool> SendRequestAsync(string licenseKey, LicenseSettings settings)
        {
            // Ensures request exists, since its JSON becomes the body below.
            if (request == null)
            {
                request = LicenseRequest.Create(licenseKey, settings);
            }
            try
            {
                IronSoftware.Logger.Log(ProtectedStrings.Get(10290), LogColor);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = Timeout;
                    HttpContent httpContent = new StringContent(request.ToJson(false), Encoding.UTF8, ProtectedStrings.Get(10733));
                    string url = Environment.GetEnvironmentVariable(urlOverrideVariable) ?? defaultUrl;
                    HttpRequestMessage message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(url),
                        Content = httpContent
                    };
                    HttpResponseMessage response = await client.SendAsync(message).ConfigureAwait(false);
                    IronSoftware.Logger.Log(ProtectedStrings.Get(10746) + string.Format(ProtectedStrings.Get(10666), response.StatusCode), LogColor);
                    // Validity rests only on the status code; the response body is not read.
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(ProtectedStrings.Get(10676), LogColor);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception exception)
            {
                // Errors count as invalid, so ContactHQ caches the key as invalid and logs the
                // failure message.
                string text = TextHelpers.ReplaceAll(exception.Message, new Dictionary<string, string> { { defaultUrl, ProtectedStrings.Get(10509) } });
                IronSoftware.Logger.Log(ProtectedStrings.Get(10558) + text + ProtectedStrings.Get(10830), LogColor);
                return false;
            }
        }

        /// <summary>
        /// Sets the address, cache length and timeout before any member is used.
        /// </summary>
        static LicenseServer()
        {
            urlOverrideVariable = "license_url_override";
            defaultUrl = ProtectedStrings.Get(9119);
            cacheDays = ProtectedNumbers.Get(23);
            timeout = TimeSpan.FromSeconds(ProtectedNumbers.GetDouble(4));
        }
    }
}
