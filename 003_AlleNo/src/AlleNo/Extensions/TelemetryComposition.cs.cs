/*
 * Holds one Azure table row: the four ITableEntity properties carry the row's keys, timestamp and
 * ETag, and the other properties hold three integers and one string. Every property only stores
 * and returns its own backing field.
 */
using System;
using Azure;
using Azure.Data.Tables;

namespace AlleNo.Extensions
{
    internal class TelemetryEntity : ITableEntity
    {
        private string partitionKey;
        private string rowKey;
        private DateTimeOffset? timestamp;
        private ETag eTag;
        private int firstCount;
        private int secondCount;
        private int thirdCount;
        private string text;

        public string PartitionKey
        {
            get { return partitionKey; }
            set { partitionKey = value; }
        }
        public string RowKey
        {
            get { return rowKey; }
            set { rowKey = value; }
        }
        public DateTimeOffset? Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }
        public ETag ETag
        {
            get { return eTag; }
            set { eTag = value; }
        }
        /// <summary>
        /// When the library serializes the entity, public property names such as phudyh become the
        /// column names, so renaming one changes which stored column it reads and writes.
        /// </summary>
        public int phudyh
        {
            get { return firstCount; }
            set { firstCount = value; }
        }
        public int phudyi
        {
            get { return secondCount; }
            set { secondCount = value; }
        }
        public int phudyj
        {
            get { return thirdCount; }
            set { thirdCount = value; }
        }
        public string phudyk
        {
            get { return text; }
            set { text = value; }
        }
    }
}
