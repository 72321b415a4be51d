/*
 * Defines the JSON and Azure Table shapes for license limits, per-machine usage, blocks, license
 * records and usage events. LicenseLimits and LicenseMachineUsage are plain JSON shapes, and
 * LicenseMachineUsage and LicenseEntity can each parse a JSON array into a list. The two entity
 * classes with initialized keys fill PartitionKey, RowKey, Timestamp and ETag when constructed, so
 * a new instance can be written without setting them. No state is shared between instances.
 */
using System;
using System.Collections.Generic;
using Azure;
using Azure.Data.Tables;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Limits attached to one license key. UpgradeUrl starts as an empty string rather than null.
/// </summary>
internal class LicenseLimits
{
    [JsonProperty("LicenseKey")]
    public string LicenseKey { get; set; }

    [JsonProperty(PropertyName = "DevLimit")]
    public int DevLimit { get; set; }

    [JsonProperty(PropertyName = "LocationLimit")]
    public int LocationLimit { get; set; }

    [JsonProperty(PropertyName = "ProjectLimit")]
    public int ProjectLimit { get; set; }

    [JsonProperty(PropertyName = "UpgradeURL")]
    public string UpgradeUrl { get; set; } = "";
}
/// <summary>
/// Same limits as LicenseLimits plus the machines counted against the key. Machines starts empty,
/// so a missing "Machines" field gives an empty list.
/// </summary>
internal class LicenseMachineUsage
{
    [JsonProperty("LicenseKey")]
    public string LicenseKey { get; set; }

    [JsonProperty("DevLimit")]
    public int DevLimit { get; set; }

    [JsonProperty("ProjectLimit")]
    public int ProjectLimit { get; set; }

    [JsonProperty("LocationLimit")]
    public int LocationLimit { get; set; }

    [JsonProperty("Machines")]
    public List<jdnijc> Machines { get; set; } = new List<jdnijc>();


    /// <summary>
    /// Expects a JSON array of objects. The JSON literal null yields null, and malformed text makes
    /// JsonConvert throw.
    /// </summary>
    public static List<LicenseMachineUsage> FromJson(string json)
    {
        return JsonConvert.DeserializeObject<List<LicenseMachineUsage>>(json);
    }

    /// <summary>
    /// Maps three specific codes to negative results and everything else to -1. For example, 78
    /// gives -21 and 79 gives -1.
    /// </summary>
    internal static int MapStatusCode(int code)
    {
        switch (code)
        {
            case 75:
                return -17;
            case 78:
                return -21;
            case 80:
                return -24;
            default:
                return -1;
        }
    }
}
/// <summary>
/// Stored block record for a license. DateFrom and DateTo bound the block, and BlockType is null
/// unless set.
/// </summary>
internal class LicenseBlockEntity : ITableEntity, jdniij
{
    [JsonProperty("LicenseKey")]
    public string LicenseKey { get; set; }

    [JsonProperty("Message")]
    public string Message { get; set; }

    /// <summary>
    /// Every new block shares this fixed partition value, so all blocks land in one partition.
    /// </summary>
    [JsonProperty("PartitionKey")]
    public string PartitionKey { get; set; } = jdnilw.uuqnfd(17582);


    [JsonProperty("RowKey")]
    public string RowKey { get; set; } = LicenseBlockEntity.NewRowKey();

    [JsonProperty("Timestamp")]
    public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// ETag.All matches any stored ETag, so a conditional update with a default instance does not
    /// check for concurrent changes.
    /// </summary>
    [JsonProperty("ETag")]
    public ETag ETag { get; set; } = ETag.All;


    [JsonProperty("DateFrom")]
    public DateTime DateFrom { get; set; } = DateTime.SpecifyKind(new DateTime(jdnilx.uuqnfg(1062), jdnilx.uuqnfg(1), jdnilx.uuqnfg(1)), (DateTimeKind)jdnilx.uuqnfg(1));


