/*
 * Describes a license block as an Azure Table entity that Newtonsoft can also read and write as
 * JSON under the names in its attributes. A new instance already has the shared default partition
 * key, a unique row key and a date window that is open at the upper end.
 */
namespace AlleNo.Extensions;

internal class LicenseBlockEntity : Azure.Data.Tables.ITableEntity, ffeumd
{
    [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
    public string? xunlhy { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute("Message")]
    public string? Message { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute("PartitionKey")]
    public string? PartitionKey { get; set; } = ffeupp.oktnyk(2979);
    [Newtonsoft.Json.JsonPropertyAttribute("RowKey")]
    public string? RowKey { get; set; } = CreateRowKey();
    [Newtonsoft.Json.JsonPropertyAttribute("Timestamp")]
    public System.DateTimeOffset? Timestamp { get; set; } = System.DateTimeOffset.UtcNow;
    [Newtonsoft.Json.JsonPropertyAttribute("ETag")]
    public Azure.ETag ETag { get; set; } = Azure.ETag.All;
    [Newtonsoft.Json.JsonPropertyAttribute("DateFrom")]
    public System.DateTime DateFrom { get; set; } = System.DateTime.SpecifyKind(new System.DateTime(ffeupq.oktnyn(1062), ffeupq.oktnyn(1), ffeupq.oktnyn(1)), (System.DateTimeKind)ffeupq.oktnyn(1));
    [Newtonsoft.Json.JsonPropertyAttribute("DateTo")]
    public System.DateTime DateTo { get; set; } = System.DateTime.SpecifyKind(System.DateTime.MaxValue, (System.DateTimeKind)ffeupq.oktnyn(1));
    [Newtonsoft.Json.JsonPropertyAttribute("BlockType")]
    public TorteNo.Common.Data.BlockType? BlockType { get; set; }

    private static string CreateRowKey()
    {
        return System.Guid.NewGuid().ToString();
    }
}
