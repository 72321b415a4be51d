/*
 * Builds a snapshot of the current process's runtime, OS, processor and identity values and turns
 * it into indented JSON. Create fills runtime and hardware values from RuntimeInformation and
 * Environment, takes the machine, project and custom values from qmdzgm, and stores the caller's
 * name, a product value and the product's assembly version in members inherited from qmdzhq.
 * GetOsInformation formats the details returned by qmdzhy and falls back to Environment.OSVersion
 * when there are none. ToString serializes the instance with settings from qmdzjx.
 */
#nullable enable
using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Newtonsoft.Json;

namespace AlleNo.Extensions;
#pragma warning disable
[UsageDataAttribute("DevSeatData")]
internal class UsageData : qmdzhq<UsageData>
{
    [JsonProperty(PropertyName = "DotnetVersion")]
    public string? DotnetVersion { get => dotnetVersion; set => dotnetVersion = value; }
    [JsonProperty(PropertyName = "OsArchitecture")]
    public string? OsArchitecture { get => osArchitecture; set => osArchitecture = value; }
    [JsonProperty(PropertyName = "ProcessorCount")]
    public int ProcessorCount { get => processorCount; set => processorCount = value; }
    [JsonProperty(PropertyName = "ProcessorArchitecture")]
    public string? ProcessorArchitecture { get => processorArchitecture; set => processorArchitecture = value; }
    [JsonProperty(PropertyName = "MachineId")]
    public string? MachineId { get => machineId; set => machineId = value; }
    [JsonProperty(PropertyName = "IpAddress")]
    public string? IpAddress { get => ipAddress; set => ipAddress = value; }
    [JsonProperty(PropertyName = "ProjectId")]
    public string? ProjectId { get => projectId; set => projectId = value; }
    [JsonProperty("OsInformation")]
    public string? OsInformation { get => osInformation; set => osInformation = value; }
    [JsonProperty("Location")]
    public string? Location { get => location; set => location = value; }
    [JsonProperty("TimeZone")]
    public string? TimeZone { get => timeZone; set => timeZone = value; }
    [JsonProperty("CustomData")]
    public string? CustomData { get => customData; set => customData = value; }

    #region Private Fields

    /// <summary>
    /// The string fields start as empty strings, so an instance built without Create holds ""
    /// rather than null until a setter assigns null; processorCount starts at 0.
    /// </summary>
    private string? dotnetVersion = "";
    private string? osArchitecture = "";
    private int processorCount;
    private string? processorArchitecture = "";
    private string? machineId = "";
    private string? ipAddress = "";
    private string? projectId = "";
    private string? osInformation = "";
    private string? location = "";
    private string? timeZone = "";
    private string? customData = "";

    #endregion

    /// <summary>
    /// Passes a null location, which the three-argument overload stores as an empty Location.
    /// </summary>
    public static UsageData Create(string name, qmdzia product)
    {
        return Create(name, product, null);
    }

    /// <summary>
    /// Every property except IpAddress and TimeZone is filled here, so those two keep their
    /// empty-string defaults.
    /// </summary>
    public static UsageData Create(string name, qmdzia product, string? location)
    {
        // The version comes from parsing the full name of product.rkqsed; when that name carries
        // no version, Version is null and vxwrtr gets "".
        return new UsageData
        {
            DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
            OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "",
            ProcessorCount = Environment.ProcessorCount,
            ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "",
            MachineId = qmdzgm.lxxeuq(),
            vxwrtt = name,
            vxwrts = product.rkqsef,
            vxwrtr = new AssemblyName(product.rkqsed.FullName).Version?.ToString() ?? "",
            OsInformation = GetOsInformation(),
            ProjectId = qmdzgm.lxxeus(),
            Location = location ?? "",
            CustomData = qmdzgm.lxxeur()
        };
    }

    /// <summary>
    /// The JsonProperty names above become the keys, and the settings built by qmdzjx for indented
    /// formatting spread the output over several lines.
    /// </summary>
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this, qmdzjx.akunde(Newtonsoft.Json.Formatting.Indented));
    }

    /// <summary>
    /// Returns one of three shapes: the Environment.OSVersion text when qmdzhy returns null, a
    /// three-value format when kindwt is set, or a two-value format otherwise.
    /// </summary>
    private static string GetOsInformation()
    {
        var osInfo = qmdzhy.haunjo();

        if (osInfo == null)
        {
            return Environment.OSVersion.ToString();
        }

        // When kindwt is null or empty it is left out entirely, rather than leaving an empty slot
        // in the three-value format.
        if (!string.IsNullOrEmpty(osInfo.kindwt))
        {
            return string.Format(qmdzjw.akundb(7218), osInfo.kindwq, osInfo.kindws, osInfo.kindwt);
        }

        return string.Format(qmdzjw.akundb(7168), osInfo.kindwq, osInfo.kindws);
    }
}
