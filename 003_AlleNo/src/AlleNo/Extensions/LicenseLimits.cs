/*
 * Plain data holder for a license key's developer, location and project limits and its upgrade
 * link, mapped to JSON; the JSON key for UpgradeUrl is spelled UpgradeURL.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseLimits
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty(PropertyName = "DevLimit")]
        public int DevLimit { get; set; }
        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit { get; set; }
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit { get; set; }
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl { get; set; } = "";
    }
}
