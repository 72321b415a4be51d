/*
 * Stores entities of type T in Azure Tables and converts them and lists of them to and from JSON
 * with Newtonsoft.Json. Each new instance starts with a partition key equal to the table name, a
 * fresh GUID row key, the current UTC time as timestamp, the wildcard ETag and an empty license
 * key. The static helpers work on T or List<T> and never on the base type itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal abstract class TableEntityBase<T> : ITableEntity
    {
        [JsonIgnore]
        public static string TableName
        {
            // The table name is the jkubtl value of a mxpunp attribute on T, which may be
            // inherited (the true argument), with the first one winning if several are found;
            // without one it falls back to T's plain class name.
            get
            {
                object[] customAttributes = typeof(T).GetCustomAttributes(typeof(mxpunp), true);
                if (customAttributes.Length == 0)
                {
                    return typeof(T).Name;
                }
                return ((mxpunp)customAttributes.First<object>()).jkubtl;
            }
        }

        [JsonProperty(PropertyName = "PartitionKey")]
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

        [JsonProperty(PropertyName = "RowKey")]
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

        [JsonProperty(PropertyName = "Timestamp")]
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

        [JsonProperty(PropertyName = "ETag")]
        public ETag ETag
        {
            get
            {
                return this.etag;
            }
            set
            {
                this.etag = value;
            }
        }

        [JsonProperty(PropertyName = "LicenseKey")]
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
        /// Throws whatever Newtonsoft throws on malformed text; the literal JSON null yields a
        /// default T.
        /// </summary>
        public static T FromJson(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public static List<T> ListFromJson(string jsonString)
        {
            return JsonConvert.DeserializeObject<List<T>>(jsonString);
        }

        /// <summary>
        /// Accepts either a JSON array or a single object: the array parse is tried first, then the
        /// single-object parse, whose result is wrapped in a one-item list. A JSON null gives an
        /// empty list, and only text that fails both parses returns null. Example: "[{..},{..}]"
        /// gives two items, "{..}" gives one.
        /// </summary>
        public static List<T> TryListFromJson(string jsonString)
        {
            try
            {
                return TableEntityBase<T>.ListFromJson(jsonString);
            }
            catch
            {
            }
            try
            {
                T val = TableEntityBase<T>.FromJson(jsonString);
                List<T> result;
                if (val != null)
                {
                    result = new List<T>();
                    result.Add(val);
                }
                else
                {
                    result = new List<T>();
                }
                return result;
            }
            catch
            {
            }
            return null;
        }

        public string ToJson(bool jsonFormat = false)
        {
            // Serializes the runtime object, so properties declared on the derived class are
            // included along with the five shown here.
            return JsonConvert.SerializeObject(this, jsonFormat ? Formatting.Indented : Formatting.None);
        }

        public static string ListToJson(List<T> list, bool jsonFormat = false)
        {
            return JsonConvert.SerializeObject(list, jsonFormat ? Formatting.Indented : Formatting.None);
        }

        public override string ToString()
        {
            return this.ToJson(false);
        }

        protected TableEntityBase()
        {
        }

        /// <summary>
        /// Field initializers run on every construction, so TableName's attribute lookup repeats
        /// for each new instance.
        /// </summary>
        private string partitionKey = TableEntityBase<T>.TableName;

        private string rowKey = Guid.NewGuid().ToString();

        /// <summary>
        /// Stamped at construction, so it reflects creation time until the table service or a
        /// caller replaces it.
        /// </summary>
        private DateTimeOffset? timestamp = new DateTimeOffset?(DateTimeOffset.UtcNow);

        /// <summary>
        /// ETag.All is the wildcard tag, so a conditional table operation sent with it matches any
        /// stored version of the row.
        /// </summary>
        private ETag etag = ETag.All;

        private string licenseKey = "";
    }
}
