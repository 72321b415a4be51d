using System;
using System.Collections.Generic;
using Azure;
using Azure.Data.Tables;
using TorteNo.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#nullable disable

namespace AlleNo.Extensions;

/// <summary>
/// License limits of a key.
/// </summary>
internal class LicenseLimitsPayload
{
	private string licenseKey;

	private int devLimit;

	private int locationLimit;

	private int projectLimit;

	/// <summary>
	/// The empty-string default makes an unset URL serialize as "" rather than null.
	/// </summary>
	private string upgradeUrl = "";

	/// <summary>
	/// Gets or sets the license Key.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the dev limit.
	/// </summary>
	[JsonProperty(PropertyName = "DevLimit")]
	public int DevLimit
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

	/// <summary>
	/// Gets or sets the location limit.
	/// </summary>
	[JsonProperty(PropertyName = "LocationLimit")]
	public int LocationLimit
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

	/// <summary>
	/// Gets or sets the project limit.
	/// </summary>
	[JsonProperty(PropertyName = "ProjectLimit")]
	public int ProjectLimit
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

	/// <summary>
	/// Gets or sets the upgrade URL.
	/// </summary>
	[JsonProperty(PropertyName = "UpgradeURL")]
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
}

/// <summary>
/// License limits of a key with its machines.
/// </summary>
internal class LicenseMachines
{
	private string licenseKey;

	private int devLimit;

	private int projectLimit;

	private int locationLimit;

	/// <summary>
	/// The list starts empty, so Machines is non-null when the JSON omits the property. An explicit
	/// JSON null still replaces it with null.
	/// </summary>
	private List<MachineInfo> machines = new List<MachineInfo>();

	/// <summary>
	/// Gets or sets the license Key.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the dev limit.
	/// </summary>
	[JsonProperty("DevLimit")]
	public int DevLimit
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

	/// <summary>
	/// Gets or sets the project limit.
	/// </summary>
	[JsonProperty("ProjectLimit")]
	public int ProjectLimit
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

	/// <summary>
	/// Gets or sets the location limit.
	/// </summary>
	[JsonProperty("LocationLimit")]
	public int LocationLimit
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

	/// <summary>
	/// Gets or sets the machines.
	/// </summary>
	[JsonProperty("Machines")]
	public List<MachineInfo> Machines
	{
		get
		{
			return machines;
		}
		set
		{
			machines = value;
		}
	}

	/// <summary>
	/// Deserializes json string into the object.
	/// </summary>
	/// <param name="json">The json to deserialize.</param>
	/// <returns>The updated object.</returns>
	public static List<LicenseMachines> FromJson(string json)
	{
		return JsonConvert.DeserializeObject<List<LicenseMachines>>(json);
	}
}

/// <summary>
/// Information about a machine.
/// </summary>
internal class MachineInfo
{
	private string machineId;

	private string machineName;

	private string ipAddress;

	private string osVersion;

	/// <summary>
	/// This is null when the JSON has no timestamp, so readers must not assume a time is present.
	/// </summary>
	private DateTimeOffset? timestamp;

	private string status;

	/// <summary>
	/// Gets or sets the machine identifier.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the machine name.
	/// </summary>
	[JsonProperty("MachineName")]
	public string MachineName
	{
		get
		{
			return machineName;
		}
		set
		{
			machineName = value;
		}
	}

	/// <summary>
	/// Gets or sets the ip address.
	/// </summary>
	[JsonProperty("IpAddress")]
	public string IpAddress
	{
		get
		{
			return ipAddress;
		}
		set
		{
			ipAddress = value;
		}
	}

	/// <summary>
	/// Gets or sets the os version.
	/// </summary>
	[JsonProperty("OSVersion")]
	public string OsVersion
	{
		get
		{
			return osVersion;
		}
		set
		{
			osVersion = value;
		}
	}

	/// <summary>
	/// Gets or sets the timestamp.
	/// </summary>
	[JsonProperty("Timestamp")]
	public DateTimeOffset? Timestamp
	{
		get
		{
			return timestamp;
		}
		set
		{
			timestamp = value;
		}
	}

	/// <summary>
	/// Gets or sets the status.
	/// </summary>
	[JsonProperty("Status")]
	public string Status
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
}

