/*
 * Carries a license key and a message as a plain object that Newtonsoft.Json reads and writes.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseValidationPayload
    {
        private string _licenseKey;
        private string _message;

        /// <summary>
        /// The attribute fixes the JSON field name, so renaming this property leaves the serialized
        /// form unchanged.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        [JsonProperty("Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
