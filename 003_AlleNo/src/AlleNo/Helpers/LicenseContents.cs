/*
 * License details carried as JSON, with ToString serializing the whole object through Newtonsoft.
 */
using Newtonsoft.Json;

#nullable enable

namespace AlleNo.Helpers
{
    internal class LicenseContents
    {
        [JsonProperty(propertyName: "ProductName")]
        public string? ProductName { get; set; }
        [JsonProperty(propertyName: "CustomerInfo")]
        public string? CustomerInfo { get; set; }
        [JsonProperty(propertyName: "OrderId")]
        public string? OrderId { get; set; }
        /// <summary>
        /// Defaults to "Blocked" when the JSON omits the field, but an explicit JSON null
        /// overwrites it with null.
        /// </summary>
        [JsonProperty(propertyName: "LicenseType")]
        public string? LicenseType { get; set; } = "Blocked";
        [JsonProperty(propertyName: "ExpiryString")]
        public string? ExpiryString { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(value: this);
        }
    }
}
