/*
 * Holds five strings that describe a license and turns them into JSON through Newtonsoft.Json.
 * Each public property reads and writes one backing field. Each property's JsonProperty name
 * matches its own name, so the JSON keys equal the property names. ToString serializes the whole
 * object.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseDetails
    {
        private string productName;

        private string customerInfo;

        private string orderId;

        /// <summary>
        /// Unlike the other fields, this one starts with the value returned by StringDecoder.Decode
        /// at construction. A serialized instance therefore carries that value unless LicenseType
        /// is assigned.
        /// </summary>
        private string licenseType = StringDecoder.Decode(7564);

        private string expiryString;

        [JsonProperty("ProductName")]
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

        [JsonProperty("CustomerInfo")]
        public string CustomerInfo
        {
            get
            {
                return customerInfo;
            }
            set
            {
                customerInfo = value;
            }
        }

        [JsonProperty("OrderId")]
        public string OrderId
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
            }
        }

        [JsonProperty("LicenseType")]
        public string LicenseType
        {
            get
            {
                return licenseType;
            }
            set
            {
                licenseType = value;
            }
        }

        [JsonProperty("ExpiryString")]
        public string ExpiryString
        {
            get
            {
                return expiryString;
            }
            set
            {
                expiryString = value;
            }
        }

        /// <summary>
        /// Returns JSON rather than a readable label, and fields that were never set appear as
        /// null.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
