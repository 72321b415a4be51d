using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// License key details, serialized to and from JSON.
    /// </summary>
    internal class LicenseKeyDetails
    {
        [JsonProperty("ProductName")] public string ProductName { get; set; }

        /// <summary>
        /// The CustomerInfo string of this license.
        /// </summary>
        [JsonProperty("CustomerInfo")]
        public string CustomerInfo { get; set; }

        [JsonProperty("OrderId")] public string OrderId { get; set; }

        /// <summary>
        /// The default value applies whenever the JSON has no LicenseType field, and also to
        /// objects built in code.
        /// </summary>
        private string licenseType = epdfnd.vyicfx(58249);

        /// <summary>
        /// The backing field exists so that LicenseType can start from a non-empty default; an
        /// explicit JSON null still replaces it.
        /// </summary>
        [JsonProperty("LicenseType")]
        public string LicenseType
        {
            get { return licenseType; }
            set { licenseType = value; }
        }

        [JsonProperty("ExpiryString")] public string ExpiryString { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
