/*
 * Defines an Azure Table entity, also read from JSON arrays, that holds one license key's
 * developer, location and project limits, its upgrade URL, whitelist flag and reason, status,
 * block date and the time an email was sent. A new instance starts in the Awaiting status, with a
 * partition key derived from the UTC creation time and a random GUID row key, so records fall into
 * time-based partitions. FromJson turns a JSON array into a list of records, and each property
 * missing from the JSON keeps these initial values.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class LicenseRecord : ITableEntity, ILicenseEntity
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Evaluated once when the instance is constructed, so the key does not follow the clock
        /// afterwards; an assigned value replaces it.
        /// </summary>
        private  string partitionKey = CurrentDatePartitionKey();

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
        /// The GUID keeps records created in the same partition from colliding.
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
        /// Holds the local creation time only until another value, such as the service timestamp,
        /// is assigned.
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
        /// The wildcard ETag means an update that passes this value skips the concurrency check
        /// until a real ETag is assigned.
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
        /// The three limits are nullable, so a limit that is never set stays null instead of
        /// becoming 0.
        /// </summary>
        private int? devLimit;

        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit
        {
            get
            {
                return devLimit;
            }
            set
            {
                devLimit = value;
            }
        }

        private int? locationLimit;

        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit
        {
            get
            {
                return locationLimit;
            }
            set
            {
                locationLimit = value;
            }
        }

        private int? projectLimit;

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit
        {
            get
            {
                return projectLimit;
            }
            set
            {
                projectLimit = value;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so readers need no null check unless null is
        /// assigned or deserialized.
        /// </summary>
        private string upgradeUrl = "";

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeUrl
        {
            get
            {
                return upgradeUrl;
            }
            set
            {
                upgradeUrl = value;
            }
        }

        private DateTimeOffset? emailSentAt;

        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt { 
            get 
            {
                return emailSentAt;
            } 
            set
            {
                emailSentAt = value;
            } 
        }

        /// <summary>
        /// Defaults to false, and WhitelistReason stays null until it is set.
        /// </summary>
        private bool whitelist;

        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist { 
            get
            {
                return whitelist;
            } 
            set
            {
                whitelist = value;
            }
        }

        private string whitelistReason;

        [JsonProperty(PropertyName = "WhitelistReason")]
        public string WhitelistReason {
            get
            {
                return whitelistReason;
            } 
            set
            {
                whitelistReason = value;
            }
        }

        /// <summary>
        /// StringEnumConverter writes the status by name rather than by number and reads names
        /// back; a new record starts as Awaiting, while a JSON null sets it to null.
        /// </summary>
        private LicenseStatus? status = LicenseStatus.Awaiting;

        [JsonProperty(PropertyName = "Status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LicenseStatus? Status
        { 
            get
            {
                return status;
            } 
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Null until a block date is assigned.
        /// </summary>
        private DateTimeOffset? blockDate;

        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate
        {
            get
            {
                return blockDate;
            }
            set
            {
                blockDate = value;
            }
        }

        /// <summary>
        /// This function returns the current utc date as a string.
        /// It is used for the PartitionKey field.
        /// </summary>
        private static string CurrentDatePartitionKey()
        {
            // The format string comes from StringTable, so its pattern decides how coarse the
            // partitions are.
            return DateTime.UtcNow.ToString(StringTable.Get(22248));
        }

        /// <summary>
        /// This function returns a new GUID as a string.
        /// It is used for the RowKey field.
        /// </summary>
        private static string NewRowKey()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Newtonsoft creates each element through the parameterless constructor, so each record
        /// gets its own GUID row key and creation-time partition key unless the JSON supplies them.
        /// The literal null yields null, and malformed JSON throws.
        /// </summary>
        public static List<LicenseRecord> FromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseRecord>>(json);
        }
    }
}
