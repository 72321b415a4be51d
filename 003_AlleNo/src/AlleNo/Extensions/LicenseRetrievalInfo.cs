using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents metadata about the retrieved license.
    /// </summary>
    internal class LicenseRetrievalInfo
    {
        /// <summary>
        /// Gets or sets the alphanumeric license key associated with this retrieval.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Gets or sets license Developers limit.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int DevLimit { get; set; }

        /// <summary>
        /// Gets or sets license Developer calling locations limit.
        /// </summary>
        [JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit { get; set; }

        /// <summary>
        /// Gets or sets licenses Developer projects limit.
        /// </summary>
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit { get; set; }

        /// <summary>
        /// Defaults to empty, so a payload without UpgradeURL yields "" rather than null. An
        /// explicit JSON null still sets null.
        /// </summary>
        private string upgradeUrl = "";

        /// <summary>
        /// The JSON name is "UpgradeURL", differing in case from the property, as in LicenseRecord.
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl
        {
            get
            {
                return upgradeUrl;
            }
            set
            {
                upgradeUrl = value;
            }
        }
    }
}
