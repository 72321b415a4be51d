/*
 * Holds license details that Newtonsoft.Json reads and writes under the names given in each
 * JsonProperty attribute, and renders them either as indented JSON or as one pipe-separated line.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseInfo
    {
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        [JsonProperty("CustomerOrderInfo")]
        public string CustomerOrderInfo { get; set; }

        [JsonProperty("LicenseType")]
        public string LicenseType { get; set; }

        [JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }

        [JsonProperty("KeyExpired")]
        public bool KeyExpired { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// When expired is true, " Expired" goes just before "Expiry Date"; KeyExpired is not read
        /// here, so the caller decides the flag.
        /// </summary>
        public string ToDisplayString(bool expired = false)
        {
            return "Product Name: " + ProductName + " | Customer: " + CustomerOrderInfo + " | License Type: " + LicenseType + " |"
                   + (expired ? " Expired" : "") + " Expiry Date: " + ExpiryString;
        }
    }
}
