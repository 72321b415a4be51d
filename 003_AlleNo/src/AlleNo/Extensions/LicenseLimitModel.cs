using Newtonsoft.Json;

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// The limits are plain ints, so a value missing from the JSON becomes 0. The table record
    /// keeps them nullable instead.
    /// </summary>
    internal class LicenseLimitModel
    {
        /// <summary>
        /// Returns license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// Development environment limit
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int DevLimit { get; set; }
        /// <summary>
        /// Location limit
        /// </summary>
        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit { get; set; }
        /// <summary>
        /// Project limit
        /// </summary>
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit { get; set; }
        /// <summary>
        /// URL for upgrading the license
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl { get; set; } = "";
    }
}
