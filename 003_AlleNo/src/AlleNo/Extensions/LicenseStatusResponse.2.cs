/*
 * Holds a license status reply read from JSON. It renders itself back to JSON text. Limits and
 * flags are nullable, so a field missing from the reply stays null rather than becoming zero or
 * false.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    class LicenseStatusResponse : tvelex
    {

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("Status")]
        public tvelfr? Status { get; set; }
        [JsonProperty("DevLimit")]
        public int? DevLimit { get; set; }
        [JsonProperty("LocationLimit")]
        public int? LocationLimit { get; set; }
        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit { get; set; }
        /// <summary>
        /// The property's casing differs from the wire key, and the attribute keeps the JSON name.
        /// </summary>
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
        /// Uses the default Newtonsoft settings, so null properties are written out as null.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }
}
