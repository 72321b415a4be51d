/*
 * Decides whether a license key may be used, first from a signed activation response cached on
 * disk and, if that fails, by asking an activation server over HTTP. Validate drives the flow. It
 * loads the cached ActivationSignedResponse once into a static field, then checks it against the
 * parsed license and the current device in ActivationValidationResult. Only if that check fails
 * does it call the server through CreateActivationResponse. SaveActivationResponse builds a new
 * signed response, replaces the static cache with it and persists it. ActivationSignedResponse
 * guards its own fields with a digest, and uses its last-validation timestamp to decide when a
 * cached answer is too old.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using IronSoftware;
using IronSoftware.Exceptions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Signed response received from activation server
    /// </summary>
    [CachedResponse(true)]
    [CacheFileName("OnlineValidation")]
    class ActivationSignedResponse : ApiResponse<ActivationSignedResponse>
    {
        /// <summary>
        /// Both values are passed to AddSeconds in IsSessionFromTime. 7200 seconds is 2 hours and
        /// 86400 seconds is 24 hours.
        /// </summary>
        private static readonly int dayLicenseRevalidationDays = 7200;
        private static readonly int dayLicenseRevalidationSeconds = 86400;

        /// <summary>
        /// Only these two values count as a valid Response in IsInvalid. Any other value makes the
        /// cached response invalid.
        /// </summary>
        public static readonly string ResponseSuccess = "ResponseSuccess";
        public static readonly string ResponseFail = "ResponseFail";

        /// <summary>
        /// If the response was a successful validation this is <see cref="ResponseSuccess"/>, else <see cref="ResponseFail"/>.
        /// </summary>
        [JsonProperty("Response")]
        public string Response { get; set; }
        /// <summary>
        /// Unique ID associated with current machine. 
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        /// <summary>
        /// Unique ID associated with current license.
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Computed from the other fields, so it is kept out of the serialized cache.
        /// </summary>
        [JsonIgnore]
        /// <inheritdoc/>
        public override bool IsInvalid
        {
            get
            {
                // Every field must be present, the stored digest must match a freshly computed
                // one, and Response must be one of the two known values. Any failure falls through
                // to true.
                if (!string.IsNullOrEmpty(MessageToDigest))
                    if (!string.IsNullOrEmpty(Response))
                        if (!string.IsNullOrEmpty(DeviceId))
                            if (SignedOn != null)
                                if (!string.IsNullOrEmpty(IntegrityCheck))
                                    if (IntegrityCheck == CreateIntegrityCheck())
                                        if ((Response == ResponseSuccess) || (Response == ResponseFail))
                                            return false;
                return true;
            }
        }

        [JsonIgnore]
        public override bool IsSessionFromTime
        {
            get
            {
                // With no recorded last validation, the cached response always counts as stale.
                if (TimestampOfLastValidation == null)
                    return true;

                if ((Response != null) && (Response != ResponseFail))
                {
                    // A non-null Response that is neither success nor fail is treated as stale at
                    // once.
                    if (Response == ResponseSuccess)
                    {
                        // A successful response stays usable for 86400 seconds. For example,
                        // validated at 10:00 UTC, it is stale after 10:00 UTC the next day.
                        var exires = TimestampOfLastValidation?.AddSeconds(dayLicenseRevalidationSeconds);
                        var now = DateTime.UtcNow;
                        if (exires != null)
                            return exires < now;
                        return false;
                    }
                    return true;
                }

                // Reached for a null or fail Response, which stays usable for only 7200 seconds,
                // that is 2 hours after the last validation.
                var error = TimestampOfLastValidation?.AddSeconds(dayLicenseRevalidationDays);
                return error < DateTime.UtcNow;
            }
        }

        /// <inheritdoc />
        public ActivationSignedResponse() : base()
        {
        }
        /// <inheritdoc />
        public ActivationSignedResponse(string messageToDigest, bool isSuccess, string deviceId, DateTime timestamp) : base()
        {
            // These fields feed CreateIntegrityCheck, so the digest must be computed only after
            // they are assigned.
            MessageToDigest = messageToDigest;
            Response = isSuccess ? ResponseSuccess : ResponseFail;
            DeviceId = deviceId;
            SignedOn = timestamp;
            IntegrityCheck = CreateIntegrityCheck();
        }

        /// <inheritdoc />
        public override string CreateIntegrityCheck()
        {
            // Seven values are joined with colons, with dates in their default string form.
            // Changing the order, the separator or the field set changes the digest, so responses
            // already saved would then fail IsInvalid.
            var credText = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}", MessageToDigest, MachineId, ProjectId, Response, DeviceId, SignedOn, TimestampOfLastValidation);
            return CryptoHelper.CryptographicDigest(credText);
        }
    }


    /// <summary>
    /// Validate if current license is active
    /// </summary>
    static class Activation
    {
        private static readonly string APIBaseURIEnviromentVariable = "IronOCR_IronOCR_LICENSE_SERVER";
        private static readonly string DefaultAPIBaseURI = "https://activation.licensing.example/";

        /// <summary>
        /// Used by ActivateLicenseMessage only as the fallback text when the activation state has
        /// no API base URI.
        /// </summary>
        private static readonly string DefaultServerAddress = "IRONOCR_CLIENT_PROJECT_ID";

        /// <summary>
        /// Process-wide cache, loaded lazily by Validate and replaced by SaveActivationResponse.
        /// </summary>
        private static ActivationSignedResponse ActivationSignedResponse = null;
        /// <summary>
        /// Set on each Validate call and read later by ActivateLicenseMessage, so that message
        /// reflects the most recent call.
        /// </summary>
        private static bool _IsDayLicense = false;

        /// <summary>
        /// Validates the license key, from a cached activation response or online
        /// </summary>
        internal static bool Validate(string license, ActivationState activationState)
        {
            if (license.IsExemptFromActivation())
                return true;

            _IsDayLicense = license.IsDayLicense();

            // When online activation is disabled, only day licenses continue on to cache and
            // server checks.
            if (!StringExtensions.IsOnlineActivationEnabled())
                if (!_IsDayLicense)
                    return true;

            if (ActivationSignedResponse == null)
            {
                // Loaded only once per process. Later calls rely on what SaveActivationResponse
                // stores in the field.
                ActivationSignedResponse = ApiResponse<ActivationSignedResponse>.Load(activationState.DeviceId, "");
            }

            var activationLicense = ActivationLicense.Parse<ActivationSignedResponse>(license);

            // A cached response that passes every check avoids a network call.
            if (ActivationValidationResult(activationLicense, activationState))
                return true;

           
            Logger.Log("Validating license key: " + activationState.DeviceId + "...", ConsoleColor.DarkYellow);

            ActivationServerResponse tokenFromSite;

            // Blocks on the async request. A null result means either a transport failure or
            // unparsable JSON.
            tokenFromSite = CreateActivationResponse(activationLicense).Result;

            if (tokenFromSite == null)
            {
                // Without a server answer, a day license fails hard. Other licenses are saved as
                // unverified and accepted.
                if (_IsDayLicense)
                {
                    throw new LicensingException(ActivateLicenseMessage(activationState));
                }
                else
                {
                    SaveActivationResponse(license, activationState, activationLicense, false);
                    return true;
                }

            }

            // Only an explicit false fails here. A null IsSuccess passes on to the next checks.
            if (tokenFromSite.IsSuccess != null)
            {
                if (tokenFromSite.IsSuccess == false)
                {
                    var tokenFromSiteMessage = tokenFromSite.Message;
                    if (tokenFromSiteMessage == null)
                        tokenFromSiteMessage = "Empty Message";
                    throw new LicensingException(tokenFromSiteMessage);
                }
            }

            if (_IsDayLicense)
            {
                // Day licenses also need the server to confirm the license is active. Null counts
                // as not active.
                if (tokenFromSite.IsLicenseActive != true)
                {
                    var tokenFromSiteMessage = tokenFromSite.Message;
                    if (tokenFromSiteMessage == null)
                        tokenFromSiteMessage = "Empty Project Id";
                    throw new LicensingException(tokenFromSiteMessage);
                }
            }

            if (tokenFromSite.HasInvalidSignature)
            {
                var tokenFromSiteMessage = tokenFromSite.Message;
                if (tokenFromSiteMessage == null)
                    tokenFromSiteMessage = "The response from OCR license server could not be verified";
                throw new LicensingException(tokenFromSiteMessage);
            }

            // Reached only after every server check passed, so the response is saved as verified.
            SaveActivationResponse(license, activationState, activationLicense, true);
            return true;
        }

        private static string ActivateLicenseMessage(ActivationState activationState)
        {
            // Seven pieces are concatenated in order. The device id and the server address are
            // inserted at indices 3 and 5.
            var msg = new string[7];

            msg[0] = "Can't find a valid license key or a trial license. To use IronXL, you can set "
                + "TortaNor.LicenseKey with your license key (Example : TortaNor.LicenseKey=\"<YourLicenseKey>\""
                + "Trials can be generated at: ";
            msg[1] = _IsDayLicense ? "https://licensing.example/get-a-day-license/" : "https://licensing.example/get-a-trial-license/";
            msg[2] = ". If you have a license key, make sure you have internet connection to authenticate it."
                + "If you running behind a firewall, you may need to allow outbound connections to our license server so it can validate your license key. "
                + "You can provide calibration license key while confirming you have access to internet. This way IronXL can authenticate your license "
                + "and store the activation details locally for offline use. or Please Contact support@licensing.example with this DeviceId: ";
            msg[3] = activationState.DeviceId;
            msg[4] = " You have a license key but there was an unknown error. Review your own firewall. You may need to allow outbound connections to ";
            // Falls back to the constant defined above when the activation state has no base URI.
            msg[5] = activationState.ApiBaseURI ?? DefaultServerAddress;
            msg[6] = ". URL";

            return string.Concat(msg);
        }

        private static async Task<ActivationServerResponse> CreateActivationResponse(ActivationLicense license)
        {
            try
            {
                using var http = new HttpClient();

                // Caps the whole request at 15 seconds. A timeout throws and ends up in the catch
                // below.
                http.Timeout = TimeSpan.FromSeconds(15);

                // An environment variable, when set, overrides the default server base address.
                var url = Environment.GetEnvironmentVariable(APIBaseURIEnviromentVariable);
                if (url == null)
                    url = DefaultAPIBaseURI;
                // The license is sent Base64-encoded in the request path, which is appended to the
                // base URL.
                var endPoint = StringExtensions.GetActivationEndpoint(url) + license.ToBase64();
                HttpRequestMessage requestMessage = new()
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri(url + endPoint)
                };
                var response = await http.SendAsync(requestMessage).ConfigureAwait(false);
                Logger.Log($"response.StatusCode {response.StatusCode}", ConsoleColor.DarkYellow);
                var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                string json = StringExtensions.ToHeadlessString(result);
                Logger.Log("Response: " + json + "", ConsoleColor.DarkYellow);
                var rtn = ActivationServerResponse.ParseJson(json);
                // A parse failure is logged and returned as null, and Validate treats that like no
                // response.
                if (rtn == null)
                    Logger.Log("Could not create IntegrityCheck", ConsoleColor.DarkYellow);
                return rtn;
            }
            catch (Exception exception)
            {
                // Any exception ends up here. Before logging, the message is passed through
                // ToHeadlessString with a map from the default base URI to a firewall hint.
                var responseMessage = StringExtensions.ToHeadlessString(exception.Message, new Dictionary<string, string> { { DefaultAPIBaseURI, "Check Firewall and try again" } });

                Logger.Log("No response: " + responseMessage + "", ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static void SaveActivationResponse(string key, ActivationState activationState, ActivationLicense license, bool success)
        {
            DateTime expiry;
            Logger.Log("Saved Activation Server Response " + (success ? "(verified" : "(unverified") + ", " + (success ? "online" : "offline") + ") for device " + activationState.DeviceId + "", ConsoleColor.DarkYellow);
            // A day license uses its own day count, and every other key uses 1.
            var days = key.IsDayLicense() ? key.GetDayLicenseDays() : 1;
            var now = DateTime.UtcNow;
            // Expiry is twice the day count from now. For example, a 3-day license gives now plus
            // 6 days, and any other key gives now plus 2 days.
            expiry = now.AddDays(days * 2);

            // The expiry is stored as SignedOn. MachineId and ProjectId are copied from the parsed
            // license so later cache checks can compare them.
            ActivationSignedResponse = new ActivationSignedResponse(key, success, activationState.DeviceId, expiry) { MachineId = license.MachineId, ProjectId = license.ProjectId };

            ActivationSignedResponse.Save();
        }
       
        private static bool ActivationValidationResult(ActivationLicense license, ActivationState activationState)
        {
            // Checks run in a fixed order. The first mismatch logs its reason and sends Validate
            // to the server.
            if (ActivationSignedResponse == null)
            {
                return false;
            }

            if (ActivationSignedResponse.IsInvalid)
            {
                Logger.Log("Cached license is invalid", ConsoleColor.DarkYellow);
                return false;
            }

            if (ActivationSignedResponse.DeviceId != activationState.DeviceId)
            {
                Logger.Log("Cached license is for another device", ConsoleColor.DarkYellow);
                return false;
            }

            if (ActivationSignedResponse.MessageToDigest != license.LicenseKey)
            {
                Logger.Log("Cached license is for another license", ConsoleColor.DarkYellow);
                return false;
            }

            if (ActivationSignedResponse.MachineId != license.MachineId) 
            {
                Logger.Log("Cached license is for another MachineId", ConsoleColor.DarkYellow);
                return false;
            }

            if (ActivationSignedResponse.ProjectId != license.ProjectId) 
            {
                Logger.Log("Cached license is for another Project", ConsoleColor.DarkYellow);
                return false;
            }
            // Rejects a cache whose last validation is older than the window computed in
            // IsSessionFromTime.
            if (ActivationSignedResponse.IsSessionFromTime) 
            {
                Logger.Log($"Cached license is from {String.Format("{0:dd/MM/yyyy}", ActivationSignedResponse.TimestampOfLastValidation)}", ConsoleColor.DarkYellow);
                return false;
            }
            if (ActivationSignedResponse.IsTimestampInvalid) 
            {
                Logger.Log($"Cached license has an invalid update timestamp: {String.Format("{0:dd/MM/yyyy}", ActivationSignedResponse.SignedOn)}", ConsoleColor.DarkYellow);
                return false;
            }

            Logger.Log($"Using cached license from {String.Format("{0:dd/MM/yyyy}", ActivationSignedResponse.SignedOn)}", ConsoleColor.DarkYellow);
            return true;
        }
    }
}
