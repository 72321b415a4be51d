/*
 * Holds a license key, a message, an optional date range and a block-list flag, each mapped to a
 * fixed JSON name for Newtonsoft.Json (de)serialization. The constructor sets the flag to true.
 * Because Newtonsoft.Json uses the parameterless constructor and then assigns only the properties
 * present, JSON with no "InternalBlockList" leaves it true.
 */
using IronSoftware.Licensing.V3;
using System;

namespace AlleNo.Extensions
{
    internal class kxedyu : kxedyp
    {
        private string licenseKey;
        private string message;
        private DateTime? dateFrom;
        private DateTime? dateTo;
        private bool internalBlockList;

        [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
        public string ssvuht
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

        [Newtonsoft.Json.JsonPropertyAttribute("Message")]
        public string ssvuhp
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
        /// Both dates are nullable, so a missing or null JSON value leaves them without a value
        /// rather than at DateTime.MinValue.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("DateFrom")]
        public DateTime? ssvuhq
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

        [Newtonsoft.Json.JsonPropertyAttribute("DateTo")]
        public DateTime? ssvuhr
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

        [Newtonsoft.Json.JsonPropertyAttribute("InternalBlockList")]
        public bool ssvuhs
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
        /// Sets the default that deserialization keeps when the flag is absent from the input.
        /// </summary>
        public kxedyu()
        {
            internalBlockList = true;
        }
    }
}
