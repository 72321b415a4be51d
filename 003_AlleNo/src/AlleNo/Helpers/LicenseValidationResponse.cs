/*
 * Parses the JSON license validation reply and turns it into console-ready text. Deserialize logs
 * and returns null on malformed JSON. ToStandardString builds a summary from whichever flags are
 * present, with AppendKeyData, AppendKeyDataDetails and AppendMessage each adding a section, and
 * it falls back to indented JSON when nothing was written.
 */
using IronSoftware;
using Newtonsoft.Json;
using System;
using System.Text;

#nullable enable

namespace AlleNo.Helpers;

internal class LicenseValidationResponse
{
    [JsonProperty(propertyName: "SubStatus")]
    public bool? SubStatus => SubscriptionIsActive;
    [JsonProperty(propertyName: "SubscriptionIsActive")]
    public bool? SubscriptionIsActive { get; set; }
    [JsonProperty(propertyName: "Message")]
    public string? Message { get; set; }
    [JsonProperty(propertyName: "KeyIsValid")]
    public bool? KeyIsValid { get; set; }
    [JsonProperty(propertyName: "KeyData")]
    public License? KeyData { get; set; }
    [JsonProperty(propertyName: "KeyIsBlocked")]
    public bool KeyIsBlocked { get; set; }
    [JsonProperty(propertyName: "KeyIsOverused")]
    public bool KeyIsOverused { get; set; }

    public static LicenseValidationResponse? Deserialize(string? messageJson)
    {
        try
        {
            // A null input becomes an empty string, for which Newtonsoft returns null.
            return JsonConvert.DeserializeObject<LicenseValidationResponse>(messageJson??"");
        }
        catch(JsonException ex)
        {
            Logger.Log($"\r\nException on state serialization: {ex.Message}\r\n", ConsoleColor.DarkYellow);
            return null;
        }
    }

    public override string ToString()
    {
        return JsonConvert.SerializeObject(value: this, formatting: Formatting.Indented);
    }

    public string? ToStandardString()
    {
        var sb = new StringBuilder();

        if (KeyIsValid != null)
        {
            sb.Append(value: KeyIsValid.Value
                ? "✅ Your license is Valid."
                : "❌ Your license is invalid.");
            // Key details are appended only for a valid key; an invalid key shows just the
            // headline.
            if (KeyIsValid.Value)

            {
                AppendKeyData(builder: sb);
                AppendKeyDataDetails(builder: sb, verbose: false);
            }
        }

        if (SubscriptionIsActive != null)
        {
            // An active subscription prints an empty marker, while an inactive one also adds the
            // Message text.
            sb.AppendLine(value: $"\r\nGithub Status: {(SubscriptionIsActive.Value ? "" : "❌")}");
            if (!SubscriptionIsActive.Value)
            {
                AppendMessage(builder: sb);
            }
        }

        // When both KeyIsValid and SubscriptionIsActive are null, nothing was appended and the
        // full indented JSON is returned instead.
        return sb.Length > 0 ? sb.ToString() : this.ToString();
    }

    private void AppendKeyData(StringBuilder builder)
    {
        if (KeyData != null)
        {
            // Trial keys always show Active, and non-trial keys show Blocked when KeyIsBlocked is
            // set.
            builder.Append(value: $"\r\nKey Data: {(KeyData.IsTrial ? "🕒" : "⭐️")} license status: {(KeyData.IsTrial ? "Active" : (KeyIsBlocked ? "Blocked" : "Active"))}");
            builder.Append(value: KeyIsBlocked ? "" : " Valid.");
        }
        else
        {
            // Without KeyData, only the blocked flag decides the text.
            builder.Append(value: $"{(KeyIsBlocked ? "Blocked License." : "Valid with remaining features.")}");
        }

        if (KeyIsBlocked)
        {
            AppendMessage(builder: builder);
        }
    }

    private void AppendKeyDataDetails(StringBuilder builder, bool verbose = false)
    {
        builder.AppendLine();
        builder.AppendLine(value: "───────────────");
        // With no KeyData a null line is appended, leaving only the separator and line breaks.
        builder.AppendLine(value: KeyData?.ForServerUse(verbose));
    }

    private void AppendMessage(StringBuilder builder)
    {
        builder.AppendLine();
        builder.AppendLine(value: "Message:");
        // Message is wrapped in single quotes, so a null Message prints ''.
        builder.AppendLine(value: "'" + Message + "'");
    }
}
