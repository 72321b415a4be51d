/*
 * Carries license details read from or written to JSON under the keys in its attributes, adding
 * them to whatever vtthut supplies.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class vtthvg : vtthut
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Most fields are nullable so a key absent from the JSON stays null instead of becoming
        /// false or zero.
        /// </summary>
        [JsonProperty("Status")]
        public vtthvp? Status { get; set; }

        [JsonProperty("DevLimit")]
        public int? DevLimit { get; set; }

        [JsonProperty("LocationLimit")]
        public int? LocationLimit { get; set; }

        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit { get; set; }

        [JsonProperty("UpgradeURL")]
        public string UpgradeURL { get; set; }

        [JsonProperty("Whitelist")]
        public bool? IsWhiteList { get; set; }

        [JsonProperty("WhitelistReason")]
        public string WhitelistReason { get; set; }

        [JsonProperty("Overuse")]
        public bool? OveruseLimit { get; set; }

        [JsonProperty("EmailSent")]
        public bool? EmailSent { get; set; }

        public override string ToString()
        {
            // Unlike the other ToString overrides here, this writes compact JSON without
            // indentation.
            return JsonConvert.SerializeObject(this);
        }
    }
}
