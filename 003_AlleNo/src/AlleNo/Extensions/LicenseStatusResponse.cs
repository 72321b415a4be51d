using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Limits and flags are nullable so a field missing from the reply stays null instead of
    /// reading as zero or false.
    /// </summary>
    internal class LicenseStatusResponse : LicenseMessage
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Status")]
        public LicenseStatus? Status { get; set; }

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

        public override string ToString()
        {
            // Compact JSON, unlike the indented output of the check reply and the request.
            return JsonConvert.SerializeObject(this);
        }
    }
}
