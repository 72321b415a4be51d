/*
 * Holds a license reply that Newtonsoft.Json fills by mapping the JSON keys "LicenseKey" and
 * "Message" onto two string properties.
 */
using Newtonsoft.Json;

#nullable disable
namespace AlleNo.Extensions
{
    internal class LicenseResponse
    {
        [JsonProperty("LicenseKey")]
        public string licenseKey { get { return licenseKeyValue; } set { licenseKeyValue = value; } }
        [JsonProperty("Message")]
        public string message { get { return messageValue; } set { messageValue = value; } }

        /// <summary>
        /// Backing fields for the properties; they stay null when the JSON omits a key.
        /// </summary>
        string licenseKeyValue, messageValue;
    }
}
