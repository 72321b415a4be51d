using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Wrapper class to deserialize a License JSON response
    /// </summary>
    internal class LicenseResponse
    {
        
        /// <summary>
        /// Gives indented JSON using the JsonProperty names.
        /// </summary>
        public override string ToString() =>
            Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        
        /// <summary>
        /// Null properties show as empty text, because string.Concat treats null as empty. The flag
        /// only picks which fixed text goes between the license type and the expiry text.
        /// KeyExpired is not shown.
        /// </summary>
        public string ToDisplayString(bool useAlternateText = false) =>    
            string.Concat(kxeebj.xlhhvp(908), this.ProductName, kxeebj.xlhhvp(123), this.CustomerOrderInfo,
                kxeebj.xlhhvp(88), this.LicenseType, kxeebj.xlhhvp(77),
                useAlternateText ? kxeebj.xlhhvp(250) : kxeebj.xlhhvp(39), kxeebj.xlhhvp(205), this.ExpiryString);
        
        
        /// <summary>
        /// Product name
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Response Customer Info
        /// </summary>
        [JsonProperty("CustomerOrderInfo")]
        public string CustomerOrderInfo { get; set; }

        /// <summary>
        /// License used or License Type
        /// </summary>
        [JsonProperty("LicenseType")]
        public string LicenseType { get; set; }

        /// <summary>
        /// Text String With Application Expiry customer code expiration date etc.
        /// </summary>
        [JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }

        /// <summary>
        /// Indicates whether the key has expired.
        /// </summary>
        [JsonProperty("KeyExpired")]
        public bool KeyExpired { get; set; }
    }
}
