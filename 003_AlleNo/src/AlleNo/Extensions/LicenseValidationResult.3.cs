/*
 * Pairs a license key with a message; OfflineLicense deserializes JSON lists of these.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseValidationResult
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }
    }
}
