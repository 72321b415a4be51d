/*
 * Holds a license status reply read from JSON by Newtonsoft, with each property bound to the JSON
 * name given in its attribute.
 */
using System;
using Newtonsoft.Json;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
internal class LicenseStatusResponse : ServiceResponse
{
    private string licenseKey;
    [JsonProperty("LicenseKey")]
    public string LicenseKey { get => licenseKey; set => this.licenseKey = value; }

    private string message;
    [JsonProperty("Message")]
    public string Message { get => message; set => this.message = value; }

    /// <summary>
    /// These are nullable, so the dates stay null when the reply leaves them out.
    /// </summary>
    private DateTime? dateFrom;
    [JsonProperty("DateFrom")]
    public DateTime? DateFrom { get => dateFrom; set => this.dateFrom = value; }

    private DateTime? dateTo;
    [JsonProperty("DateTo")]
    public DateTime? DateTo { get => dateTo; set => this.dateTo = value; }

    private bool internalBlockList;
    [JsonProperty("InternalBlockList")]
    public bool InternalBlockList { get => internalBlockList; set => this.internalBlockList = value; }

    /// <summary>
    /// InternalBlockList starts true, so a reply that omits the field leaves it true rather than
    /// false.
    /// </summary>
    public LicenseStatusResponse() { internalBlockList = true; }
}
}
