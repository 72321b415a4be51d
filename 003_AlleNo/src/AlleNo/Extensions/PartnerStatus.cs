/*
 * JSON model of a partner's key, its three integer limits and an upgrade link. Limits omitted from
 * the JSON read as 0, and an omitted UpgradeURL reads as "" rather than null.
 */
namespace AlleNo.Extensions
{
    using global::AlleNo.Extensions;
    using Newtonsoft.Json;

    internal class PartnerStatus
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("DevLimit")]
        public int DevLimit { get; set; }

        [JsonProperty("ProjectLimit")]
        public int ProjectLimit { get; set; }

        [JsonProperty("LocationLimit")]
        public int LocationLimit { get; set; }

        [JsonProperty("UpgradeURL")]
        public string UpgradeURL { get; set; } = "";

    }
}
