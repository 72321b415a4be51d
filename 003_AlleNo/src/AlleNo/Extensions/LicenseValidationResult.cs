/*
 * Holds a license check reply that Newtonsoft.Json fills by the named JSON properties; DateFrom
 * and DateTo are nullable, so dates missing from the JSON stay null.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseValidationResult : jheiaf
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { get; set; }

        [JsonProperty("DateTo")]
        public DateTime? DateTo { get; set; }

        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { get; set; }

        /// <summary>
        /// Initializes a LicenseValidationResult with the internal block list enabled.
        /// </summary>
        public LicenseValidationResult()
        {
            // Set before deserialization fills the object, so a reply that omits InternalBlockList
            // leaves it true rather than false.
            this.InternalBlockList = true;
        }
    }
}
