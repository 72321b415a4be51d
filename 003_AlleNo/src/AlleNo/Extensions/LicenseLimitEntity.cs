/*
 * Describes the usage limits for one license as an Azure Table entity: nullable dev, location and
 * project limits, an upgrade link, when the exceed email was sent, a whitelist flag with a reason,
 * a status and a block date. Deserialize turns a JSON array into a list of these through
 * Newtonsoft. The JsonProperty names control the mapping, so the JSON field for UpgradeUrl must be
 * "UpgradeURL". Every instance first gets a time-based partition key and a GUID row key, and JSON
 * values overwrite them when present.
 */
using Azure;
using Azure.Data.Tables;
using TorteNo.Common.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class LicenseLimitEntity : ITableEntity, ILicenseKeyEntity
    {
        private string licenseKey;
        /// <summary>
        /// Null means no limit value is stored for that category, which is different from a limit
        /// of zero.
        /// </summary>
        private int? devLimit;
        private int? locationLimit;
        private int? projectLimit;
        private DateTimeOffset? emailSentAt;
        /// <summary>
        /// Defaults to false, so a row without a Whitelist field is treated as not whitelisted.
        /// </summary>
        private bool whitelist;
        private string whitelistReason;
        private DateTimeOffset? blockDate;
        /// <summary>
        /// License key value
        /// </summary>
        [JsonProperty("LicenseKey")]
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

        /// <summary>
        /// The amount of dev under the key.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit
        {
            get
            {
                return this.devLimit;
            }
            set
            {
                this.devLimit = value;
            }
        }

        /// <summary>
        /// The amount of location under the key.
        /// </summary>
        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit
        {
            get
            {
                return this.locationLimit;
            }
            set
            {
                this.locationLimit = value;
            }
        }

        /// <summary>
        /// The amount of project under the key.
        /// </summary>
        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit
        {
            get
            {
                return this.projectLimit;
            }
            set
            {
                this.projectLimit = value;
            }
        }

        /// <summary>
        /// This is the upgrade product link.
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl
        {
            get
            {
                return this.upgradeUrl;
            }
            set
            {
                this.upgradeUrl = value;
            }
        }


        /// <summary>
        /// The email date when the exceed got sent.
        /// </summary>
        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt
        {
            get
            {
                return this.emailSentAt;
            }
            set
            {
                this.emailSentAt = value;
            }
        }

        /// <summary>
        /// White list location.
        /// </summary>
        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist
        {
            get
            {
                return this.whitelist;
            } 
            set
            {
                this.whitelist = value;
            }
        }

        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason
        {
            get
            {
                return this.whitelistReason;
            }
            set
            {
                this.whitelistReason = value;
            }
        }

        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public LicenseLimitStatus? Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate
        {
            get
            {
                return this.blockDate;
            }
            set
            {
                this.blockDate = value;
            }
        }
        private static string GenerateKey()
        {
            // Formats the UTC clock with five fractional digits, so a time of 13:05:09.1234567
            // ends in "13:05:09.12345". The fixed-width, year-first layout sorts lexically in time
            // order. Instances created within the same 10 microseconds share a partition but still
            // differ by row key.
            return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fffff");
        }
        private static string GenerateRowKey()
        {
            return Guid.NewGuid().ToString();
        }
        /// <summary>
        /// deserialize each row to a LicenseLimitEntity list.
        /// </summary>
        /// <param name="json">json string to be deserialized</param>
        /// <returns>Each row in Json</returns>
        public static List<LicenseLimitEntity> Deserialize(string json)
        {
            // Expects a JSON array. The JSON literal null gives a null list rather than an empty
            // one, and malformed text throws from Newtonsoft.
            List<LicenseLimitEntity> rows = JsonConvert.DeserializeObject<List<LicenseLimitEntity>>(json);
            return rows;
        }        

        #region Private
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = GenerateKey();
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = GenerateRowKey();
        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = ETag.All;
        /// <summary>
        /// Starts as an empty string rather than null, so UpgradeUrl is not null unless null is
        /// assigned.
        /// </summary>
        private string upgradeUrl = "";
        /// <summary>
        /// New rows start with status None rather than null, but a JSON null for Status still sets
        /// it to null.
        /// </summary>
        private LicenseLimitStatus? status = LicenseLimitStatus.None;
        #endregion
    }
}
