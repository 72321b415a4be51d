/*
 * Describes a row for Azure Table Storage through Azure.Data.Tables: the ITableEntity members
 * identify and version the row, and three integers are stored as its columns.
 */
using System;
using Azure.Data.Tables;
using Azure;

namespace AlleNo.Extensions
{
    internal class LicenseUsageEntity : ITableEntity
    {
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }

        public int owscxe { get; set; }

        public int owscxf { get; set; }

        public int owscxg { get; set; }
    }
}
