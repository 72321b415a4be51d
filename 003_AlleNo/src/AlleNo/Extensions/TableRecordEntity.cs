/*
 * Represents one Azure Table Storage row: the four system properties that ITableEntity requires,
 * plus three integer columns and one text column, each kept in a private backing field.
 */
using System;

namespace AlleNo.Extensions;

internal class TableRecordEntity : Azure.Data.Tables.ITableEntity
{
    private string partitionKey;
    private string rowKey;
    private DateTimeOffset? timestamp;
    private Azure.ETag eTag;
    private int intValue1;
    private int intValue2;
    private int intValue3;
    private string textValue;

    public string PartitionKey { get => partitionKey; set => partitionKey = value; }
    public string RowKey { get => rowKey; set => rowKey = value; }
    public DateTimeOffset? Timestamp { get => timestamp; set => timestamp = value; }
    public Azure.ETag ETag { get => eTag; set => eTag = value; }

    /// <summary>
    /// The Tables client maps public properties to columns by name, so renaming these renames the
    /// stored columns, and rows that were already saved would no longer fill them.
    /// </summary>
    public int akggry { get => intValue1; set => intValue1 = value; }
    public int akggrz { get => intValue2; set => intValue2 = value; }
    public int akggsa { get => intValue3; set => intValue3 = value; }
    public string akggsb { get => textValue; set => textValue = value; }
}
