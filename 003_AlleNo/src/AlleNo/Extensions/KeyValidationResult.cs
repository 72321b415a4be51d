using Newtonsoft.Json;
using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the validation result of a license key.
    /// </summary>
    internal class KeyValidationResult
    {
        /// <summary>
        /// The subscription status, same as <see cref="SubscriptionIsActive"/>.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus => SubscriptionIsActive;

        /// <summary>
        /// True if the subscription is active.
        /// </summary>
        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive { get; set; }

        /// <summary>
        /// A status message.
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// True if the given license key is valid.
        /// </summary>
        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid { get; set; }

        /// <summary>
        /// Data on the license key.
        /// </summary>
        [JsonProperty("KeyData")]
        public KeyData KeyData { get; set; }

        /// <summary>
        /// True if the key is blocked.
        /// </summary>
        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked { get; set; }

        /// <summary>
        /// True if the key is overused.
        /// </summary>
        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused { get; set; }

        /// <summary>
        /// Data on the license key overuse.
        /// </summary>
        [JsonProperty("KeyOveruseData")]
        public KeyOveruseData KeyOveruseData { get; set; }

        /// <summary>
        /// Deserializes a JSON string to a KeyValidationResult. 
        /// </summary>
        /// <param name="json">JSON string.</param>
        public static KeyValidationResult FromJson(string json)
        {
            try
            {
                // Only JsonException is caught here; any other exception from deserialization
                // reaches the caller.
                return JsonConvert.DeserializeObject<KeyValidationResult>(json);
            }
            catch (JsonException ex)
            {
                // A malformed reply is logged and turned into null, so callers must check for null
                // before using the result.
                IronSoftware.Logger.Log(StringDecoder.Decode(32558) + ex.Message + StringDecoder.Decode(32664), ConsoleColor.DarkYellow);

                return null;
            }
        }

        public override string ToString()
        {
            // SubStatus carries a JsonProperty attribute, so the output holds it as a copy of
            // SubscriptionIsActive.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns the data in a human-readable format.
        /// </summary>
        public string ToHumanReadable()
        {
            StringBuilder sb = new StringBuilder();

            // When KeyIsValid is absent, nothing about the key is written: no validity line, key
            // data or usage.
            if (KeyIsValid != null)
            {
                sb.Append(KeyIsValid.Value ? StringDecoder.Decode(32340) : StringDecoder.Decode(32696));

                if (KeyIsValid.Value)
                {
                    HumanReadableKeyData(sb);
                    // Passing false asks for the short usage form rather than the detailed one.
                    HumanReadableKeyUsage(sb, false);
                }
            }

            if (SubscriptionIsActive != null)
            {
                // The middle piece is empty for an active subscription and is only inserted when
                // it is inactive.
                sb.AppendLine(StringDecoder.Decode(32379) + (SubscriptionIsActive.Value ? "" : StringDecoder.Decode(32364)) + StringDecoder.Decode(32355));

                if (!SubscriptionIsActive.Value)
                {
                    HumanReadableMessage(sb);
                }
            }

            // If neither flag came back, the builder is empty and the full indented JSON is
            // returned instead, so the result is never blank.
            return sb.Length > 0 ? sb.ToString() : ToString();
        }

        private void HumanReadableKeyData(StringBuilder sb)
        {
            if (KeyData != null)
            {
                // The trial test is checked before the blocked test, so a blocked trial key gets
                // the same second text as an unblocked key.
                sb.Append(StringDecoder.Decode(32401) + (KeyData.IsTrial ? StringDecoder.Decode(32391) : StringDecoder.Decode(32393)) + StringDecoder.Decode(32389) + (KeyData.IsTrial ? StringDecoder.Decode(32445) : KeyIsBlocked ? StringDecoder.Decode(32439) : StringDecoder.Decode(32445)));
                sb.Append(KeyIsBlocked ? StringDecoder.Decode(32120) : StringDecoder.Decode(32430));
            }
            else
            {
                sb.Append((KeyIsBlocked ? StringDecoder.Decode(32055) : StringDecoder.Decode(32030)) ?? "");
            }
            // A blocked key always ends with the service message, whether or not KeyData was
            // present.
            if (KeyIsBlocked)
            {
                HumanReadableMessage(sb);
            }
        }

        private void HumanReadableKeyUsage(StringBuilder sb, bool details = false)
        {
            sb.AppendLine();
            sb.AppendLine(StringDecoder.Decode(32139));
            // With no KeyData this appends null, which writes only a line break.
            sb.AppendLine(KeyData?.GetUsageDataString(details));
        }

        private void HumanReadableMessage(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine(StringDecoder.Decode(32134));
            sb.AppendLine(StringDecoder.Decode(31837) + Message + StringDecoder.Decode(31837));
        }
    }
}
