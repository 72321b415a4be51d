/*
 * Describes a row for Azure Table storage. PartitionKey and RowKey identify the row, Timestamp and
 * ETag are standard entity fields, and there are three integer columns.
 */
using Azure;
using Azure.Data.Tables;
using System;

namespace AlleNo.Extensions
{
    internal class UsageTableEntity : ITableEntity
    {
        
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }
        public int whrswe { get; set; }
        public int whrswf { get; set; }
        public int whrswg { get; set; }
        
    }    
}