/// <summary>
/// Block entry of a license key.
/// </summary>
internal class LicenseBlock : ITableEntity, epdfji
{
	private string licenseKey;

	private string message;

	private BlockType? blockType;

	/// <summary>
	/// Every block entry starts in the same fixed partition, so they can all be queried together
	/// until PartitionKey is set.
	/// </summary>
	private string partitionKey = epdfnd.vyicfx(60699);

	/// <summary>
	/// Each new instance gets a fresh GUID row key, so saving a newly built entry always adds a
	/// row. When a stored row is read back, its key replaces this default through the setter.
	/// </summary>
	private string rowKey = NewRowKey();

	/// <summary>
	/// Timestamp is maintained by the table service on write. This default only matters for an
	/// object that has not been read from the table.
	/// </summary>
	private DateTimeOffset? timestamp = DateTimeOffset.UtcNow;

	/// <summary>
	/// ETag.All matches any stored version. An update sent with this default therefore overwrites
	/// the row whatever it holds, unless the ETag read from the table is assigned first.
	/// </summary>
	private ETag etag = ETag.All;

	/// <summary>
	/// The Kind is fixed here so that DateFrom and DateTo carry the same DateTimeKind when
	/// serialized and compared.
	/// </summary>
	private DateTime dateFrom = DateTime.SpecifyKind(new DateTime(epdfne.vyicga(1058), epdfne.vyicga(1), epdfne.vyicga(1)), (DateTimeKind)epdfne.vyicga(1));

	/// <summary>
	/// DateTime.MaxValue leaves the block period open-ended unless DateTo is set.
	/// </summary>
	private DateTime dateTo = DateTime.SpecifyKind(DateTime.MaxValue, (DateTimeKind)epdfne.vyicga(1));

