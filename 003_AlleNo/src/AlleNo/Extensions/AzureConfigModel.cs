using System;
using System.Runtime.CompilerServices;
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Debug = System.Diagnostics.Debug;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    #pragma warning disable

    /// <summary>
    /// Table record for one license: its limits, whitelist flag, status and block date. Each new
    /// instance gets a fresh row key, so two instances made without setting keys never share an
    /// identity.
    /// </summary>
    internal class AzureConfigModel : ITableEntity, ILicenseModel
    {
        #region MOST IMPORTANT

        //Primary Key - It is combination of partition key and Row Key
        //should be unique for a single table as each record is uniquely identified
        //using Partition Key and Row Key. 

        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = CreatePartitionKey();
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = CreateGuid();
        #endregion

        #region HELPERS

        /// <summary>
        /// This is only a local default. The table service sets its own timestamp on write.
        /// </summary>
        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;
        /// <summary>
        /// The wildcard ETag lets table updates and deletes made with this entity match any stored
        /// version, unless a real ETag is assigned.
        /// </summary>
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = ETag.All;

        #endregion

        #region ENTITY PROPERTIES

        /// <summary>
        /// Returns license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// Got Development environment limit
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit { get; set; }
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit { get; set; }
        /// <summary>
        /// Got Location limit
        /// </summary>
        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit { get; set; } 
        /// <summary>
        /// Gets URL for upgrading the license
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl { get; set; } = "";

        /// <summary>
        /// Get which date email was sent last
        /// </summary>
        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt { get; set; } = null;

        /// <summary>
        /// Check if it is in whitelisted
        /// </summary>
        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist { get; set; } = false;
        /// <summary>
        /// What is whitelist reason
        /// </summary>
        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason { get; set; }

        #endregion

        #region LAST CHANGED
        // Our custom property
        //enum to string, we need to convert back and forth
        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LicenseStatus? Status { get; set; } = LicenseStatus.Active;
        /// <summary>
        /// Stored and written as the enum name rather than its number. Status is nullable and
        /// starts as Active.
        /// </summary>
        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate { get; set; }

        #endregion

        #region HELPER METHODS

        /// <summary>
        /// Runs once per new instance, so the partition key comes from the UTC time at
        /// construction, passed through the fixed format string.
        /// </summary>
        private static string CreatePartitionKey()
        {
            return DateTime.UtcNow.ToString("PARTITION_KEY_FORMAT");
        }

        private static string CreateGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Reads a list of records from JSON
        /// </summary>
        public static List<AzureConfigModel> FromJson(string json)
        {
            // Expects a JSON array at the top level. Malformed JSON throws a JsonException.
            return JsonConvert.DeserializeObject<List<AzureConfigModel>>(json);
        }

        #endregion
    }
}
