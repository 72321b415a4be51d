/*
 * Holds one license's limits as a Newtonsoft.Json data model: a key, three integer caps and an
 * upgrade link. Each value is a property over a private backing field, and an attribute fixes its
 * JSON name so serialized keys don't follow renamed properties.
 */
using TorteNo.Common.Data;

namespace AlleNo.Extensions
{
    internal class LicenseLimit
    {
        /// <summary>
        /// Stays null until set or read from JSON; the int limits default to 0 when their keys are
        /// absent.
        /// </summary>
        private string? licenseKey;
        private int devLimit;
        private int locationLimit;

        private int projectLimit;
        
        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string? LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }
        [Newtonsoft.Json.JsonProperty(PropertyName = "DevLimit")]
        public int DevLimit
        {
            get
            {
                return devLimit;
            }
            set
            {
                devLimit = value;
            }
        }
        [Newtonsoft.Json.JsonProperty(PropertyName = "LocationLimit")]
        public int LocationLimit
        {
            get
            {
                return locationLimit;
            }
            set
            {
                locationLimit = value;
            }
        }
        [Newtonsoft.Json.JsonProperty(PropertyName = "ProjectLimit")]
        public int ProjectLimit
        {
            get
            {
                return projectLimit;
            }
            set
            {
                projectLimit = value;
            }
        }
        /// <summary>
        /// The JSON key is "UpgradeURL", which differs in case from the property name.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "UpgradeURL")]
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
        /// <summary>
        /// Initialized to empty so UpgradeUrl is not null after construction or when the JSON omits
        /// the key; field initializers run at construction wherever the field sits.
        /// </summary>
        private string upgradeUrl = "";
    }
}
