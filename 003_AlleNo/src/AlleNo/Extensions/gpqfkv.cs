/*
 * Decides whether a license key is valid for a product, first from a cached result and then from
 * an online check. IsLicenseValid loads a stored LicenseValidationCache into the static
 * cachedValidation if none is in memory, and returns true at once when IsCacheValid accepts it.
 * Otherwise it runs ValidateOnlineAsync synchronously, which issues an HTTP GET and either returns
 * a bool or throws LicensingException. The outcome is then written back through
 * CacheValidationResult. LicenseValidationCache checks its own integrity by comparing a stored
 * value with one recomputed from its fields, and it expires after a set number of seconds that
 * depends on its status.
 */
using IronSoftware;
using IronSoftware.Exceptions;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The class that provides APIs to check license key
    /// </summary>
    internal static class LicenseValidator
    {
        /// <summary>
        /// These are assigned in the static constructor; when the environment variable named by
        /// EnvironmentVariableName is set, its value replaces ValidationEndpoint as the request
        /// base.
        /// </summary>
        private static readonly string EnvironmentVariableName;
        private static readonly string ValidationEndpoint;
        private static readonly string LicensingPage;

        /// <summary>
        /// The license validation response
        /// </summary>
        private static LicenseValidationCache cachedValidation;

        /// <summary>
        /// Checks endpoint
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="product"></param>
        /// <returns></returns>
        public static bool IsLicenseValid(string licenseKey, gpqflm product)
        {
            Logger.Log($"/~/hifqhz/aluaim_productVersion:{product.louhdw}/", ConsoleColor.DarkYellow);

            // The stored cache is loaded only when nothing is in memory, so later calls in the
            // same process reuse the object that CacheValidationResult last assigned.
            if ((cachedValidation == null ? 0 : 1) == 0)
            {
                cachedValidation = gpqflh<LicenseValidationCache>.rbtohg(product.louhdw, "");
            }
            // On a cache hit no network request is made.
            if (IsCacheValid(licenseKey, product))
            {
                return true;
            }
            try
            {
                Logger.Log($"/~/hifqhz/nfcpty:LOAD/aluaim_productVersion:{product.louhdw}/", ConsoleColor.DarkYellow);

                // Blocking on Result makes any fault from the async method reach the catch below
                // wrapped in another exception, which is why the catch also inspects
                // InnerException.
                var isValid = ValidateOnlineAsync(licenseKey, product).Result;

                // A false result throws only when cachedValidation is null or its hydear is true;
                // otherwise false is cached and returned.
                if (!isValid //false for API or Timed Out
                    && (cachedValidation is not { hydear: false })
                )
                {
                    throw new LicensingException("Validation Timed Out," +
                                                 $"Please verify your internet connection for product version: {product.louhdw}," +
                                                 "Environment Variable IRONAPPENV_licenseValidation " +
                                                 $"{product.louhea ?? LicensingPage}," +
                                                 " for more information, see https://vendor.example/licensing/"
                    );
                }

                // Both outcomes are cached, and the stored Response becomes ONLINE for true or
                // LOCAL for false.
                CacheValidationResult(licenseKey, product, isValid);

                return isValid;
            }
            catch (Exception e)
            {
                // A LicensingException is rethrown whether it arrives directly or one level down
                // as InnerException; any other exception yields false.
                if (!(e is LicensingException licenseExceptionContainer))
                {
                    if (!(e.InnerException is LicensingException innerException))
                    {
                        //Not a license exception
                        return false;
                    }
                    throw innerException;
                }
                throw licenseExceptionContainer;
            }
        }

        /// <summary>
        /// Call server to check the license key
        /// </summary>
        /// <param name="licenseKey">License Key</param>
        /// <param name="product">Product's Name in Security Validation</param>
        /// <returns></returns>
        internal static async Task<bool> ValidateOnlineAsync(string licenseKey, gpqflm product)
        {
            try
            {
                using HttpClient client = new HttpClient();
                // With a two-second limit, a slow server surfaces as an exception that the catch
                // below turns into a false result.
                client.Timeout = TimeSpan.FromSeconds(2);

                // Check for Environment Variable to override Validation server
                string endpoint = Environment.GetEnvironmentVariable(EnvironmentVariableName) ?? ValidationEndpoint;

                // The full URI is the endpoint, then whatever itjipq derives from that endpoint,
                // then the raw license key, joined without separators.
                string query = $"{gpqflg.itjipq(endpoint)}{licenseKey}";

                //response Message
                HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage()
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(endpoint + query)
                }).ConfigureAwait(false);

                Logger.Log($"/-/hifqia/responseMessage:{response.StatusCode}/", ConsoleColor.DarkYellow);
                //string object content
                string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The response body is transformed by itjipo before being parsed by fntsvh, and
                // the transformed text is what gets logged.
                string decoded = gpqflg.itjipo(content);

                Logger.Log($"/~/hifqia/vvetrw2:{decoded}/_", ConsoleColor.DarkYellow);

                gpqfku result = gpqfku.fntsvh(decoded);
                // An unparsable response returns false, the same result as a network failure.
                if (result == null)
                {
                    Logger.Log($"/-/hifqia/nfcptzVVJObj:NULL/", ConsoleColor.DarkYellow);
                    return false;
                }
                // A parsed result that is not accepted becomes a LicensingException, using the
                // server-supplied text in lkudgm when present and a default message otherwise.
                if (!result.lkudgl)
                {
                    throw new LicensingException(result.lkudgm ?? (
                        "The license key you are using has expired, or has reached portal request event limit." +
                        "Please purchase a new license or portal subscription if needed." +
                        $"Error for product version: {product.louhdw}," +
                        "Environment Variable IRONAPPENV_licenseValidation " +
                        $"{product.louhea ?? LicensingPage}," +
                        " for more information, see https://vendor.example/licensing/"
                    ));
                }
                Logger.Log($"/!/hifqia/nfcptzVVJObj:VALID/", ConsoleColor.DarkYellow);
                return true;
            }
            catch (Exception e)
            {
                // The rewritten message is used only for logging; the original exception is
                // rethrown unchanged.
                string message = gpqflg.itjipp(e.Message, new() { { ValidationEndpoint, "Validation Server Timed Out or Unavailable, have you transferred your license key to a new machine?" } });
                if (e is LicensingException licensingException)
                {
                    Logger.Log($"/-/hifqia/e_Message:{message}/_", ConsoleColor.DarkYellow);
                    // Before a licensing failure is rethrown, rbtoho is called for this product
                    // version, so the next call does not reuse that stored entry.
                    gpqflh<LicenseValidationCache>.rbtoho(product.louhdw, "");
                    throw licensingException;
                }

                // Non-licensing errors such as timeouts are logged and fall through to return
                // false.
                Logger.Log($"/!/hifqia/WARN_e_Message:{message}/_", ConsoleColor.DarkYellow);
            }
            return false;
        }

        private static void CacheValidationResult(string licenseKey, gpqflm product, bool isValid)
        {
            Logger.Log(
                "/~/ CacheOfflineLicense/UTCnowExpiration/" +
                $"{(isValid ? "valid" : "INVALID")}" +
                "/OverridenExpiration/" +
                $"{(isValid ? "isUTCnow" : "isAlreadyExpiredInUTCTime")}" +
                "/Key/" +
                $"{product.louhdw}" +
                "/" +
                "_", ConsoleColor.DarkYellow);

            // The timestamp is moved back by the day count; for example, if vodvah returns 3,
            // hydeal is set to three days before now.
            var offlineDays = gpqflf.vodvah(licenseKey);
            var expiration = DateTime.UtcNow;
            expiration = expiration.AddDays(offlineDays * -1);

            cachedValidation = new LicenseValidationCache(licenseKey: licenseKey, setOnline: isValid, productVersion: product.louhdw,
                OnlineValidationTimeoutUTC: expiration);
            // rbtohi is invoked on the newly built object only after it has fully replaced the
            // previous in-memory cache.
            cachedValidation.rbtohi();
        }

        private static bool IsCacheValid(string licenseKey, gpqflm product)
        {
            // The checks run in order: presence, integrity, product version, key, age and hydear;
            // the first one that fails returns false.
            if ((cachedValidation == null ? 0 : 1) == 0)
            {
                return false;
            }
            if (!cachedValidation.uwdpqy)
            {
                Logger.Log("object is not valid", ConsoleColor.DarkYellow);
                return false;
            }
            if (cachedValidation.hydeak != product.louhdw)
            { // comapre product version
                Logger.Log("Version changed autommaticaly load new from Object", ConsoleColor.DarkYellow);
                return false;
            }
            if (cachedValidation.hydeaj != licenseKey)
            { // comapre license key
                Logger.Log("Key changed autommaticaly load new from Object", ConsoleColor.DarkYellow);
                return false;
            }
            if (cachedValidation is not { hydeat: false })
            {
                Logger.Log("Object is expired " + $"CachedDate={cachedValidation.hydeam}", ConsoleColor.DarkYellow);
                return false;
            }
            if (cachedValidation is not { hydear: false })
            {
                Logger.Log("Object is imported By Cache " + $"Date Cahaged={cachedValidation.hydeal}", ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log("Valid cache - " + $"Date Cahaged={cachedValidation.hydeal}", ConsoleColor.DarkYellow);
            return true;
        }

        static LicenseValidator()
        {
            // The endpoint override is read per request in ValidateOnlineAsync, not stored here.
            EnvironmentVariableName = "IRONAPPENV_licenseValidation";
            ValidationEndpoint = "https://api.vendor.example/apilicense/validateExcel";
            LicensingPage = "https://vendor.example/licensing/";
        }
    }

    [gpqflj(true)]
    [gpqfli("Validation")]
    internal class LicenseValidationCache : gpqflh<LicenseValidationCache>
    {
        /// <summary>
        /// Both limits are in seconds: 60 for LOCAL entries and 3600 for ONLINE entries.
        /// </summary>
        private static readonly int LocalExpirySeconds;
        private static readonly int OnlineExpirySeconds;
        public static readonly string OnlineStatus;
        public static readonly string LocalStatus;

        private string? response;
        /// <summary>
        /// Cloud Result
        /// </summary>
        [Newtonsoft.Json.ihj("Response")]
        public string? Response
        {
            get { return response; }
            set { response = value; }
        }

        /// <summary>
        /// Valid only when key, Response, version, hydeal and hydean are all present, hydean
        /// matches a fresh rltsps(), and Response is one of the two known statuses.
        /// </summary>
        [Newtonsoft.Json.ihe]
        public override bool uwdpqy => (!string.IsNullOrEmpty(hydeaj))
                                     && (!string.IsNullOrEmpty(Response))
                                     && (!string.IsNullOrEmpty(hydeak))
                                     && hydeal != null
                                     && (!string.IsNullOrEmpty(hydean))
                                     && hydean == rltsps()
                                     && (Response == OnlineStatus || Response == LocalStatus);

        /// <summary>
        /// Expired when hydeam is null. A non-null Response other than LOCAL is expired unless it
        /// is ONLINE and hydeam is under 3600 seconds old, so ONLINE at 30 minutes old is still
        /// fresh. A null or LOCAL Response expires after 60 seconds, so LOCAL at 2 minutes old is
        /// expired.
        /// </summary>
        [Newtonsoft.Json.ihe]
        public override bool hydeat => hydeam == null
                                     || ((Response != null && Response != LocalStatus)
                                              ? (Response != OnlineStatus || hydeam.Value.AddSeconds(OnlineExpirySeconds) < DateTime.UtcNow)
                                              : (hydeam.Value.AddSeconds(LocalExpirySeconds) < DateTime.UtcNow));

        public LicenseValidationCache() { }

        /// <summary>
        /// OnlineValidationTimeoutUTC is stored in hydeal, and setOnline picks between the ONLINE
        /// and LOCAL statuses.
        /// </summary>
        public LicenseValidationCache(string? licenseKey, bool setOnline, string productVersion, DateTime OnlineValidationTimeoutUTC)
        {
            hydeaj = licenseKey;
            Response = setOnline ? OnlineStatus : LocalStatus;
            hydeak = productVersion;
            hydeal = OnlineValidationTimeoutUTC;
            // hydean must be computed last because rltsps reads the fields assigned above;
            // changing any of them afterwards makes uwdpqy false.
            hydean = rltsps();
        }

        public override string rltsps()
        {
            string className = nameof(LicenseValidationCache);
            // The string joins the class name, a comma, then key, Response, version, hydeal and
            // hydeam with no separators before passing it to xrwccw.
            string data = $"{className},{hydeaj}{Response}{hydeak}{hydeal}{hydeam}";
            return gpqflb.xrwccw(data);
        }

        static LicenseValidationCache()
        {
            // Minutes are converted to whole seconds, giving 3600.
            LocalExpirySeconds = 60;
            OnlineExpirySeconds = (int)TimeSpan.FromMinutes(60).TotalSeconds;
            OnlineStatus = "ONLINE";
            LocalStatus = "LOCAL";
        }
    }
}
