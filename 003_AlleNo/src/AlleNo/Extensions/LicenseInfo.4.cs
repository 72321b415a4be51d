/*
 * Holds license details as string properties and emits them as a JSON object from ToString, each
 * one keyed by its backing field's name.
 */
using fhawrc = IronXL.fhawrc;

namespace AlleNo.Extensions;

internal class LicenseInfo
{
    private string ProductName;
    private string CustomerInfo;
    private string OrderId;
    private string ExpiryString;

    /// <summary>
    /// Newtonsoft reads the public properties, so keys come from JsonProperty, e.g. ProductName
    /// instead of Product; unset ones are written as null.
    /// </summary>
    public override string ToString() // toJsonString
    {
        var final_json = Newtonsoft.Json.JsonConvert.SerializeObject(this);

        return final_json;
    }

    [Newtonsoft.Json.JsonProperty("ProductName")]
    public string Product
    {
        get => ProductName;
        set => ProductName = value;
    }

    [Newtonsoft.Json.JsonProperty("CustomerInfo")]
    public string CustomerProfile
    {
        get => CustomerInfo;
        set => CustomerInfo = value;
    }

    [Newtonsoft.Json.JsonProperty("OrderId")]
    public string OrderCode
    {
        get => OrderId;
        set => OrderId = value;
    }

    /// <summary>
    /// Defaults to fhawrc.mftaas(20706) rather than null, so LicenseType has a value even if no
    /// caller sets it.
    /// </summary>
    private string LicenseType = fhawrc.mftaas(20706);

    [Newtonsoft.Json.JsonProperty("LicenseType")]
    public string LicenseKind
    {
        get => LicenseType;
        set => LicenseType = value;
    }
    
    [Newtonsoft.Json.JsonProperty("ExpiryString")]
    public string ExpiryDateLabel
    {
        get => ExpiryString;
        set => ExpiryString = value;
    }
}
