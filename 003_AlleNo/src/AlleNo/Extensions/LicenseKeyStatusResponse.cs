/*
 * Reply describing a license key's status and limits, read from JSON, plus a static GetCode that
 * maps an int to a negative code. Every value field is nullable, so a key missing from the JSON
 * stays null instead of reading as false or zero. ToString writes the object back out as JSON.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class LicenseKeyStatusResponse : LicensingApiModel
{
	private string licenseKey;

	private System.Nullable<LicenseKeyStatus> status;

	private int? devLimit;

	private int? locationLimit;

	private int? projectLimit;

	private string upgradeUrl;

	private bool? whitelist;

	private string whitelistReason;

	private bool? overuse;

	private bool? emailSent;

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

	[JsonProperty("Status")]
	public LicenseKeyStatus? Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}

	[JsonProperty("DevLimit")]
	public int? DevLimit
	{
		get
		{
			return devLimit;
		}
		set
		{
			devLimit = value;
		}
	}

	[JsonProperty("LocationLimit")]
	public int? LocationLimit
	{
		get
		{
			return locationLimit;
		}
		set
		{
			locationLimit = value;
		}
	}

	[JsonProperty("ProjectLimit")]
	public int? ProjectLimit
	{
		get
		{
			return projectLimit;
		}
		set
		{
			projectLimit = value;
		}
	}

	[JsonProperty("UpgradeURL")]
	public string UpgradeUrl
	{
		get
		{
			return upgradeUrl;
		}
		set
		{
			upgradeUrl = value;
		}
	}

	[JsonProperty("Whitelist")]
	public bool? Whitelist
	{
		get
		{
			return whitelist;
		}
		set
		{
			whitelist = value;
		}
	}

	[JsonProperty("WhitelistReason")]
	public string WhitelistReason
	{
		get
		{
			return whitelistReason;
		}
		set
		{
			whitelistReason = value;
		}
	}

	[JsonProperty("Overuse")]
	public bool? Overuse
	{
		get
		{
			return overuse;
		}
		set
		{
			overuse = value;
		}
	}

	[JsonProperty("EmailSent")]
	public bool? EmailSent
	{
		get
		{
			return emailSent;
		}
		set
		{
			emailSent = value;
		}
	}

	public override string ToString()
	{
		return Newtonsoft.Json.JsonConvert.SerializeObject(this);
	}

	/// <summary>
	/// Switches on value minus 90, so only inputs from 90 to 108 with a listed offset get a
	/// specific code: 93 gives offset 3 and -55, and 108 gives offset 18 and -9. Every other input,
	/// 91 included, returns -1, so a result of -1 can't tell a listed value from an unlisted one.
	/// </summary>
	internal static int GetCode(int value)
	{
		int result;
		switch (value - 90)
		{
		case 0:
			result = -3;
			break;
		case 1:
			result = -1;
			break;
		case 3:
			result = -55;
			break;
		case 5:
			result = -63;
			break;
		case 6:
			result = -7;
			break;
		case 7:
			result = -54;
			break;
		case 8:
			result = -13;
			break;
		case 9:
			result = -62;
			break;
		case 13:
			result = -60;
			break;
		case 14:
			result = -50;
			break;
		case 15:
			result = -58;
			break;
		case 18:
			result = -9;
			break;
		default:
			result = -1;
			break;
		}
		return result;
	}
}
