/*
 * Pairs a license key with a message text under fixed JSON names; it only holds data and has no
 * behaviour of its own.
 */
using Newtonsoft.Json;
using cyplez.cypley;

namespace AlleNo.Extensions;

internal class LicenseMessage
{
    private string licenseKey;

    private string message;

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
}
