/*
 * Request payload carrying a license key, a message, an optional date range, an internal-list flag
 * and a block type. Newtonsoft serialises it to JSON under the names set in each JsonProperty
 * attribute, and each property simply reads and writes its backing field.
 */
using Newtonsoft.Json;

#nullable enable

namespace AlleNo.Extensions {
    using System;
    internal class LicenseBlockRequest : tmsjwp
    {
        private string licenseKey;

        private string message;

        /// <summary>
        /// Nullable, so either end of the range can be left open; Newtonsoft by default writes a
        /// null value as JSON null.
        /// </summary>
        private DateTime? dateFrom;

        private DateTime? dateTo;

        private bool internalBlockList;

        private global::TorteNo.Common.Data.BlockType blockType;

        /// <summary>
        /// The attribute fixes the JSON name, so renaming the property does not change the wire
        /// format.
        /// </summary>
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

        [JsonProperty("BlockType")]
        public global::TorteNo.Common.Data.BlockType BlockType
        {
            get
            {
                return blockType;
            }

            set
            {
                blockType = value;
            }
        }

        /// <summary>
        /// InternalBlockList starts from a constant test rather than the bool default, so a new
        /// request serialised without setting it sends that value.
        /// </summary>
        public LicenseBlockRequest ()
        {
            internalBlockList = global::AlleNo.Extensions.tmskac.vsvfki(1) != 0;
        }
    }
}
