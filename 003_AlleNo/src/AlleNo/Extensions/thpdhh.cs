/*
 * Decides whether a license key may be used for a component, either returning true or throwing a
 * LicensingException. oxbaig screens the key with thpdhu and loads the cached thpdhg once into a
 * static field. It then builds a thpdig request and accepts without a network call when
 * IsCacheValid agrees; otherwise it calls oxbaii synchronously and judges the parsed thpdhz. A
 * verified reply, or a tolerated failed call, is written back through SaveCache, which also counts
 * offline saves so OfflineLimitReached can stop limited keys. All state is static and shared by
 * every call, including isManagedKey, which BuildMissingLicenseMessage reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;

namespace AlleNo.Extensions
{
    internal static class thpdhh
    {
        /// <summary>
        /// Number of offline saves a limited key gets; oxbaig refuses once the stored count reaches
        /// it.
        /// </summary>
        private const int MaxOfflineAttempts = 3;
        /// <summary>
        /// Name of the environment variable whose value, when set, replaces defaultLicenseServer in
        /// oxbaii.
        /// </summary>
        private static readonly string licenseServerVariable;
        private static readonly string defaultLicenseServer;
        private static readonly string verifyKeyHint;
        /// <summary>
        /// Last cache entry, loaded lazily by oxbaig and replaced by SaveCache; IsCacheValid,
        /// HasCachedState and the offline counters all read it.
        /// </summary>
        private static thpdhg cachedLicense;
        /// <summary>
        /// Set on each oxbaig call that gets past the first check, and read later by
        /// BuildMissingLicenseMessage, so that message follows the most recently checked key.
        /// </summary>
        private static bool isManagedKey;

        internal static bool oxbaig(string licenseKey, thpdiz component)
        {
            // Keys accepted by jnrpgj skip every other check, including the cache and the server.
            if (thpdhu.jnrpgj(licenseKey))
            {
                return true;
            }
            isManagedKey = thpdhu.jnrpgi(licenseKey);

            bool isLimitedKey = thpdhu.jnrpgk(licenseKey);

            // When ydbcap is false, only managed keys go on to be checked; all others pass here.
            if (!thpdhw.ydbcap() && !isManagedKey)
            {
                return true;
            }
            // Loaded only while the field is null; later calls reuse whatever SaveCache last
            // stored.
            if (cachedLicense == null)
            {
                cachedLicense = thpdiu<thpdhg>.fqxxln(component.nteyiw, "");
            }
            var settings = thpdjr.sscesx(
                component.nteyiw ?? "",
                thpdir.vjoomb(licenseKey ?? "", component));
            var request = thpdig.yxywsf<thpdhg>(
                licenseKey,
                settings?.gicfel);
            // A valid cache is enough for ordinary keys, but a limited key also needs
            // HasCachedState; otherwise it logs and falls through to the server call.
            if (IsCacheValid(request, component))
            {
                if (!isLimitedKey || HasCachedState())
                {
                    return true;
                }
                IronSoftware.Logger.Log($"Loading {component.nteyiw} from cache...", ConsoleColor.DarkYellow);
            }
            IronSoftware.Logger.Log($"{component.nteyiw } Licensing: Communicating with cloud...", ConsoleColor.DarkYellow);
            // Blocks on the async call; oxbaii turns any exception into null, so this line sees
            // either a parsed response or null.
            var response = oxbaii(request).Result;
            if (response != null)
            {
                // Only an explicit false rejects here; a missing value passes.
                if (response.yewpam.HasValue && !response.yewpam.Value)
                {
                    string message = thpdho.mljeai(component, response.yewpal);

                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
                // Managed keys are stricter: a missing yewpak value rejects just as false does.
                if (isManagedKey && (!response.yewpak.HasValue || (!response.yewpak.Value)))
                {
                    string message = thpdho.mljeai(component, response.yewpal);

                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
                if (response.yewpao)
                {
                    string message = thpdho.mljeaj(component, response.yewpal);

                    throw new IronSoftware.Exceptions.LicensingException(message);
                }
                if (isLimitedKey)
                {
                    if (response.yewpap)
                    {
                        string message = thpdho.mljeal(component.nteyiw, (response.yewpaq?.rngikb) ?? (verifyKeyHint), response.yewpal);

                        throw new IronSoftware.Exceptions.LicensingException(message);
                    }
                }

                // Only a response that passed every check above is saved as verified online, which
                // also clears the offline counter.
                SaveCache(licenseKey, component, request, true);

                return true;
            }
            else
            {
                // With no server answer, managed keys fail at once, while other keys are allowed
                // to continue offline and are counted.
                if (isManagedKey)
                    throw new IronSoftware.Exceptions.LicensingException(BuildMissingLicenseMessage(component));
                else
                {
                    // Example with the limit of 3: offline saves store counts 1, 2 and 3, and the
                    // fourth offline attempt finds 3 >= 3 and throws.
                    if (isLimitedKey && OfflineLimitReached(MaxOfflineAttempts))
                        throw new IronSoftware.Exceptions.LicensingException(
                            thpdho.mljeak(
                                component,
                                null));

                    SaveCache(licenseKey, component, request, false);

                    return true;
                }
            }
        }
        static thpdhh()
        {
            licenseServerVariable =
                "TORTANOR";
            defaultLicenseServer =
                "https://license-api.example";
            verifyKeyHint =
                "Please verify that your license key is copied exactly as provided.";
            isManagedKey = false;
        }
        /// <summary>
        /// Builds the example text shown when a managed key gets no reply. The product word depends
        /// on the shared isManagedKey flag, and nteyja falls back to verifyKeyHint.
        /// </summary>
        private static string BuildMissingLicenseMessage(thpdiz component)
        {
            return
              $"Please license this feature for {(isManagedKey ? "IronPDF" : "Northwind Labs ")} with your license key. "
              + " Example: "
              + component.nteyiw
              + " = Yourkey, "
              + (component.nteyja ?? verifyKeyHint)
              + " = License; ";
        }
        /// <summary>
        /// Sends one GET to the license server and returns the parsed reply, or null when anything
        /// throws.
        /// </summary>
        internal static async Task<thpdhz> oxbaii(thpdig request)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(30);

                    // The environment variable wins whenever it is set; even an empty value is
                    // used, since only null falls back to the default.
                    string serverUrl = Environment.GetEnvironmentVariable(licenseServerVariable) ?? defaultLicenseServer;

                    var message = new HttpRequestMessage
                    {
                        Method = HttpMethod.Get,
                        RequestUri = new Uri(serverUrl + (thpdhw.ydbcba(serverUrl) + request.yxywsh()))
                    };
                    var response = await client.SendAsync(message).ConfigureAwait(false);
                    // The status code is only logged; the body is decoded and parsed whatever the
                    // status.
                    IronSoftware.Logger.Log("License server status: " + string.Format("{0}", response.StatusCode), ConsoleColor.DarkYellow);
                    string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    string decoded = thpdhw.ydbcay(content);
                    IronSoftware.Logger.Log("License server response: " + decoded + ".", ConsoleColor.DarkYellow);
                    var result = thpdhz.bljcmi(decoded);
                    if (result == null)
                        IronSoftware.Logger.Log("License response is null", ConsoleColor.DarkYellow);
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The error text is passed with a dictionary pairing the default server address
                // with the words "license server" before it is logged.
                string error = thpdhw.ydbcaz(ex.Message, new Dictionary<string, string> { { defaultLicenseServer, "license server" } });
                IronSoftware.Logger.Log("License request failed: " + error + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }
        /// <summary>
        /// Replaces the cached entry with a new one recording the key, component, expiry, offline
        /// count and the three request values that IsCacheValid compares later.
        /// </summary>
        private static void SaveCache(string licenseKey, thpdiz component, thpdig request, bool verifiedOnline)
        {
            DateTime
              expires,
              now;

            IronSoftware.Logger.Log("License "
              + (verifiedOnline ? "... Saved" : "Verified")
              + " for " + (verifiedOnline ? "30 days" : "16 hours")
              + " using " +
              component.nteyiw + ".", ConsoleColor.DarkYellow);

            // Keys that jnrpgi accepts get their day count from jnrpgm; every other key gets one
            // day. For example, jnrpgm returning 30 gives an expiry of now plus 30 days in UTC.
            int days =
              thpdhu.jnrpgi(licenseKey)
                ? thpdhu.jnrpgm(licenseKey)
                : 1;

            now = DateTime.UtcNow;

            expires = now.AddDays(1 * days);

            // The old entry is handed to fqxxlp before the field is overwritten.
            cachedLicense.fqxxlp();

            cachedLicense = new thpdhg(
              licenseKey,
              verifiedOnline,
              component.nteyiw,
              expires,
              NextOfflineCount(verifiedOnline))
            {
                eristi = request.cnktyo,
                eristj = request.cnktyp,
                eristk = request.cnktyq
            };
        }
        /// <summary>
        /// Checks run in a fixed order, and the first mismatch logs its reason and returns false.
        /// An entry counts as valid only if it exists, matches the component, the domain and the
        /// three values the logs call OS, device and machine, and is flagged by neither gicfeo nor
        /// ebdxmn.
        /// </summary>
        private static bool IsCacheValid(thpdig request, thpdiz component)
        {
            if (cachedLicense == null)
                return false;
            if (!cachedLicense.gicfen)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found.",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.ebdxmg != component.nteyiw)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found. Component does not match",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.ebdxmf != request.xhqcdp)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found. Domain does not match",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.eristi != request.cnktyo)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found. OS does not match",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.eristj != request.cnktyp)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found. Device does not match",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.eristk != request.cnktyq)
            {
                IronSoftware.Logger.Log(
                $"Cache Not found. machine does not match",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.gicfeo)
            {
                IronSoftware.Logger.Log(
                $"Cache expired 1 {cachedLicense.ebdxmi}",
                ConsoleColor.DarkYellow);

                return false;
            }
            else if (cachedLicense.ebdxmn == true)
            {
                IronSoftware.Logger.Log(
                $"Cache expired  2{cachedLicense.ebdxmh}",
                ConsoleColor.DarkYellow);

                return false;
            }
            IronSoftware.Logger.Log(
                $"Cached {cachedLicense.ebdxmh}",
                ConsoleColor.DarkYellow);
            return true;
        }
        /// <summary>
        /// True only when an entry is loaded and its eristh equals the constant thpdhg.krhqva.
        /// </summary>
        private static bool HasCachedState()
        {
            return cachedLicense != null && cachedLicense.eristh == thpdhg.krhqva;
        }
        /// <summary>
        /// An online save returns null, which resets the count. An offline save adds one to the
        /// stored count, treating a missing count as 0, and a missing entry gives 1.
        /// </summary>
        private static int? NextOfflineCount(bool verifiedOnline)
        {
            return
              verifiedOnline
              ? null
              : (int?)(cachedLicense == null ? 1 : cachedLicense.eristl.GetValueOrDefault() + 1);
        }
        /// <summary>
        /// A missing entry or a missing count never reaches the limit.
        /// </summary>
        private static bool OfflineLimitReached(int limit)
        {
            return
              (cachedLicense != null)
              && (cachedLicense.eristl.HasValue ? cachedLicense.eristl.Value >= limit : false);
        }
    }
}
