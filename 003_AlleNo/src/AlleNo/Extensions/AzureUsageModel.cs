using System;
using System.Linq;
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// Table record for a message tied to a license, valid inside a date window.
    /// </summary>
    internal class AzureUsageModel : ITableEntity, ILicenseModel
    {
        #region MOST IMPORTANT

        //Primary Key - It is combination of partition key and Row Key
        //should be unique for a single table as each record is uniquely identified
        //using Partition Key and Row Key. 

        [JsonProperty("PartitionKey")]
        public string PartitionKey { get; set; } = "Imagesharp";
        /// <summary>
        /// Every instance shares this fixed partition unless it is set, so the row key alone tells
        /// records apart.
        /// </summary>
        [JsonProperty("RowKey")]
        public string RowKey { get; set; } = CreateGuid();
        #endregion

        #region HELPERS

        [JsonProperty("Timestamp")]
        public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;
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
        /// What was the message
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }
        /// <summary>
        /// What is valid from
        /// </summary>
        [JsonProperty("DateFrom")]
        public DateTime DateFrom { get; set; } = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// What is valid to
        /// </summary>
        [JsonProperty("DateTo")]
        public DateTime DateTo { get; set; } = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);
        #endregion

        #region HELPER PROPERTIES
        /// <summary>
        /// Both ends are inclusive. DateTime comparison ignores Kind, so DateFrom and DateTo must
        /// hold UTC values. With the defaults (1970 to DateTime.MaxValue), a record is always
        /// valid.
        /// </summary>
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                if (DateFrom <= DateTime.UtcNow && DateTo >= DateTime.UtcNow) { return true; }

                return false;
            }
        }
        #endregion

        #region HELPER METHODS

        private static string CreateGuid()
        {
            return Guid.NewGuid().ToString();
        }

        #endregion
    }
}
