/*
 * Carries a verification reply filled by Newtonsoft.Json; SendData is nullable, so it stays null
 * when the JSON omits it.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseVerificationResult
    {
        [JsonProperty("SendData")]
        public int? SendData { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }
    }
}
