using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Holds one JSON block-list record for a license key, with an optional date range and message,
/// built on qmdzgp.
/// </summary>
internal class LicenseBlockEntry : qmdzgp
{
    [JsonProperty("LicenseKey")]
    public string LicenseKey { get; set; }

    [JsonProperty("Message")]
    public string Message { get; set; }

    [JsonProperty("DateFrom")]
    public DateTime? DateFrom { get; set; }

    [JsonProperty("DateTo")]
    public DateTime? DateTo { get; set; }

    /// <summary>
    /// Stays true when the JSON omits this field.
    /// </summary>
    [JsonProperty("InternalBlockList")]
    public bool InternalBlockList { get; set; } = true;
}
