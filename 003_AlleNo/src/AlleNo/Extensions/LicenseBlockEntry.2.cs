/*
 * Holds one license block entry, a key, message, optional date range and internal-list flag, which
 * Newtonsoft.Json maps to and from the JSON names given in the JsonProperty attributes.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseBlockEntry : thpdhq
    {
        private string licenseKey;
        private string message;
        /// <summary>
        /// Nullable, so a missing or null JSON value leaves this bound unset.
        /// </summary>
        private DateTime? dateFrom;
        private DateTime? dateTo;
        private bool internalBlockList;

        [JsonProperty("LicenseKey")]
        public string LicenseKey

        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
        [JsonProperty("Message")]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }
        [JsonProperty("DateTo")]
        public DateTime? DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList
        {
            get { return internalBlockList; }
            set { internalBlockList = value; }
        }

        public LicenseBlockEntry()
        {
            // The flag starts true when the call returns any nonzero value; deserialization
            // overwrites it only if the JSON has an InternalBlockList field.
            internalBlockList = thpdkw.nixbtq(1) != 0;
        }
    }
}
