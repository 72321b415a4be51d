/*
 * Holds the server's answer to a license request: the key's state, usage limits, an upgrade link,
 * and the whitelist and overuse flags. Every field is nullable, so members absent from the JSON
 * stay null. ToString writes it back as compact JSON, while the request writes indented JSON.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class DevelopmentLicenseResponse : BaseResponse
{
    [JsonProperty("LicenseKey")]
    public string? LicenseKey { get; set; }

    [JsonProperty("Status")]
    public MasterLicenseState? Status { get; set; }

    [JsonProperty("DevLimit")]
    public int? DevLimit { get; set; }

    [JsonProperty("LocationLimit")]
    public int? LocationLimit { get; set; }

    [JsonProperty("ProjectLimit")]
    public int? ProjectLimit { get; set; }

    [JsonProperty("UpgradeURL")]
    public string? UpgradeURL { get; set; }

    [JsonProperty("Whitelist")]
    public bool? Whitelist { get; set; }

    [JsonProperty("WhitelistReason")]
    public string? WhitelistReason { get; set; }

    [JsonProperty("Overuse")]
    public bool? Overuse { get; set; }

    [JsonProperty("EmailSent")]
    public bool? EmailSent { get; set; }


    /// <inheritdoc />
    public override string ToString()
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this);
    }
}
