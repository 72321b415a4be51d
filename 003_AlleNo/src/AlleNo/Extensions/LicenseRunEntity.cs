/*
 * Records one run for a license key and product as an Azure Table entity, with a hash, a run count
 * and a dictionary of extra properties. Only the row key and the dictionary are initialized: the
 * row key is a fresh GUID and the dictionary starts empty. The partition key and timestamp start
 * as null, and the ETag starts at its default value.
 */
using Azure;
using Azure.Data.Tables;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class LicenseRunEntity : ILicenseRunEntity, ITableEntity
    {
        private string partitionKey;
        private DateTimeOffset? timestamp;
        /// <summary>
        /// Left at its default value, unlike the ETag.All default in the block and limit entities.
        /// </summary>
        private ETag eTag;
        private string licenseKey;
        private string hash;
        private string product;
        private int run;
        /// <summary>
        /// No default exists, so callers must assign a partition key before the entity is written
        /// to a table.
        /// </summary>
        public string PartitionKey
        {
            get
            {
                return this.partitionKey;
            }
            set
            {
                this.partitionKey = value;
            }
        }
        public string RowKey
        {
            get
            {
                return this.rowKey;
            }
            set
            {
                this.rowKey = value;
            }
        }
        public DateTimeOffset? Timestamp
        {
            get
            {
                return this.timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }
        public ETag ETag
        {
            get
            {
                return this.eTag;
            }
            set
            {
                this.eTag = value;
            }
        }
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
        public string Hash
        {
            get
            {
                return this.hash;
            }
            set
            {
                this.hash = value;
            }
        }
        public string Product
        {
            get
            {
                return this.product;
            }
            set
            {
                this.product = value;
            }
        }
        /// <summary>
        /// Starts at 0 until a caller sets it.
        /// </summary>
        public int Run
        {
            get
            {
                return this.run;
            }
            set
            {
                this.run = value;
            }
        }
        /// <summary>
        /// Starts as an empty dictionary, so entries can be added without a null check, but
        /// assigning null through the setter replaces it.
        /// </summary>
        public Dictionary<string, object> AdditionalProperties
        {
            get
            {
                return this.additionalProperties;
            }
            set
            {
                this.additionalProperties = value;
            }
        }

        #region Private
        private string rowKey = Guid.NewGuid().ToString();
        private Dictionary<string, object> additionalProperties = new Dictionary<string, object>();
        #endregion
    }
}
