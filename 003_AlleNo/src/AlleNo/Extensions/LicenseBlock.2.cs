/*
 * Defines an Azure Table entity that records a block on a license key: the key, a message, an
 * optional block type and a UTC effective window from DateFrom to DateTo. Field initializers give
 * each new instance a fresh GUID row key, a fixed partition key, the current UTC timestamp and a
 * wildcard ETag. Any values assigned afterwards, such as those read from JSON, replace these
 * defaults.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class LicenseBlock : ITableEntity, ILicenseEntity
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Every block gets this one partition key unless it is assigned, so blocks for all license
        /// keys land in the same table partition.
        /// </summary>
        private string partitionKey = StringTable.Get(22244);

        [JsonProperty("PartitionKey")]
        public string PartitionKey { 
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
        /// A random GUID per instance keeps row keys unique within the shared partition, so two
        /// blocks for the same license key become separate rows instead of overwriting each other.
        /// </summary>
        private string rowKey = NewRowKey();

        [JsonProperty("RowKey")]
        public string RowKey {
            get
            {
                return rowKey;
            }
            set
            {
                rowKey = value;
            }
        }

        /// <summary>
        /// Holds the local creation time only until a value is assigned, for example the server-set
        /// timestamp the Table service returns.
        /// </summary>
        private DateTimeOffset? timestamp = DateTimeOffset.UtcNow;

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { 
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
        /// ETag.All is the wildcard value, so an update sent with it does not check for concurrent
        /// changes unless a real ETag has been assigned.
        /// </summary>
        private ETag etag = ETag.All;

        [JsonProperty("ETag")]
        public ETag ETag {
            get
            {
                return etag;
            }
            set
            {
                etag = value;
            }
        }

        /// <summary>
        /// The default start is built from three IntTable values, and its kind is forced to Utc so
        /// it compares consistently with other UTC dates.
        /// </summary>
        private DateTime dateFrom = DateTime.SpecifyKind(
            new DateTime(IntTable.Get(1062), IntTable.Get(1), IntTable.Get(1)),
            DateTimeKind.Utc
        );
        /// <summary>
        /// Gets or sets the date from which this block is effective.
        /// </summary>
        [JsonProperty("DateFrom")]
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

        /// <summary>
        /// DateTime.MaxValue marked as UTC leaves the block open-ended until a DateTo is assigned.
        /// </summary>
        private DateTime dateTo = DateTime.SpecifyKind(
            DateTime.MaxValue,
            DateTimeKind.Utc
        );
        /// <summary>
        /// Gets or sets the date to which this block is effective.
        /// </summary>
        [JsonProperty("DateTo")]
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

        /// <summary>
        /// Stays null when no block type is given.
        /// </summary>
        private LicenseBlockType? blockType;

        [JsonProperty("BlockType")]
        public LicenseBlockType? BlockType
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

        private static string NewRowKey()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
