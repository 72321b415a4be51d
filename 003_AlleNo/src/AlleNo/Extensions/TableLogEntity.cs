/*
 * Carries one log entry as an Azure Table row. Each instance gets a new GUID row key, and
 * PartitionKey is left for the caller to set.
 */
namespace AlleNo.Extensions;

internal class TableLogEntity : ffeuly, Azure.Data.Tables.ITableEntity
{
    public string PartitionKey { get; set; }
    public string RowKey { get; set; } = System.Guid.NewGuid().ToString();
    public System.DateTimeOffset? Timestamp { get; set; }
    public Azure.ETag ETag { get; set; }
    public string xunlhy { get; set; }
    public string xunlhx { get; set; }
    public string xunlhz { get; set; }
    public int xunlia { get; set; }
    /// <summary>
    /// Starts empty, so entries can be added without a null check.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, object> xunlib { get; set; } = new System.Collections.Generic.Dictionary<string, object>();
}
