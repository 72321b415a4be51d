/*
 * Holds a license's status row for Azure Table Storage and its JSON form, where the attribute
 * names set the JSON keys. Both table keys are generated when the object is constructed, and
 * ParseList builds these objects from a JSON array.
 */
namespace AlleNo.Extensions;

internal class LicenseStatusEntity : Azure.Data.Tables.ITableEntity, ffeumd
{
    [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
    public string? xunlhy { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute("PartitionKey")]
    public string? PartitionKey { get; set; } = CreatePartitionKey();
    [Newtonsoft.Json.JsonPropertyAttribute("RowKey")]
    public string? RowKey { get; set; } = CreateRowKey();
    [Newtonsoft.Json.JsonPropertyAttribute("Timestamp")]
    public System.DateTimeOffset? Timestamp { get; set; } = System.DateTimeOffset.UtcNow;
    [Newtonsoft.Json.JsonPropertyAttribute("ETag")]
    public Azure.ETag ETag { get; set; } = Azure.ETag.All;
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "DevLimit")]
    public int? DevLimitInclusive { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "LocationLimit")]
    public int? LocationLimitInclusive { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "ProjectLimit")]
    public int? ProjectLimitInclusive { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "UpgradeURL")]
    public string UpgradeUrl { get; set; } = "";
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "EmailSentAt")]
    public System.DateTimeOffset? EmailSentAt { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Whitelist")]
    public bool Whitelist { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "WhitelistReason")]
    public string? WhitelistReason { get; set; }
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "Status")]
    [Newtonsoft.Json.JsonConverterAttribute(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public ffeumz? Status { get; set; } = ffeumz.ffeuoh;
    [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "BlockDate")]
    public System.DateTimeOffset? BlockDate { get; set; }

    private static string CreatePartitionKey()
    {
        return System.DateTime.UtcNow.ToString(ffeupp.oktnyk(2991));
    }

    private static string CreateRowKey()
    {
        return System.Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Newtonsoft runs the property initializers before it copies the JSON fields. An element
    /// without RowKey therefore gets a fresh GUID, and one without Status keeps ffeumz.ffeuoh. JSON
    /// null yields null.
    /// </summary>
    public static System.Collections.Generic.List<LicenseStatusEntity>? ParseList(string json)
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<LicenseStatusEntity>?>(json);
    }
}
