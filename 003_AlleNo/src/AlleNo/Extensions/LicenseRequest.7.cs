/*
 * Request payload that pairs a machine id and a license key with a project id; ToString serializes
 * it to JSON.
 */
using Newtonsoft.Json;
namespace AlleNo.Extensions;
internal class LicenseRequest : trjkyf
{
    private string machineId;
    private string licenseKey;
    [JsonProperty("MachineId")]
    public string MachineId
    {
        get
        {
            return machineId;
        }
        set
        {
            machineId = value;
        }
    }
    [JsonProperty("LicenseKey")]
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
    [JsonProperty("ProjectId")]
    public string ProjectId
    {
        get
        {
            return projectId;
        }
        set
        {
            projectId = value;
        }
    }
    /// <summary>
    /// Any public properties inherited from trjkyf are serialized alongside these three.
    /// </summary>
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this);
    }
    /// <summary>
    /// Defaults to an empty string, so an unset ProjectId serializes as "" rather than null.
    /// </summary>
    private string projectId = "";
}
