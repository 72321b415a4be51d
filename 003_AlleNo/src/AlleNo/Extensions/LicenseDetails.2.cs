/*
 * Holds descriptive license fields as a plain data object and renders them as JSON through
 * Newtonsoft. Each property maps to a JSON key of the same name.
 */
using Babel.Licensing;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    class LicenseDetails
    {
        private string productName;
        private string customerInfo;
        private string orderId;
        /// <summary>
        /// Starts as "Customer", so a serialized instance carries that value unless a caller
        /// overwrites it.
        /// </summary>
        private string licenseType = "Customer";
        private string expiryString;

        [JsonProperty("ProductName")]
        public string ProductName { get => productName; set => productName = value; }

        [JsonProperty("CustomerInfo")]
        public string CustomerInfo { get => customerInfo; set => customerInfo = value; }

        [JsonProperty("OrderId")]
        public string OrderId { get => orderId; set => orderId = value; }

        [JsonProperty("LicenseType")]
        public string LicenseType { get => licenseType; set => licenseType = value; }

        [JsonProperty("ExpiryString")]
        public string ExpiryString { get => expiryString; set => expiryString = value; }

        /// <summary>
        /// Returns the JSON text, so logging or interpolating the object shows its fields. Unset
        /// strings appear as null under default serializer settings.
        /// </summary>
        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
