/*
 * Captures the current machine name and OS version string when the object is created, and
 * serializes them as indented JSON under their JsonProperty names.
 */
using System;

using Newtonsoft.Json;

namespace AlleNo.Extensions;
#pragma warning disable
[UsageDataAttribute("MachineInformation")]
internal class MachineInformation
{
    [JsonProperty("MachineName")]
    public string? MachineName { get => machineName; set => machineName = value; }
    [JsonProperty("OSVersion")]
    public string? OSVersion { get => osVersion; set => osVersion = value; }

    private string? machineName;
    private string? osVersion;

    /// <summary>
    /// The values are read once here, so later changes to the environment do not show up in this
    /// instance.
    /// </summary>
    public MachineInformation()
    {
        MachineName = Environment.MachineName;
        OSVersion = Environment.OSVersion.ToString();
    }

    public override string ToString()
    {
        return JsonConvert.SerializeObject(this, qmdzjx.akunde(Newtonsoft.Json.Formatting.Indented));
    }
}
