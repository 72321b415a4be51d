/*
 * Describes one license telemetry record as an Azure Tables entity: license key, message, optional
 * block type and a date range, plus the partition key, row key, timestamp and ETag the table
 * client works with. Field initializers give each new instance a fixed partition, a fresh GUID row
 * key, the current UTC time, a wildcard ETag and a range ending at the maximum date.
 */
using System;
using Azure.Data.Tables;
using Azure;
using TorteNo.Common.Data;

namespace AlleNo.Extensions
{
    internal class TelemetryEntity : ITableEntity, ILicenseTelemetry
    {
        string? licenseKey;
        string? message;
        BlockType? blockType;

        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string?  LicenseKey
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
        [Newtonsoft.Json.JsonProperty("Message")]
        public string?  Message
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
        /// Defaults to one constant shared by every instance, so entities written without assigning
        /// it land in the same partition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PartitionKey")]
        public string PartitionKey
        {
            get
            {
                return partitionKey;
            }
            set
            {
                partitionKey = value;
            }
        }
        /// <summary>
        /// Each instance gets its own GUID unless this is overwritten, so separately built entities
        /// don't collide on row key within that partition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("RowKey")]
        public string RowKey
        {
            get
            {
                return rowKey;
            }
            set
            {
                rowKey = value;
            }
        }
        [Newtonsoft.Json.JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }
        /// <summary>
        /// ETag.All is the wildcard, so an update or delete made with a freshly built entity
        /// matches any stored version instead of failing on a mismatch.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ETag")]
        public Azure.ETag ETag
        {
            get
            {
                return etag;
            }
            set
            {
                etag = value;
            }
        }
        [Newtonsoft.Json.JsonProperty("DateFrom")]
        public DateTime DateFrom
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
        [Newtonsoft.Json.JsonProperty("DateTo")]
        public DateTime DateTo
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
        [Newtonsoft.Json.JsonProperty("BlockType")]
        public BlockType? BlockType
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
        static string NewRowKey()
        {
            return Guid.NewGuid().ToString();
        }
        string partitionKey = "b36eeeb4-3f85-43ca-8c89-a34132ffe220";
        string rowKey = NewRowKey();
        /// <summary>
        /// Set when the object is created, so it reflects construction time rather than a table
        /// write.
        /// </summary>
        DateTimeOffset? timestamp = DateTimeOffset.UtcNow;
        Azure.ETag etag = Azure.ETag.All;
        /// <summary>
        /// Both bounds are marked Utc; with DateTime.MaxValue as the upper bound the range stays
        /// open-ended unless DateTo is set.
        /// </summary>
        DateTime dateFrom = DateTime.SpecifyKind(new DateTime(1062, 1, 1), DateTimeKind.Utc);
        DateTime dateTo = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
    }
}
