/*
 * Holds one license owner's record, which is stored as an Azure Table entity and read from JSON
 * through Newtonsoft. Each new instance gets the current UTC year as partition key, a fresh GUID
 * as row key, the current time as timestamp and the wildcard ETag. The static create(json)
 * overload turns a JSON array into a list of owners. The limits and dates are nullable, so fields
 * missing from the JSON stay null rather than zero.
 */
namespace AlleNo.Extensions
{
    using Azure;
    using Azure.Data.Tables;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The Cache of a License Owner.
    /// </summary>
    internal class LicenseOwner : ITableEntity, LicenseBase
    {
        /// <summary>
        /// The LicenseKey of the License Owner Status.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string? LicenseKey { get; set; }

        /// <summary>
        /// Set to the four-digit UTC year when the instance is made, so owners created in the same
        /// year share a partition unless the JSON overrides it.
        /// </summary>
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = create();

        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = createIdentifier();

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

        /// <summary>
        /// ETag.All is the "*" wildcard, which Azure Tables matches against any stored version, so
        /// updates sent with it skip the concurrency check.
        /// </summary>
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = ETag.All;

        /// <summary>
        /// Null when the JSON has no DevLimit, which tells an absent limit apart from zero.
        /// </summary>
        [JsonProperty(PropertyName = "DevLimit")]
        public int? DevLimit { get; set; }

        [JsonProperty(PropertyName = "LocationLimit")]
        public int? LocationLimit { get; set; }

        [JsonProperty(PropertyName = "ProjectLimit")]
        public int? ProjectLimit { get; set; }

        [JsonProperty(PropertyName = "UpgradeURL")]
        public string UpgradeURL { get; set; } = "";

        /// <summary>
        /// The date the renewal email has been sent.
        /// </summary>
        [JsonProperty(PropertyName = "EmailSentAt")]
        public DateTimeOffset? EmailSentAt { get; set; }

        /// <summary>
        /// Defaults to false when the JSON omits it.
        /// </summary>
        [JsonProperty(PropertyName = "Whitelist")]
        public bool Whitelist { get; set; }

        [JsonProperty(PropertyName = "WhitelistReason")]
        public string? WhitelistReason { get; set; }

        /// <summary>
        /// The LicenseKey Status
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty(PropertyName = "Status")]
        public LicensingStatus? Status { get; set; } = LicensingStatus.Active;

        /// <summary>
        /// The Date when the Status of the LicenseKey has been changed.
        /// </summary>
        [JsonProperty(PropertyName = "BlockDate")]
        public DateTimeOffset? BlockDate { get; set; }

        /// <summary>
        /// Formats only the year, for example a time in March gives the whole year's four digits
        /// with no month or day.
        /// </summary>
        private static string create()
        {
            return DateTime.UtcNow.ToString("yyyy");
        }

        private static string createIdentifier()
        {
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Expects a JSON array of owner objects; Newtonsoft returns null for the literal "null"
        /// and throws JsonException on malformed text.
        /// </summary>
        public static List<LicenseOwner> create(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseOwner>>(json);
        }
    }
}
