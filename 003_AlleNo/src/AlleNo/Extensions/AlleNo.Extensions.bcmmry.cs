/*
 * Checks a license key against a remote server and keeps the outcome in a cached record with an
 * expiry. aclfhv first asks NeedsServerCheck whether the cached record can be reused. If not,
 * QueryLicenseServerAsync sends a GET carrying three fields of licenseInfo, and only when that
 * query asks for it does RegisterLicenseAsync POST the serialized info. All methods share the
 * static fields licenseInfo and cachedLicense, which are built lazily and replaced after each
 * server round. The server address comes from an environment variable, falling back to a built-in
 * default, and every request uses the configurable timeout.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    internal static partial class cyplft
    {
        private static readonly string serverUrlVariable;
        private static readonly string defaultServerUrl;
        /// <summary>
        /// Not readonly, so the gqwcyk setter can replace the value set in the static constructor.
        /// </summary>
        private static TimeSpan requestTimeout;
        /// <summary>
        /// Null until NeedsServerCheck loads a record or aclfhv builds one, then reused by later
        /// calls.
        /// </summary>
        private static cyplfv cachedLicense;
        /// <summary>
        /// Assigned only while null, so it keeps the info built from the first key and settings
        /// seen, even if later calls pass another key.
        /// </summary>
        private static cyplew licenseInfo;
        /// <summary>
        /// Number of days added to the current UTC time to give the expiry of each newly built
        /// cached record.
        /// </summary>
        private static readonly int cacheDays;

        /// <summary>
        /// Timeout applied to each HttpClient created here. The setter logs value.Seconds, the
        /// seconds part, so 1 min 30 s logs 30.
        /// </summary>
        public static TimeSpan gqwcyk
        {
            get
            {
                return requestTimeout;
            }
            set
            {
                IronSoftware.Logger.Log(cyplgy.clyyck(18085) + string.Format(cyplgy.clyyck(18029), value.Seconds), ConsoleColor.DarkYellow);
                requestTimeout = value;
            }
        }

        /// <summary>
        /// Returns early when the cached record can be reused. Otherwise it queries the server,
        /// registers only if the query asks for it, and then stores a new record and calls vwfjxv
        /// on it.
        /// </summary>
        public static async Task aclfhv(string licenseKey, cyplfd settings)
        {
            if (!NeedsServerCheck(licenseKey, settings))
            {
                return;
            }
            // True also covers a non-success status, an empty or marker body and any exception, so
            // a network failure leads on to a registration attempt.
            bool needsRegistration = await QueryLicenseServerAsync().ConfigureAwait(false);
            if (!needsRegistration)
            {
                // licenseInfo is normally set by NeedsServerCheck. The fallback builds a local
                // value without storing it.
                cyplew knownInfo = licenseInfo;
                if (knownInfo == null)
                {
                    knownInfo = cyplew.fcajrh(licenseKey, settings);
                }
                // The query path always records true as the second argument and sets the expiry
                // cacheDays from now.
                cachedLicense = new cyplfv(knownInfo, true, settings.ssnynf, DateTime.UtcNow.AddDays(cacheDays));
                cachedLicense.vwfjxv();
                return;
            }
            bool registered = await RegisterLicenseAsync(licenseKey, settings).ConfigureAwait(false);
            cyplew registeredInfo = licenseInfo;
            if (registeredInfo == null)
            {
                registeredInfo = cyplew.fcajrh(licenseKey, settings);
            }
            // The registration result is recorded as given. A failed registration is still cached
            // with the same expiry.
            cachedLicense = new cyplfv(registeredInfo, registered, settings.ssnynf, DateTime.UtcNow.AddDays(cacheDays));
            cachedLicense.vwfjxv();
            if (!registered)
            {
                IronSoftware.Logger.Log(cyplgy.clyyck(18242), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Returns true when the server must be contacted. It returns false when aclfhx is false,
        /// or when a record exists with xlmafw and xlmafx both false and jnpcbx equal to
        /// licenseKey. A record holding a different key yields true.
        /// </summary>
        private static bool NeedsServerCheck(string licenseKey, cyplfd settings)
        {
            if (!aclfhx())
            {
                IronSoftware.Logger.Log(cyplgy.clyyck(18017), ConsoleColor.DarkYellow);
                return false;
            }
            if (licenseInfo == null)
            {
                licenseInfo = cyplew.fcajrh(licenseKey, settings);
            }
            if (cachedLicense == null)
            {
                string cacheLocation;
                cacheLocation = settings.ssnynf;
                // A null cache location is replaced by an empty string before lookup.
                if (cacheLocation == null)
                {
                    cacheLocation = "";
                }
                // wnbwiz may return null, which falls through to return true.
                cachedLicense = cyplfv.wnbwiz(cacheLocation, licenseInfo);
            }
            if (cachedLicense != null)
            {
                if (!cachedLicense.xlmafw)
                {
                    if (!cachedLicense.xlmafx)
                    {
                        return cachedLicense.jnpcbx != licenseKey;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True means registration should follow. False results only from a success status with a
        /// body that is neither empty nor equal to the marker string.
        /// </summary>
        private static async Task<bool> QueryLicenseServerAsync()
        {
            try
            {
                IronSoftware.Logger.Log(cyplgy.clyyck(17523), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = gqwcyk;
                    string serverUrl = Environment.GetEnvironmentVariable(serverUrlVariable);
                    if (serverUrl == null)
                    {
                        serverUrl = defaultServerUrl;
                    }
                    // The address is first passed through cyplej.plewrd, then joined with three
                    // escaped fields. A null licenseInfo or null field gives an empty value.
                    string query = string.Concat(new string[]
                    {
                        cyplej.plewrd(serverUrl), cyplgy.clyyck(17476),
                        Uri.EscapeDataString(licenseInfo?.rmgjml ?? ""), cyplgy.clyyck(17464),
                        Uri.EscapeDataString(licenseInfo?.nvebii ?? ""), cyplgy.clyyck(17452),
                        Uri.EscapeDataString(licenseInfo?.nvebik ?? "")
                    });
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(serverUrl + query)
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(17440), string.Format(cyplgy.clyyck(17893), response.StatusCode)), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(cyplgy.clyyck(17871), ConsoleColor.DarkYellow);
                        return true;
                    }
                    string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(17770), body, cyplgy.clyyck(17731)), ConsoleColor.DarkYellow);
                    if (string.IsNullOrEmpty(body) || body == cyplgy.clyyck(17716))
                    {
                        IronSoftware.Logger.Log(cyplgy.clyyck(17696), ConsoleColor.DarkYellow);
                        return true;
                    }
                    IronSoftware.Logger.Log(cyplgy.clyyck(17143), ConsoleColor.DarkYellow);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The message is passed to cyplej.plewrc with a map keyed by the default address
                // before it is logged.
                string message = cyplej.plewrc(ex.Message, new Dictionary<string, string> { { defaultServerUrl, cyplgy.clyyck(17098) } });
                IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(17070), message, cyplgy.clyyck(17731)), ConsoleColor.DarkYellow);
                return true;
            }
        }

        /// <summary>
        /// Serializes licenseInfo with kamicp(false) as a UTF-8 body and returns true only on a
        /// success status. Errors inside the request are caught and return false.
        /// </summary>
        private static async Task<bool> RegisterLicenseAsync(string licenseKey, cyplfd settings)
        {
            if (licenseInfo == null)
            {
                licenseInfo = cyplew.fcajrh(licenseKey, settings);
            }
            try
            {
                IronSoftware.Logger.Log(cyplgy.clyyck(16622), ConsoleColor.DarkYellow);
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = gqwcyk;
                    HttpContent content = new StringContent(licenseInfo.kamicp(false), Encoding.UTF8, cyplgy.clyyck(16553));
                    string serverUrl = Environment.GetEnvironmentVariable(serverUrlVariable);
                    if (serverUrl == null)
                    {
                        serverUrl = defaultServerUrl;
                    }
                    HttpRequestMessage request = new HttpRequestMessage
                    {
                        Method = HttpMethod.Post,
                        RequestUri = new Uri(serverUrl),
                        Content = content
                    };
                    HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                    IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(16538), string.Format(cyplgy.clyyck(16462), response.StatusCode)), ConsoleColor.DarkYellow);
                    if (!response.IsSuccessStatusCode)
                    {
                        IronSoftware.Logger.Log(cyplgy.clyyck(16408), ConsoleColor.DarkYellow);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                string message = cyplej.plewrc(ex.Message, new Dictionary<string, string> { { defaultServerUrl, cyplgy.clyyck(16836) } });
                IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(16804), message, cyplgy.clyyck(16737)), ConsoleColor.DarkYellow);
                return false;
            }
        }

        /// <summary>
        /// Runs before any member is first used, so the readonly fields and the default timeout are
        /// set before a request is built.
        /// </summary>
        static cyplft()
        {
            serverUrlVariable = cyplgy.clyyck(18368);
            cacheDays = cyplgz.clyycn(23);
            defaultServerUrl = cyplgy.clyyck(18334);
            requestTimeout = TimeSpan.FromSeconds(cyplgz.clyycq(4));
        }
    }
}
