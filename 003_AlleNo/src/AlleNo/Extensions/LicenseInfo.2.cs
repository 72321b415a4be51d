using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseInfo
    {
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }
        [JsonProperty("CustomerInfo")]
        public string CustomerInfo { get; set; }
        [JsonProperty("OrderId")]
        public string OrderId { get; set; }
        /// <summary>
        /// Starts from a fixed text. A reply carrying LicenseType replaces it; one without it keeps
        /// the default.
        /// </summary>
        [JsonProperty("LicenseType")]
        public string LicenseType { get; set; } = LicenseText.Get(7982);
        [JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
