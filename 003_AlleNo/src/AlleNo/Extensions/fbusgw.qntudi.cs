/*
 * Holds one license-key block record as it maps to JSON through Newtonsoft.Json: a key, a message,
 * an optional date window and a flag for the internal block list. Each property only reads and
 * writes its private backing field, so deserialization fills the fields through the setters.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseKeyBlockEntry : fbusgr
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }

        [JsonProperty("Message")]
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        /// <summary>
        /// Both date bounds are nullable, so a missing or null value in the JSON leaves the bound
        /// unset instead of forcing a default date.
        /// </summary>
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom
        {
            get
            {
                return dateFrom;
            }
            set
            {
                dateFrom = value;
            }
        }

        [JsonProperty("DateTo")]
        public DateTime? DateTo
        {
            get
            {
                return dateTo;
            }
            set
            {
                dateTo = value;
            }
        }

        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList
        {
            get
            {
                return internalBlockList;
            }
            set
            {
                internalBlockList = value;
            }
        }

        /// <summary>
        /// The constructor seeds InternalBlockList from a value computed at run time. A JSON
        /// payload that carries InternalBlockList overwrites it afterwards through the setter,
        /// while a payload that omits it keeps this default.
        /// </summary>
        public LicenseKeyBlockEntry()
        {
            internalBlockList = fbusjz.bbmefm(1) != 0;
        }

        private string licenseKey;

        private string message;

        private DateTime? dateFrom;

        private DateTime? dateTo;

        private bool internalBlockList;
    }
}
