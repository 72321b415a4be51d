/*
 * Request body carrying a license key: machine id, key and project id, which ToString serializes
 * to JSON under the attribute key names.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class LicenseKeyRequest : LicensingApiModel
{
	private string machineId;

	private string licenseKey;

	/// <summary>
	/// Starts as an empty string, so an unset project is written as "" rather than null.
	/// </summary>
	private string projectId = "";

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

	public override string ToString()
	{
		return Newtonsoft.Json.JsonConvert.SerializeObject(this);
	}
}
