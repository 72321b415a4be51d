/*
 * Holds a license's product, order, type and expiry text plus an expired flag. It renders them
 * either as indented JSON through Newtonsoft, under the names fixed by the attributes, or as one
 * labelled line whose label text comes from paisfl.wxhjsy.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace AlleNo.Extensions;

class LicenseSummary
{
    [Newtonsoft.Json.JsonProperty("ProductName")]
	public string ProductName { get; set; }

    [Newtonsoft.Json.JsonProperty("CustomerOrderInfo")]
	public string CustomerOrderInfo { get; set; }

    [Newtonsoft.Json.JsonProperty("LicenseType")]
	public string LicenseType { get; set; }

    [Newtonsoft.Json.JsonProperty("ExpiryString")]
	public string ExpiryString { get; set; }

    [Newtonsoft.Json.JsonProperty("KeyExpired")]
	public bool KeyExpired { get; set; }

    public override string ToString()
	{
		return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
	}

    public string ToDisplayString(bool useAlternateLabel = false)
	{
		// A null property adds nothing to the concatenation, and the flag only switches which
		// label comes before the expiry text.
		return paisfl.wxhjsy(8996) + ProductName + paisfl.wxhjsy(9024) + CustomerOrderInfo + paisfl.wxhjsy(9081) + LicenseType + paisfl.wxhjsy(8326) + (useAlternateLabel ? paisfl.wxhjsy(8231) : paisfl.wxhjsy(8391)) + paisfl.wxhjsy(8247) + ExpiryString;
	}
}