    /// <summary>
    /// Open-ended by default, so a block with no DateTo set has no end.
    /// </summary>
    [JsonProperty("DateTo")]
    public DateTime DateTo { get; set; } = DateTime.SpecifyKind(DateTime.MaxValue, (DateTimeKind)jdnilx.uuqnfg(1));


    [JsonProperty("BlockType")]
    public jdnije? BlockType { get; set; }

    private static string NewRowKey()
    {
        return Guid.NewGuid().ToString();
    }
}
internal class LicenseEntity : ITableEntity, jdniij
{

    [JsonProperty("LicenseKey")]
    public string LicenseKey { get; set; }

    [JsonProperty("PartitionKey")]
    public string PartitionKey { get; set; } = CreatePartitionKey();


    [JsonProperty("RowKey")]
    public string RowKey { get; set; } = NewRowKey();

    [JsonProperty("Timestamp")]
    public DateTimeOffset? Timestamp { get; set; } = DateTimeOffset.UtcNow;

    [JsonProperty("ETag")]
    public ETag ETag { get; set; } = ETag.All;


    /// <summary>
    /// The limits are nullable, unlike in LicenseLimits, so a stored record can leave a limit
    /// unset.
    /// </summary>
    [JsonProperty(PropertyName = "DevLimit")]
    public int? DevLimit { get; set; }

    [JsonProperty(PropertyName = "LocationLimit")]
    public int? LocationLimit { get; set; }

    [JsonProperty(PropertyName = "ProjectLimit")]
    public int? ProjectLimit { get; set; }

    [JsonProperty(PropertyName = "UpgradeURL")]
    public string UpgradeUrl { get; set; } = "";


    [JsonProperty(PropertyName = "EmailSentAt")]
    public DateTimeOffset? EmailSentAt { get; set; }

    [JsonProperty(PropertyName = "Whitelist")]
    public bool Whitelist { get; set; }

    [JsonProperty(PropertyName = "WhitelistReason")]
    public string WhitelistReason { get; set; }

    [JsonProperty(PropertyName = "Status")]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public jdnijg? Status { get; set; } = new jdnijg?((jdnijg)jdnilx.uuqnfg(0));


    [JsonProperty(PropertyName = "BlockDate")]
    public DateTimeOffset? BlockDate { get; set; }

    private static string CreatePartitionKey()
    {
        return DateTime.UtcNow.ToString(jdnilw.uuqnfd(17242));
    }

    private static string NewRowKey()
    {
        return Guid.NewGuid().ToString();
    }


    public static List<LicenseEntity> FromJson(string json)
    {
        return JsonConvert.DeserializeObject<List<LicenseEntity>>(json);
    }
}
/// <summary>
/// Usage event record. Unlike the entities above, Timestamp and ETag start at default and null, and
/// PartitionKey is never assigned here, so callers must set it.
/// </summary>
internal class LicenseUsageEntity : jdniie, ITableEntity
{
    private string partitionKey;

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

    /// <summary>
    /// Each instance gets its own GUID row key unless one is assigned.
    /// </summary>
    private string rowKey = Guid.NewGuid().ToString();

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

    private DateTimeOffset? timestamp;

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

    private ETag etag;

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

    private string licenseKey;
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

    private string eventName;
    public string EventName
    {
        get
        {
            return eventName;
        }

        set
        {
            eventName = value;
        }
    }

    private string details;
    public string Details
    {
        get
        {
            return details;
        }

        set
        {
            details = value;
        }
    }

    private int count;

    public int Count
    {
        get
        {
            return count;
        }

        set
        {
            count = value;
        }
    }

    /// <summary>
    /// Starts empty, so Data is non-null unless the setter is given null.
    /// </summary>
    private Dictionary<string, object> data = new Dictionary<string, object>();

    public Dictionary<string, object> Data
    {
        get
        {
            return data;
        }

        set
        {
            data = value;
        }
    }
}
