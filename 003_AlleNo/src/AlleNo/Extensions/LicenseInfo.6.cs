/*
 * Carries license details as JSON with PascalCase keys, and ToString writes the whole object back
 * out as JSON.
 */
using Newtonsoft.Json;
namespace AlleNo.Extensions;
internal class LicenseInfo
{
    private string productName;
    private string customerInfo;
    private string orderId;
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
    /// <summary>
    /// Uses the JsonProperty names, so the output can be read back with
    /// JsonConvert.DeserializeObject&lt;LicenseInfo&gt;.
    /// </summary>
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this);
    }
    /// <summary>
    /// This initializer runs before any property is set, so deserializing JSON with no LicenseType
    /// key keeps this default instead of null. An explicit JSON null still overwrites it.
    /// </summary>
    private string licenseType = trjlaz.toqqnl(13404);
}
