/*
 * Carries the machine ID, license key and project ID of a validation request and renders them as
 * JSON from ToString.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using fhawrc = IronXL.fhawrc;

namespace AlleNo.Extensions;

internal class LicenseValidationRequest : fhawnp
{
    private string MachineId;
    private string LicenseKey;

    public override string ToString() // toJsonString
    {
        var final_json = JsonConvert.SerializeObject(this);

        return final_json;
    }

    [JsonProperty("MachineId")]
    public string MachineIdDP
    {
        get => MachineId;
        set => MachineId = value;
    }
    
    [JsonProperty("LicenseKey")]
    public string LicenseKeyDP
    {
        get => LicenseKey;
        set => LicenseKey = value;
    }

    /// <summary>
    /// Starts as an empty string, so the JSON holds "" here while an unset MachineId or LicenseKey
    /// is written as null.
    /// </summary>
    private string ProjectId = "";

    [JsonProperty("ProjectId")]
    public string ProjectIdDP
    {
        get => ProjectId;
        set => ProjectId = value;
    }
}
