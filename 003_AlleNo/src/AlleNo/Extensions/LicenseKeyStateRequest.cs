/*
 * Carries the state of one license key as a JSON request body. ToString uses the Newtonsoft
 * defaults, so every property is written out, and each unset nullable one appears as null.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// License key state object, serialized to JSON.
    /// </summary>
    internal class LicenseKeyStateRequest : epdfji
    {
        /// <summary>
        /// The license key to be processed.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// This value and the nullable ones after it can be left unset: null is sent as JSON null,
        /// which differs from 0 or false.
        /// </summary>
        [JsonProperty("Status")] public epdfkk? Status { get; set; }

        [JsonProperty("DevLimit")] public int? DevLimit { get; set; }

        [JsonProperty("LocationLimit")] public int? LocationLimit { get; set; }

        [JsonProperty("ProjectLimit")] public int? ProjectLimit { get; set; }

        /// <summary>
        /// The JSON key is "UpgradeURL", so renaming this property leaves the wire format
        /// unchanged.
        /// </summary>
        [JsonProperty("UpgradeURL")] public string UpgradeUrl { get; set; }

        [JsonProperty("Whitelist")] public bool? Whitelist { get; set; }

        [JsonProperty("WhitelistReason")] public string WhitelistReason { get; set; }

        [JsonProperty("Overuse")] public bool? Overuse { get; set; }

        [JsonProperty("EmailSent")] public bool? EmailSent { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
