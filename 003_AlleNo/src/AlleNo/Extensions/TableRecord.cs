using System;

namespace AlleNo.Extensions {
    /// <summary>
    /// Implementing ITableEntity lets the Azure Tables client save and read this type; public
    /// properties of supported types, such as the int fields and Description, become columns.
    /// </summary>
    class TableRecord : Azure.Data.Tables.ITableEntity {
        /// <summary>
        /// Partition Key of the Entity (equiv. to primary key of a SQL table).
        /// </summary>
        string partitionKey;
        public string PartitionKey { get => partitionKey; set => partitionKey = value; }

        /// <summary>
        /// Row Key of the Entity (equiv. to primary key of a SQL table).
        /// </summary>
        string rowKey;
        public string RowKey { get => rowKey; set => rowKey = value; }

        /// <summary>
        /// Timestamp of the Entity, attached/managed by Azure Storage.
        /// </summary>
        DateTimeOffset? timestamp;

        public DateTimeOffset? Timestamp { get => timestamp; set => timestamp = value; }

        /// <summary>
        /// ETag of the Entity, attached/managed by Azure Storage.
        /// </summary>
        Azure.ETag eTag;
        /// <summary>
        /// Passing this tag back on update or delete lets the store refuse the change if the entity
        /// changed after it was read.
        /// </summary>
        public Azure.ETag ETag { get => eTag; set => eTag = value; }

        int recordId;
        public int RecordId { get => recordId; set => recordId = value; }

        int recordNumber;
        public int RecordNumber { get => recordNumber; set => recordNumber = value; }

        int recordValue;
        public int RecordValue { get => recordValue; set => recordValue = value; }

        string description;
        public string Description { get => description; set => description = value; }

    }
}
