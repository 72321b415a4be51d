/*
 * Describes a license as product, customer, order, type and expiry strings that round-trip through
 * Newtonsoft JSON; ToString writes them under the key names the attributes define.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions;

internal class LicenseInfo
{
	private string productName;

	private string customerInfo;

	private string orderId;

	/// <summary>
	/// Stays "Starter" when the JSON omits LicenseType; an explicit null in the JSON still
	/// overwrites it.
	/// </summary>
	private string licenseType = "Starter";

	private string expiryString;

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

	[JsonProperty("CustomerInfo")]
	public string CustomerInfo
	{
		get
		{
			return customerInfo;
		}
		set
		{
			customerInfo = value;
		}
	}

	[JsonProperty("OrderId")]
	public string OrderId
	{
		get
		{
			return orderId;
		}
		set
		{
			orderId = value;
		}
	}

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

	public override string ToString()
	{
		return Newtonsoft.Json.JsonConvert.SerializeObject(this);
	}
}
