using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Every field is nullable, so a field absent from the server's JSON stays null instead of
    /// reading as false or zero; callers must tell "not sent" apart from an explicit value.
    /// </summary>
    internal class LicenseActivationResponse : fbusgr
    {
        /// <summary>
        /// The license key to activate
        /// </summary>
        [JsonProperty(PropertyName = "LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The status of the license key
        /// </summary>
        [JsonProperty(PropertyName = "Status")]
        public fbushn? Status { get; set; }

        /// <summary>
        /// The allowed devcount for the license key
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit { get; set; }

        /// <summary>
        /// The allowed locationcount for the license key
        /// </summary>
        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit { get; set; }

        /// <summary>
        /// The allowed projectcount for the license key
        /// </summary>
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit { get; set; }

        /// <summary>
        /// The upgrade url to get a new key
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl { get; set; }

        /// <summary>
        /// Whether this key is whitelisted
        /// </summary>
        [JsonProperty(PropertyName = "Whitelist")]
        public bool? Whitelist { get; set; }

        /// <summary>
        /// The whitelist reason if whitelisted
        /// </summary>
        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason { get; set; }

        [JsonProperty(PropertyName = "Overuse")]
        public bool? Overuse { get; set; }

        [JsonProperty(PropertyName = "EmailSent")]
        public bool? EmailSent { get; set; }

        /// <summary>
        /// Returns the json as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Uses default settings, so null properties are written as JSON nulls rather than
            // omitted, and output is compact.
            return JsonConvert.SerializeObject(this);
        }
    }
}
