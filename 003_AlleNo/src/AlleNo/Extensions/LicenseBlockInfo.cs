/*
 * Holds one license block entry as a JSON-mapped record: a key, a message, an optional date range
 * and a block-list flag, each read and written by Newtonsoft.Json under the name in its
 * JsonProperty attribute.
 */
#pragma warning disable CS1591

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlleNo.Extensions
{
    internal class LicenseBlockInfo : pmjctt
    {
        private string licenseKey;
        private string message;
        /// <summary>
        /// Both dates are nullable, so they stay null when the JSON omits them or carries null.
        /// </summary>
        private DateTime? dateFrom;
        private DateTime? dateTo;
        private bool internalBlockList;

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
        /// Newtonsoft.Json runs this constructor before applying values from the JSON, so the
        /// InternalBlockList value set here remains whenever the JSON lacks that field.
        /// </summary>
        public LicenseBlockInfo()
        {
            internalBlockList = pmjcxb.qwfbnn(1) != 0;
        }
    }
}
