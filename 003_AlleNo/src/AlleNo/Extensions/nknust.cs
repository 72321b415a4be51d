/*
 * Holds product, customer, order, license-type and expiry strings under their JSON names, and
 * ToString serializes them compactly.
 */
using IronSoftware.Drawing;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknust
    {
        [JsonProperty("ProductName")]
        public string egkuur { get; set; }

        [JsonProperty("CustomerInfo")]
        public string egkuus { get; set; }

        [JsonProperty("OrderId")]
        public string egkuut { get; set; }

        /// <summary>
        /// Defaults to the text "LightGreen", which is the member name that nameof produces and not
        /// an IronColor value.
        /// </summary>
        [JsonProperty("LicenseType")]
        public string egkuuu { get; set; } = nameof(IronColor.LightGreen);

        [JsonProperty("ExpiryString")]
        public string egkuuv { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
