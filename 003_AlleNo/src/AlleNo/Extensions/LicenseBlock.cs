/*
 * Describes one license block as an Azure Table entity that Newtonsoft.Json can also read and
 * write, keyed by LicenseKey and bounded by a DateFrom to DateTo range. A new instance gets a
 * fixed partition, a fresh GUID row key, the current UTC time and a wildcard ETag. GetBlockType
 * returns the stored BlockType, or derives one from how the date range lines up with fixed bounds
 * when none is stored.
 */
using System;
using Newtonsoft.Json;
using Azure.Data.Tables;
using Azure;
using TorteNo.Common.Data;
using IntTable = global::LanmeRel.vab<System.Char>;
using StringTable = global::LanmeRel.van<System.Char>;
using ILicenseRecord = global::Iron.Licensing.vn.vn0;

namespace AlleNo.Extensions
{
    internal class LicenseBlock : ITableEntity, ILicenseRecord
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("Message")]
        public string Message { get; set; }
        /// <summary>
        /// Only calendar dates are compared, so times of day are ignored. A fresh instance has
        /// DateFrom on the same date as start and DateTo at DateTime.MaxValue, so with no stored
        /// BlockType it takes the first cast branch.
        /// </summary>
        private TorteNo.Common.Data.BlockType GetBlockType()
        {
            if (BlockType.HasValue)
                return BlockType.Value;
            var start = new DateTime(IntTable.yspvfk(1063), IntTable.yspvfk(1), IntTable.yspvfk(1), IntTable.yspvfk(0), IntTable.yspvfk(0), IntTable.yspvfk(0), (DateTimeKind)IntTable.yspvfk(1));
            var end = new DateTime(IntTable.yspvfk(1064), IntTable.yspvfk(25), IntTable.yspvfk(658), IntTable.yspvfk(478), IntTable.yspvfk(934), IntTable.yspvfk(934), (DateTimeKind)IntTable.yspvfk(1));
            var startsAtStart = DateFrom.Date == start.Date;
            var endsAtEnd = DateTo.Date >= end.Date;
            if (startsAtStart && endsAtEnd)
                return (TorteNo.Common.Data.BlockType)IntTable.yspvfk(5);
            return (TorteNo.Common.Data.BlockType)IntTable.yspvfk(0);
        }
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = StringTable.yspvfh(18807);
        private static string CreateRowKey()
        {
            return Guid.NewGuid().ToString();
        }
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = CreateRowKey();
        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;
        /// <summary>
        /// ETag.All matches any stored version, so writes that use this default skip optimistic
        /// concurrency checks.
        /// </summary>
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = Azure.ETag.All;
        [JsonProperty("DateFrom")]
        public DateTime DateFrom { get; set; } = DateTime.SpecifyKind(new DateTime(IntTable.yspvfk(1063), IntTable.yspvfk(1), IntTable.yspvfk(1)), (DateTimeKind)IntTable.yspvfk(1));
        [JsonProperty("DateTo")]
        public DateTime DateTo { get; set; } = DateTime.SpecifyKind(DateTime.MaxValue, (DateTimeKind)IntTable.yspvfk(1));
        [JsonProperty("BlockType")]
        public TorteNo.Common.Data.BlockType? BlockType { get; set; }

    }
}
