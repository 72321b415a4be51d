/*
 * Holds one block-list record that Newtonsoft.Json reads and writes: a license key, a message, an
 * optional date range, a block kind and an internal-list flag.
 */
using TorteNo.Common.Data;
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class BlockListEntry : vtthut
    {
        /// <summary>
        /// The explicit JsonProperty names fix the JSON keys, so renaming a property does not
        /// change the stored format.
        /// </summary>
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
        [JsonProperty("BlockType")]
        public BlockType BlockType { get; set; }
        public BlockListEntry()
        {
            // Newtonsoft.Json runs this constructor before it assigns properties, so this default
            // survives only when the JSON has no InternalBlockList key.
            InternalBlockList = vtthyg.xmfnpt(1) != 0;
        }
    }
}
