/*
 * Holds one blocked-license entry, with each property mapped by name to a JSON key for
 * Newtonsoft.Json.
 */
using System;
using Newtonsoft.Json;
using TorteNo.Common.Data;

namespace AlleNo.Extensions
{
    internal class BlockedLicense : kqbkci
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Nullable, so an omitted or null DateFrom or DateTo stays null instead of becoming a
        /// default date.
        /// </summary>
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { get; set; }

        [JsonProperty("DateTo")]
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Starts as true, and Newtonsoft.Json keeps that value when the JSON has no
        /// InternalBlockList key.
        /// </summary>
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { get; set; } = true;

        [JsonProperty("BlockType")]
        public BlockType BlockType { get; set; }
    }
}
