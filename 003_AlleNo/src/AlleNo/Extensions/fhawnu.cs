/*
 * Holds the fields of a JSON license payload for Newtonsoft.Json. Each public property maps to the
 * JSON name in its attribute and only reads or writes a private backing field. The class extends
 * fhawnp.
 */
namespace AlleNo.Extensions;

using Newtonsoft.Json;
using System;

/// <summary>
/// Use this class to deserialize LicenseKeyData
/// </summary>
internal class fhawnu : fhawnp
{
    private string licenseKey;

    /// <summary>
    /// Gets the value.
    /// </summary>
    [JsonProperty("LicenseKey")]
    public string xuvsxk
    {
        get { return licenseKey; }
        set { licenseKey = value; }
    }

    private string message;

    /// <summary>
    /// Gets the value.
    /// </summary>

    [JsonProperty("Message")]
    public string wolhse
    {
        get { return message; }
        set { message = value; }
    }

    /// <summary>
    /// This is nullable, so a missing or null "DateFrom" stays null instead of becoming
    /// DateTime.MinValue.
    /// </summary>
    private DateTime? dateFrom;

    [JsonProperty("DateFrom")]
    public DateTime? wolhsf
    {
        get { return dateFrom; }
        set { dateFrom = value; }
    }

    private DateTime? dateTo;

    [JsonProperty("DateTo")]
    public DateTime? wolhsg
    {
        get { return dateTo; }
        set { dateTo = value; }
    }

    private bool internalBlockList;

    [JsonProperty("InternalBlockList")]
    public bool wolhsh
    {
        get { return internalBlockList; }
        set { internalBlockList = value; }
    }

    private fhawok blockType;

    [JsonProperty("BlockType")]
    public fhawok wolhsi
    {
        get { return blockType; }
        set { blockType = value; }
    }

    /// <summary>
    /// Newtonsoft.Json runs this parameterless constructor before it applies the JSON values, so a
    /// payload that omits "InternalBlockList" leaves wolhsh true rather than the bool default of
    /// false.
    /// </summary>
    public fhawnu()
    {
        internalBlockList = true;
    }
}
