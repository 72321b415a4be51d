/*
 * Carries the descriptive fields of a license under fixed JSON names and renders them either as
 * JSON or as a single labelled summary line.
 */
using Newtonsoft.Json;
using cyplez.cypley;

namespace AlleNo.Extensions;

internal class LicenseDetails
{
    private string productName;

    private string customerOrderInfo;

    private string licenseType;

    private string expiryString;

    private bool keyExpired;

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

    public override string ToString()
    {
        // Serializes the public properties, so the JSON includes KeyExpired, which the summary
        // line leaves out.
        return JsonConvert.SerializeObject(this, (Formatting)cyplgz.clyycn(1));
    }

    public string ToSummaryString(bool alternate = false)
    {
        // Builds one line of label-value pieces in fixed order; alternate only chooses which of
        // two label texts goes before the expiry, and null fields contribute nothing.
        return cyplgy.clyyck(23576) + ProductName + cyplgy.clyyck(24063) + CustomerOrderInfo + cyplgy.clyyck(24024) + LicenseType + cyplgy.clyyck(23933) + (alternate ? cyplgy.clyyck(23904) : cyplgy.clyyck(23916)) + cyplgy.clyyck(23812) + ExpiryString;
    }
}
