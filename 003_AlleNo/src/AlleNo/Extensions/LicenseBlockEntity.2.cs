/*
 * Holds one block record for a license key as an Azure Table entity: the key, a message, a UTC
 * date window and an optional block type. A new instance already has an identity: its partition
 * key is the shared HttpServiceHelpers.BrataLixKey value and its row key is a fresh GUID. When
 * JSON is deserialized into it, the initializers run first, so any field missing from the JSON
 * keeps these defaults.
 */
using Azure;
using Azure.Data.Tables;
using TorteNo.Common.Data;
using System;

namespace AlleNo.Extensions
{
    internal class LicenseBlockEntity : ITableEntity, ILicenseKeyEntity
    {
        [Newtonsoft.Json.JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = HttpServiceHelpers.BrataLixKey;
        [Newtonsoft.Json.JsonProperty("RowKey")]
        public string RowKey { get; set; } = GenerateKey();

        [Newtonsoft.Json.JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        [Newtonsoft.Json.JsonProperty("ETag")]
        public ETag ETag { get; set; } = ETag.All;

        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return this.licenseKey;
            }
            set
            {
                this.licenseKey = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("Message")]
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }
        [Newtonsoft.Json.JsonProperty("DateFrom")]
        public DateTime DateFrom
        {
            get
            {
                return this.dateFrom;
            }
            set
            {
                this.dateFrom = value;
            }
        }
        [Newtonsoft.Json.JsonProperty("DateTo")]
        public DateTime DateTo
        {
            get
            {
                return this.dateTo;
            }
            set
            {
                this.dateTo = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("BlockType")]
        public BlockType? BlockType
        {
            get
            {
                return this.blockType;
            }
            set
            {
                this.blockType = value;
            }
        }
        #region Private
        private string licenseKey;
        private string message;
        /// <summary>
        /// Date from
        /// </summary>
        private DateTime dateFrom = new DateTime(2022, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Date to
        /// </summary>
        private DateTime dateTo = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
        private BlockType? blockType;
        private static string GenerateKey()
        {
            return Guid.NewGuid().ToString();
        }
        #endregion
    }    
}
