/*
 * Holds one blocked-license record for Newtonsoft.Json. Each property is backed by a private field
 * and tied to a JSON key by its JsonProperty name, so renaming a property leaves the serialized
 * key unchanged. The constructor sets the InternalBlockList default first. A key present in the
 * input JSON then overwrites its default, while absent keys keep theirs.
 */
using System;
using Babel.Licensing;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class BlockedLicenseInfo : nknuse
{
    private string? licenseKey;

    private string? message;

    private DateTime? dateFrom;

    private DateTime? dateTo;

    private bool internalBlockList;

    private nknusz blockType;

    [JsonProperty("LicenseKey")]
    public string? LicenseKey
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

    [JsonProperty("Message")]
    public string? Message
    {
        get
        {
            return message;
        }
        set
        {
            message = value;
        }
    }

    [JsonProperty("DateFrom")]
    public DateTime? DateFrom
    {
        get
        {
            return dateFrom;
        }
        set
        {
            dateFrom = value;
        }
    }

    [JsonProperty("DateTo")]
    public DateTime? DateTo
    {
        get
        {
            return dateTo;
        }
        set
        {
            dateTo = value;
        }
    }

    [JsonProperty("InternalBlockList")]
    public bool InternalBlockList
    {
        get
        {
            return internalBlockList;
        }
        set
        {
            internalBlockList = value;
        }
    }

    [JsonProperty("BlockType")]
    public nknusz BlockType
    {
        get
        {
            return blockType;
        }
        set
        {
            blockType = value;
        }
    }

    public BlockedLicenseInfo()
    {
        // Runs before Newtonsoft.Json assigns any properties, so this value survives only when the
        // JSON has no InternalBlockList key.
        internalBlockList = nknuvs.gpkltw(1) != 0;
    }
}
