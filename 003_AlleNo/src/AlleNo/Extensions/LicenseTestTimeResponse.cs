/*
 * Maps a JSON object with SubStatus and Message fields onto a status flag and optional text, using
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a subscription status response.
    /// </summary>
    internal class LicenseTestTimeResponse
    {
        private bool subStatus;

        /// <summary>
        /// If the JSON has no SubStatus field, this stays false.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool SubStatus
        {
            get { return subStatus; }
            set { subStatus = value; }
        }

        private string? message;

        [JsonProperty("Message")]
        public string? Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Returns null for the JSON literal null; malformed JSON makes JsonConvert throw instead
        /// of returning null.
        /// </summary>
        public static LicenseTestTimeResponse? FromJson(string json) => JsonConvert.DeserializeObject<LicenseTestTimeResponse>(json);
    }
}
