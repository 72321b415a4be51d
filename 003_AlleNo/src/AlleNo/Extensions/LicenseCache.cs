namespace AlleNo.Extensions
{
    using Azure;
    using Azure.Data.Tables;
    using Newtonsoft.Json;

    /// <summary>
    /// License Cache in support of improved performance in support of licensing requests.
    /// </summary>
    internal class LicenseCache : ITableEntity, LicenseBase
    {
        /// <summary>
        /// LicenseKey of the requested status.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The message we got back with the status. Could include information about the validity of the License Key. 
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Every cache row shares this one fixed partition.
        /// </summary>
        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = "IronXL";

        /// <summary>
        /// Each new object gets a fresh GUID, so it is a separate row unless RowKey is set.
        /// </summary>
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = createIdentifier();

        [JsonProperty("Timestamp")]
        public System.DateTimeOffset? Timestamp { get; set; } = System.DateTimeOffset.UtcNow;

        /// <summary>
        /// ETag.All matches any stored version, so updates made with it overwrite the row without a
        /// concurrency check.
        /// </summary>
        [JsonProperty("ETag")]
        public ETag ETag { get; set; } = ETag.All;

        /// <summary>
        /// The date from which the License Key was granted..
        /// </summary>
        [JsonProperty("DateFrom")]
        public System.DateTime DateFrom { get; set; } = new System.DateTime(2022, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

        /// <summary>
        /// The date to which the License Key is valid.
        /// </summary>
        [JsonProperty("DateTo")]
        public System.DateTime DateTo { get; set; } = System.DateTime.SpecifyKind(System.DateTime.MaxValue, System.DateTimeKind.Utc);

        /// <summary>
        /// Boolean whether the LicenseKey is still valid.
        /// </summary>
        [JsonIgnore]
        public bool Valid
        {
            get
            {
                // Both bounds are inclusive. DateTime comparison ignores Kind, so DateFrom and
                // DateTo must hold UTC values. The defaults make a new entry valid.
                if (this.DateFrom > System.DateTime.UtcNow)
                    return false;

                return this.DateTo >= System.DateTime.UtcNow;
            }
        }

        private static string createIdentifier()
        {
            return System.Guid.NewGuid().ToString();
        }
    }
}
