/*
 * Stores a license's state as an Azure Table entity that also round-trips through Newtonsoft.Json,
 * with nullable limits, whitelist flags, email and block timestamps, and a status. Parse turns a
 * JSON array into a list of records. Each new record defaults to a partition taken from the
 * current UTC time, a GUID row key and a wildcard ETag.
 */
using System;
using Newtonsoft.Json;
using Azure.Data.Tables;
using Azure;
using IntTable = global::LanmeRel.vab<System.Char>;
using StringTable = global::LanmeRel.van<System.Char>;
using ILicenseRecord = global::Iron.Licensing.vn.vn0;

namespace AlleNo.Extensions
{
    internal class LicenseRecord : ITableEntity, ILicenseRecord
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// The key is built from DateTime.UtcNow with a looked-up format string, so records made at
        /// different times can fall into different partitions, and it is fixed when the object is
        /// created.
        /// </summary>
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = LicenseRecord.CreatePartitionKey();
        private static string CreatePartitionKey()
        {
            return DateTime.UtcNow.ToString(StringTable.yspvfh(18073));
        }
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = CreateRowKey();
        private static string CreateRowKey()
        {
            return Guid.NewGuid().ToString();
        }
        public static global::System.Collections.Generic.List<LicenseRecord> Parse(string json)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<global::System.Collections.Generic.List<LicenseRecord>>(json);
        }
        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = Azure.ETag.All;
        /// <summary>
        /// These limits are nullable, unlike the int limits in LicenseLimits and LicenseUsage, so a
        /// missing JSON value stays null instead of becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit { get; set; }
        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit { get; set; }
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit { get; set; }
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl { get; set; } = "";
        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt { get; set; }
        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist { get; set; }
        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason { get; set; }
        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public vnhvbb? Status { get; set; } = (vnhvbb)IntTable.yspvfk(0);
        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate { get; set; }

    }
}
