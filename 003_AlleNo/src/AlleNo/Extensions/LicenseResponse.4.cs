/*
 * Maps the LicenseKey and Message fields of a JSON response to properties.
 */
namespace AlleNo.Extensions
{
    using Newtonsoft.Json;
    internal class LicenseResponse
    {
        [JsonProperty("LicenseKey")]
        public string licensekey {get;set;}
        [JsonProperty("Message")]
        public string message {get;set;}
    }
}
