/*
 * Provides a base for Azure Table entities of type T that holds the four ITableEntity members plus
 * a license key, and converts entities and lists of them to and from JSON with Newtonsoft.Json.
 * The table name comes from a tarhmr attribute on T when one is present, and from T's type name
 * otherwise. That name also becomes each new entity's default partition key. ParseList accepts
 * either a JSON array or a single object, so stored data in either shape can be read back as a
 * list.
 */
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal abstract class TableEntityBase<T> : ITableEntity
    {
        /// <summary>
        /// Each new entity starts in a partition named after its table until deserialization or a
        /// caller overwrites it.
        /// </summary>
        private string partitionKey = TableEntityBase<T>.TableName;

        /// <summary>
        /// A fresh GUID per instance keeps row keys distinct unless a caller assigns one.
        /// </summary>
        private string rowKey = Guid.NewGuid().ToString();

        /// <summary>
        /// Defaults to the instance's UTC creation time rather than null.
        /// </summary>
        private DateTimeOffset? timestamp = DateTimeOffset.UtcNow;

        private ETag etag = ETag.All;

        private string licenseKey = "";

        [JsonIgnore]
        public static string TableName
        {
            get
            {
                // With inherit set to true, an attribute on a base class of T also counts. When
                // several are found, only the first one's ugtqdq is used.
                object[] customAttributes = typeof(T).GetCustomAttributes(typeof(tarhmr), inherit: true);
                if (customAttributes.Length == 0)
                {
                    return typeof(T).Name;
                }
                return ((tarhmr)customAttributes.First()).ugtqdq;
            }
        }

        [JsonProperty(PropertyName = "PartitionKey")]
        public string PartitionKey
        {
            get
            {
                return partitionKey;
            }
            set
            {
                partitionKey = value;
            }
        }

        [JsonProperty(PropertyName = "RowKey")]
        public string RowKey
        {
            get
            {
                return rowKey;
            }
            set
            {
                rowKey = value;
            }
        }

        [JsonProperty(PropertyName = "Timestamp")]
        public DateTimeOffset? Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }

        [JsonProperty(PropertyName = "ETag")]
        public ETag ETag
        {
            get
            {
                return etag;
            }
            set
            {
                etag = value;
            }
        }

        [JsonProperty(PropertyName = "LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }

        public static T FromJson(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static List<T> ListFromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        /// <summary>
        /// Tries the array form first, then falls back to a single object wrapped in a one-item
        /// list. A single object that deserializes to null gives an empty list, and null is
        /// returned only when both attempts throw.
        /// </summary>
        public static List<T> ParseList(string json)
        {
            try
            {
                return ListFromJson(json);
            }
            catch
            {
            }
            try
            {
                T item = FromJson(json);
                return item != null ? new List<T> { item } : new List<T>();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Serializes the runtime object, so properties declared on the derived type are included.
        /// ToString uses the compact form.
        /// </summary>
        public string ToJson(bool indented = false)
        {
            return JsonConvert.SerializeObject(this, indented ? Formatting.Indented : Formatting.None);
        }

        public static string ListToJson(List<T> items, bool indented = false)
        {
            return JsonConvert.SerializeObject(items, indented ? Formatting.Indented : Formatting.None);
        }

        public override string ToString()
        {
            return ToJson(false);
        }
    }
}
