/*
 * Maps a license server reply from JSON, with nullable fields so that values missing from the
 * reply stay null instead of becoming zero or false.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseResponse : thpdhq
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("Status")]
        public thpdik? Status { get; set; }
        [JsonProperty("DevLimit")]
        public int? DevLimit { get; set; }
        [JsonProperty("LocationLimit")]
        public int? LocationLimit { get; set; }
        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit { get; set; }
        [JsonProperty("UpgradeURL")]
        public string UpgradeUrl { get; set; }
        [JsonProperty("Whitelist")]
        public bool? Whitelist { get; set; }
        [JsonProperty("WhitelistReason")]
        public string WhitelistReason { get; set; }
        [JsonProperty("Overuse")]
        public bool? Overuse { get; set; }
        [JsonProperty("EmailSent")]
        public bool? EmailSent { get; set; }

        /// <summary>
        /// Serializes without indentation, unlike LicenseRequest.ToString, so the reply fits on one
        /// line.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