	/// <summary>
	/// Gets or sets the license Key.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the message.
	/// </summary>
	[JsonProperty("Message")]
	public string Message
	{
		get
		{
			return message;
		}
		set
		{
			message = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("PartitionKey")]
	public string PartitionKey
	{
		get
		{
			return partitionKey;
		}
		set
		{
			partitionKey = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("RowKey")]
	public string RowKey
	{
		get
		{
			return rowKey;
		}
		set
		{
			rowKey = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("Timestamp")]
	public DateTimeOffset? Timestamp
	{
		get
		{
			return timestamp;
		}
		set
		{
			timestamp = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("ETag")]
	public ETag ETag
	{
		get
		{
			return etag;
		}
		set
		{
			etag = value;
		}
	}

	/// <summary>
	/// Gets or sets the date when the specified key should start being valid.
	/// </summary>
	[JsonProperty("DateFrom")]
	public DateTime DateFrom
	{
		get
		{
			return dateFrom;
		}
		set
		{
			dateFrom = value;
		}
	}

	/// <summary>
	/// Gets or sets the date when the specified key should expire.
	/// </summary>
	[JsonProperty("DateTo")]
	public DateTime DateTo
	{
		get
		{
			return dateTo;
		}
		set
		{
			dateTo = value;
		}
	}

	/// <summary>
	/// Gets or sets the block type.
	/// </summary>
	[JsonProperty("BlockType")]
	public BlockType? Block
	{
		get
		{
			return blockType;
		}
		set
		{
			blockType = value;
		}
	}

	private static string NewRowKey()
	{
		return Guid.NewGuid().ToString();
	}
}

/// <summary>
/// Summary entity of a license key.
/// </summary>
internal class LicenseSummary : ITableEntity, epdfji
{
	private string licenseKey;

	/// <summary>
	/// The partition key comes from the UTC time at construction, formatted with a fixed pattern.
	/// Summaries created at different times can therefore fall into different partitions, and a
	/// lookup needs the stored key, not a recomputed one.
	/// </summary>
	private string partitionKey = NewPartitionKey();

	private string rowKey = NewRowKey();

	private DateTimeOffset? timestamp = DateTimeOffset.UtcNow;

	private ETag etag = ETag.All;

	/// <summary>
	/// Unlike LicenseLimitsPayload, these limits are nullable. A limit missing from the JSON stays
	/// null here instead of becoming 0.
	/// </summary>
	private int? devLimit;

	private int? locationLimit;

	private int? projectLimit;

	/// <summary>
	/// The empty-string default makes an unset URL serialize as "" rather than null.
	/// </summary>
	private string upgradeUrl = "";

	private DateTimeOffset? emailSentAt;

	private bool whitelist;

	private string whitelistReason;

	/// <summary>
	/// Status starts at the enum member whose value is 0, not null. A new summary serializes with a
	/// status even if none was set.
	/// </summary>
	private epdfkk? status = (epdfkk)epdfne.vyicga(0);

	private DateTimeOffset? blockDate;

	/// <summary>
	/// Gets or sets the license Key.
	/// </summary>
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

	/// <inheritdoc />
	[JsonProperty("PartitionKey")]
	public string PartitionKey
	{
		get
		{
			return partitionKey;
		}
		set
		{
			partitionKey = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("RowKey")]
	public string RowKey
	{
		get
		{
			return rowKey;
		}
		set
		{
			rowKey = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("Timestamp")]
	public DateTimeOffset? Timestamp
	{
		get
		{
			return timestamp;
		}
		set
		{
			timestamp = value;
		}
	}

	/// <inheritdoc />
	[JsonProperty("ETag")]
	public ETag ETag
	{
		get
		{
			return etag;
		}
		set
		{
			etag = value;
		}
	}

	/// <summary>
	/// Gets or sets the dev limit.
	/// </summary>
	[JsonProperty(PropertyName = "DevLimit")]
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

	/// <summary>
	/// Gets or sets the location limit.
	/// </summary>
	[JsonProperty(PropertyName = "LocationLimit")]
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

	/// <summary>
	/// Gets or sets the project limit.
	/// </summary>
	[JsonProperty(PropertyName = "ProjectLimit")]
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

	/// <summary>
	/// Gets or sets the upgrade URL.
	/// </summary>
	[JsonProperty(PropertyName = "UpgradeURL")]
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

	/// <summary>
	/// Gets or sets the email sent time.
	/// </summary>
	[JsonProperty(PropertyName = "EmailSentAt")]
	public DateTimeOffset? EmailSentAt
	{
		get
		{
			return emailSentAt;
		}
		set
		{
			emailSentAt = value;
		}
	}

	/// <summary>
	/// Gets or sets is licenseKeyOwner whitelisted.
	/// </summary>
	[JsonProperty(PropertyName = "Whitelist")]
	public bool Whitelist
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

	/// <summary>
	/// Gets or sets reason to whitelist.
	/// </summary>
	[JsonProperty(PropertyName = "WhitelistReason")]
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

	/// <summary>
	/// Gets or sets blocked status.
	/// </summary>
	[JsonProperty(PropertyName = "Status")]
	[JsonConverter(typeof(StringEnumConverter))]
	public epdfkk? Status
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

	/// <summary>
	/// Gets or sets blocked time.
	/// </summary>
	[JsonProperty(PropertyName = "BlockDate")]
	public DateTimeOffset? BlockDate
	{
		get
		{
			return blockDate;
		}
		set
		{
			blockDate = value;
		}
	}

	/// <summary>
	/// This depends on the clock at the moment of construction, so two instances built moments
	/// apart may get different keys.
	/// </summary>
	private static string NewPartitionKey()
	{
		return DateTime.UtcNow.ToString(epdfnd.vyicfx(60677));
	}

	private static string NewRowKey()
	{
		return Guid.NewGuid().ToString();
	}

	/// <summary>
	/// Deserializes json string into the object.
	/// </summary>
	/// <param name="json">The json to deserialize.</param>
	/// <returns>The updated object.</returns>
	public static List<LicenseSummary> FromJson(string json)
	{
		return JsonConvert.DeserializeObject<List<LicenseSummary>>(json);
	}
}

/// <summary>
/// License information.
/// </summary>
internal class LicenseInfo
{
	private string productName;

	private string customerOrderInfo;

	private string licenseType;

	private string expiryString;

	private bool keyExpired;

	/// <summary>
	/// Gets or sets the product name.
	/// </summary>
	[JsonProperty("ProductName")]
	public string ProductName
	{
		get
		{
			return productName;
		}
		set
		{
			productName = value;
		}
	}

	/// <summary>
	/// Gets or sets the customer order info.
	/// </summary>
	[JsonProperty("CustomerOrderInfo")]
	public string CustomerOrderInfo
	{
		get
		{
			return customerOrderInfo;
		}
		set
		{
			customerOrderInfo = value;
		}
	}

	/// <summary>
	/// Gets or sets the type.
	/// </summary>
	[JsonProperty("LicenseType")]
	public string LicenseType
	{
		get
		{
			return licenseType;
		}
		set
		{
			licenseType = value;
		}
	}

	/// <summary>
	/// Gets or sets the expiry string.
	/// </summary>
	[JsonProperty("ExpiryString")]
	public string ExpiryString
	{
		get
		{
			return expiryString;
		}
		set
		{
			expiryString = value;
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether the license key is expired.
	/// </summary>
	[JsonProperty("KeyExpired")]
	public bool KeyExpired
	{
		get
		{
			return keyExpired;
		}
		set
		{
			keyExpired = value;
		}
	}

	/// <summary>
	/// Turns object into json string.
	/// </summary>
	/// <returns>json</returns>
	public override string ToString()
	{
		// ToString returns this object's JSON, so logging or interpolating a LicenseInfo writes
		// JSON rather than the type name.
		return JsonConvert.SerializeObject(this, (Formatting)epdfne.vyicga(1));
	}

	/// <summary>
	/// Converts the object to string.
	/// </summary>
	/// <param name="useEmoji">true: will add emoji that are used in the slack message.</param>
	/// <returns>string</returns>
	public string ToDisplayString(bool useEmoji = false)
	{
		// Only some of the 20 slots are filled. string.Concat treats the empty slots as empty
		// strings, so they add nothing to the output. A null property value likewise drops out
		// without error.
		string[] obj = new string[epdfne.vyicga(20)];
		obj[epdfne.vyicga(0)] = epdfnd.vyicfx(60717);
		obj[epdfne.vyicga(1)] = ProductName;
		obj[epdfne.vyicga(5)] = epdfnd.vyicfx(60626);
		obj[epdfne.vyicga(6)] = CustomerOrderInfo;
		obj[epdfne.vyicga(7)] = epdfnd.vyicfx(60659);
		obj[epdfne.vyicga(8)] = LicenseType;
		// Output order follows the array index, not the order of assignment. This slot is set
		// after slot 8 but is joined between ProductName and the slot-5 text.
		obj[epdfne.vyicga(4)] = epdfnd.vyicfx(60568);
		// The useEmoji flag only switches the text in slot 16. Every other part of the result is
		// the same for both values.
		obj[epdfne.vyicga(16)] = (useEmoji ? epdfnd.vyicfx(60558) : epdfnd.vyicfx(60560));
		obj[epdfne.vyicga(18)] = epdfnd.vyicfx(60604);
		obj[epdfne.vyicga(19)] = ExpiryString;
		return string.Concat(obj);
	}
}

/// <summary>
/// License limits with their current counts.
/// </summary>
internal class LicenseUsage
{
	/// <summary>
	/// Each limit is paired with its current count. Either may be null, so comparisons must handle
	/// a missing value.
	/// </summary>
	private int? devLimit;

	private int? devCount;

	private int? locationLimit;

	private int? locationCount;

	private int? projectLimit;

	private int? projectCount;

	private string upgradeUrl;

	/// <summary>
	/// Gets or sets the dev limit.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the dev count.
	/// </summary>
	[JsonProperty("DevCount")]
	public int? DevCount
	{
		get
		{
			return devCount;
		}
		set
		{
			devCount = value;
		}
	}

	/// <summary>
	/// Gets or sets the location limit.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the location count.
	/// </summary>
	[JsonProperty("LocationCount")]
	public int? LocationCount
	{
		get
		{
			return locationCount;
		}
		set
		{
			locationCount = value;
		}
	}

	/// <summary>
	/// Gets or sets the project limit.
	/// </summary>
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

	/// <summary>
	/// Gets or sets the project count.
	/// </summary>
	[JsonProperty("ProjectCount")]
	public int? ProjectCount
	{
		get
		{
			return projectCount;
		}
		set
		{
			projectCount = value;
		}
	}

	/// <summary>
	/// Gets or sets the upgrade URL.
	/// </summary>
	[JsonProperty("UpgradeUrl")]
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
}
