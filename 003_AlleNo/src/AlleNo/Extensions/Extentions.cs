/*
 * Defines the JSON shapes for a license server exchange: an activation request with machine, key
 * and project identifiers, and license details, each of which renders itself as JSON text.
 */
namespace AlleNo.Extensions
{
    internal class LicenseActivationRequest : LicenseServerRequest
    {
        [Newtonsoft.Json.JsonProperty("MachineId")]
        public string MachineId { get; set; }
        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [Newtonsoft.Json.JsonProperty("ProjectId")]
        public string ProjectId { get; set; } = "";

        public override string ToString()
        {
            // ToString returns the serialized JSON instead of the type name.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
    internal class LicenseInfo
    {
        [Newtonsoft.Json.JsonProperty("ProductName")]
        public string ProductName { get; set; }
        [Newtonsoft.Json.JsonProperty("CustomerInfo")]
        public string CustomerInfo { get; set; }
        [Newtonsoft.Json.JsonProperty("OrderId")]
        public string OrderId { get; set; }
        [Newtonsoft.Json.JsonProperty("LicenseType")]
        public string LicenseType { get; set; } = "pro";
        [Newtonsoft.Json.JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
