using Newtonsoft.Json;


namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the data of a license key.
    /// </summary>
    internal class LicenseKeyData : LicensingDataBase
    {
        /// <summary>
        /// The license key.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The license key's status.
        /// </summary>
        [JsonProperty("Status")]
        public KeyStatus? Status { get; set; }

        /// <summary>
        /// The maximum number of developers.
        /// </summary>
        [JsonProperty("DevLimit")]
        public int? DevLimit { get; set; }

        /// <summary>
        /// The maximum number of production locations.
        /// </summary>
        [JsonProperty("LocationLimit")]
        public int? LocationLimit { get; set; }

        /// <summary>
        /// The maximum number of projects.
        /// </summary>
        [JsonProperty("ProjectLimit")]
        public int? ProjectLimit { get; set; }

        /// <summary>
        /// The URL of the page to upgrade the key.
        /// </summary>
        [JsonProperty("UpgradeURL")]
        public string UpgradeURL { get; set; }

        /// <summary>
        /// The whitelist flag of the key.
        /// </summary>
        [JsonProperty("Whitelist")]
        public bool? Whitelist { get; set; }

        /// <summary>
        /// The reason given for the whitelist flag.
        /// </summary>
        [JsonProperty("WhitelistReason")]
        public string WhitelistReason { get; set; }

        /// <summary>
        /// True if the key is overused.
        /// </summary>
        [JsonProperty("Overuse")]
        public bool? Overuse { get; set; }

        /// <summary>
        /// True if the email was sent on overuse.
        /// </summary>
        [JsonProperty("EmailSent")]
        public bool? EmailSent { get; set; }

        /// <summary>
        /// Returns this instance's data as a JSON string.
        /// </summary>
        public override string ToString()
        {
            // Compact, single-line JSON, unlike the indented output of the other records. Unset
            // nullable fields are written as explicit nulls, because no null handling is set on
            // these properties.
            return JsonConvert.SerializeObject(this);
        }
    }
}
