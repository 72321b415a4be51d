/*
 * Carries the fields of a license check request and builds them in two ways: from local values
 * through Create, or from a query string through FromString. The request can be turned back into a
 * query string or into indented JSON. ToQueryString writes the license key, machine, project,
 * location and development flag as key=value pairs that FromString can read back.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class DevelopmentLicenseRequest : BaseResponse
{
    [JsonProperty("LicenseKey")]
    public string? LicenseKey { get; set; }

    [JsonProperty("OnlyValidate")]
    public bool OnlyValidate { get; set; }

    [JsonProperty("GetSubStatus")]
    public bool GetSubStatus { get; set; }

    /// <summary>
    /// Returns the text before the first hyphen of the key, so "ABC-123" gives "ABC". A key with no
    /// hyphen is returned whole, and a null key gives an empty string.
    /// </summary>
    public string LicenseKeyPrefix
    {
        get
        {
            if (LicenseKey != null)
            {
                return LicenseKey.Split('-')[0];
            }
            return "";
        }
    }

    [JsonProperty("MachineId")]
    public string? MachineId { get; set; }

    [JsonProperty("ProjectId")]
    public string? ProjectId { get; set; }

    [JsonProperty("Location")]
    public string? Location { get; set; }

    [JsonProperty("DevelopmentEnvironmentDetected")]
    public bool? DevelopmentEnvironmentDetected { get; set; }

    /// <summary>
    /// MachineId and ProjectId come from the MachineId helper and the development flag from
    /// DevelopmentEnvironmentChecker, all read when this is called. Location stays null when it is
    /// left out.
    /// </summary>
    public static DevelopmentLicenseRequest Create<T>(string licenseKey, string location = null)
    {
        return new DevelopmentLicenseRequest()
        {
            LicenseKey = licenseKey,
            MachineId = global::AlleNo.Extensions.MachineId.GetPersistedID(),
            ProjectId = global::AlleNo.Extensions.MachineId.ProgramName(),
            Location = location,
            DevelopmentEnvironmentDetected = DevelopmentEnvironmentChecker.IsDevelopmentEnvironment()
        };
    }


    public static DevelopmentLicenseRequest FromString(string _)
    {
        var request = new DevelopmentLicenseRequest();

        var ParsedQueryString = _.TrimStart('?')
                                .Split('&');


        foreach (var pair in ParsedQueryString)
        {
            var Arguments = pair.Split('=');
            // Pairs with no '=' or with more than one are skipped, so "a=b=c" is ignored entirely.
            if (Arguments.Length != 2)
            {
                continue;
            }

            var paramName = Arguments.Length >= 1 ? Arguments[0] : "";
            var paramValue = Arguments.Length >= 2 ? Arguments[1] : "";

            switch (paramName)
            {
                
case "LicenseKey":
request.LicenseKey = paramValue;
break;

case "GetSubStatus":
// Only the integer 1 sets the flag; a non-numeric value makes int.Parse throw out of FromString.
request.GetSubStatus = int.Parse(paramValue) == 1;
break;

case "MachineId":
request.MachineId = paramValue;
break;

case "ProjectId":
request.ProjectId = paramValue;
break;

case "Location":
request.Location = paramValue;
break;

case "DevelopmentEnvironmentDetected":
// bool.Parse accepts "True" or "false" in any letter case, which matches what ToQueryString
// writes; any other text throws.
request.DevelopmentEnvironmentDetected = bool.Parse(paramValue);
break;
            }
        }
        
        
        return request;
    }

    public string ToQueryString()
    {
        return ""
               + $"?LicenseKey={LicenseKey}"
               + $"&MachineId={MachineId}"
               + $"&ProjectId={ProjectId}"
               + $"&Location={Location}"
               + $"&DevelopmentEnvironmentDetected={DevelopmentEnvironmentDetected?.ToString()}"
               + "";
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
    }
}
