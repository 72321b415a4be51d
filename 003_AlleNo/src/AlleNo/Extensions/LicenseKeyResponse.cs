using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    /// <summary>
    /// Container for the API response.
    /// </summary>
    internal class LicenseKeyResponse
    {
        /// <summary>
        /// The license key returned in the response.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// The message returned in the response.
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }
    }
}
