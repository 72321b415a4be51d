/*
 * License description whose ToString writes it as compact JSON, with JSON names identical to the
 * property names.
 */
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
        /// Stays Perpetual unless it is assigned or incoming JSON supplies a value.
        /// </summary>
        [JsonProperty("LicenseType")]
        public string LicenseType { get; set; } = "Perpetual";

        [JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }


        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
