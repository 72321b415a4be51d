/*
 * Models a license validation response read from JSON and turns it into readable text. FromJson
 * deserializes the response, and on a JSON error it logs the error and returns null. GetSummary
 * builds its text in this order: key validity; then, for a valid key, its status and KeyData
 * details; then the subscription state. It adds the Message block where the key is blocked or the
 * subscription is inactive. The private Append helpers all write into the single StringBuilder
 * that GetSummary passes down.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using IronSoftware;
namespace AlleNo.Extensions;
internal class LicenseValidationResult
{
    /// <summary>
    /// These nullable flags stay null when the JSON omits them, and GetSummary then skips the
    /// matching section.
    /// </summary>
    private bool? subscriptionIsActive;
    private string message;
    private bool? keyIsValid;
    private trjkys keyData;
    private bool keyIsBlocked;
    private bool keyIsOverused;
    [JsonProperty("SubStatus")]
    public bool? SubStatus
    {
        get
        {
            return SubscriptionIsActive;
        }
    }
    [JsonProperty("SubscriptionIsActive")]
    public bool? SubscriptionIsActive
    {
        get
        {
            return subscriptionIsActive;
        }
        set
        {
            subscriptionIsActive = value;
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
    [JsonProperty("KeyIsValid")]
    public bool? KeyIsValid
    {
        get
        {
            return keyIsValid;
        }
        set
        {
            keyIsValid = value;
        }
    }
    [JsonProperty("KeyData")]
    public trjkys KeyData
    {
        get
        {
            return keyData;
        }
        set
        {
            keyData = value;
        }
    }
    [JsonProperty("KeyIsBlocked")]
    public bool KeyIsBlocked
    {
        get
        {
            return keyIsBlocked;
        }
        set
        {
            keyIsBlocked = value;
        }
    }
    [JsonProperty("KeyIsOverused")]
    public bool KeyIsOverused
    {
        get
        {
            return keyIsOverused;
        }
        set
        {
            keyIsOverused = value;
        }
    }
    /// <summary>
    /// Only JsonException is caught and logged. Other exceptions, such as the ArgumentNullException
    /// for a null json string, reach the caller.
    /// </summary>
    public static LicenseValidationResult FromJson(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<LicenseValidationResult>(json);
        }
        catch (JsonException ex)
        {
            Logger.Log(trjlaz.toqqnl(14162) + ex.Message + trjlaz.toqqnl(14214), (ConsoleColor)trjlba.toqqno(4));
            return null;
        }
    }
    public override string ToString()
    {
        return JsonConvert.SerializeObject(this, (Newtonsoft.Json.Formatting)trjlba.toqqno(1));
    }
    /// <summary>
    /// When KeyIsValid and SubscriptionIsActive are both null, nothing is appended. The length
    /// check at the end then chooses between the built text and the JSON from ToString.
    /// </summary>
    public string GetSummary()
    {
        StringBuilder builder = new StringBuilder();
        int validState;
        if (KeyIsValid.HasValue)
        {
            validState = 0;
        }
        else
        {
            validState = 1;
        }
        if (validState == 0)
        {
            builder.Append((!KeyIsValid.Value ? 0 : 1) != 0 ? trjlaz.toqqnl(14290) : trjlaz.toqqnl(14212));
            int isValidState;
            if (KeyIsValid.Value)
            {
                isValidState = 0;
            }
            else
            {
                isValidState = 1;
            }
            // Status and key details are added only for a valid key; an invalid key gets just the
            // validity text.
            if (isValidState == 0)
            {
                AppendKeyStatus(builder);
                AppendKeyData(builder, trjlba.toqqno(0) != 0);
            }
        }
        int subscriptionState;
        if (SubscriptionIsActive.HasValue)
        {
            subscriptionState = 0;
        }
        else
        {
            subscriptionState = 1;
        }
        if (subscriptionState == 0)
        {
            builder.AppendLine(trjlaz.toqqnl(14327) + ((!SubscriptionIsActive.Value ? 0 : 1) != 0 ? "" : trjlaz.toqqnl(14304)) + trjlaz.toqqnl(13855));
            // An inactive subscription adds the Message block, and a blocked valid key adds it as
            // well, so Message can appear twice.
            if ((!SubscriptionIsActive.Value ? 0 : 1) == 0)
            {
                AppendMessage(builder);
            }
        }
        if (builder.Length <= trjlba.toqqno(0))
        {
            return ToString();
        }
        return builder.ToString();
    }
    private void AppendKeyStatus(StringBuilder builder)
    {
        int keyDataState;
        if (KeyData != null)
        {
            keyDataState = 0;
        }
        else
        {
            keyDataState = 1;
        }
        // With KeyData present, the wording depends on KeyData.vsccvc and KeyIsBlocked. Without
        // KeyData, KeyIsBlocked alone picks one of two texts.
        if (keyDataState == 0)
        {
            builder.Append(trjlaz.toqqnl(13847) + ((!KeyData.vsccvc ? 0 : 1) != 0 ? trjlaz.toqqnl(13885) : trjlaz.toqqnl(13831)) + trjlaz.toqqnl(13918) + ((!KeyData.vsccvc ? 0 : 1) != 0 ? trjlaz.toqqnl(13910) : (!KeyIsBlocked ? 0 : 1) != 0 ? trjlaz.toqqnl(13997) : trjlaz.toqqnl(13910)));
            builder.Append((!KeyIsBlocked ? 0 : 1) != 0 ? trjlaz.toqqnl(14049) : trjlaz.toqqnl(14021));
        }
        else
        {
            StringBuilder target = builder;
            string text = (!KeyIsBlocked ? 0 : 1) != 0 ? trjlaz.toqqnl(13654) : trjlaz.toqqnl(13578);
            if ((text == null ? 0 : 1) == 0)
            {
                text = "";
            }
            target.Append(text);
        }
        int blockedState;
        if (KeyIsBlocked)
        {
            blockedState = 0;
        }
        else
        {
            blockedState = 1;
        }
        // A blocked key shows Message here, whether or not KeyData is present.
        if (blockedState == 0)
        {
            AppendMessage(builder);
        }
    }
    private void AppendKeyData(StringBuilder builder, bool detailed = false)
    {
        builder.AppendLine();
        builder.AppendLine(trjlaz.toqqnl(13740));
        StringBuilder target = builder;
        // KeyData may be null even for a valid key. In that case AppendLine(null) adds only a line
        // break under the heading.
        trjkys data = KeyData;
        string text;
        if ((data == null ? 0 : 1) == 0)
        {
            text = null;
        }
        else
        {
            text = data.gxudqt(detailed);
        }
        target.AppendLine(text);
    }
    /// <summary>
    /// Message is wrapped by the same string on both sides. A null Message concatenates as empty,
    /// leaving the two wrappers next to each other.
    /// </summary>
    private void AppendMessage(StringBuilder builder)
    {
        builder.AppendLine();
        builder.AppendLine(trjlaz.toqqnl(13791));
        builder.AppendLine(trjlaz.toqqnl(13729) + Message + trjlaz.toqqnl(13729));
    }
}
