/*
 * Holds the JSON result of a license check: nullable validity and subscription flags, block and
 * overuse flags, and key and overuse details. ToReadableString builds a text report through the
 * private Append helpers, and falls back to indented JSON when neither nullable flag has a value.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseCheckResult
    {
        private bool? subscriptionIsActive;
        private string message;
        private bool? keyIsValid;
        private tvelfs keyData;
        private bool keyIsBlocked;
        private bool keyIsOverused;
        private tvelft keyOveruseData;

        /// <summary>
        /// A read-only mirror of SubscriptionIsActive; it is written out on serialization but has
        /// no setter, so parsing never fills it.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus
        {
            get => SubscriptionIsActive;
        }

        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive
        {
            get => subscriptionIsActive;
            set => subscriptionIsActive = value;
        }

        [JsonProperty("Message")]
        public string Message
        {
            get => message;
            set => message = value;
        }

        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid
        {
            get => keyIsValid;
            set => keyIsValid = value;
        }

        [JsonProperty("KeyData")]
        public tvelfs KeyData
        {
            get => keyData;
            set => keyData = value;
        }

        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked
        {
            get => keyIsBlocked;
            set => keyIsBlocked = value;
        }

        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused
        {
            get => keyIsOverused;
            set => keyIsOverused = value;
        }

        [JsonProperty("KeyOveruseData")]
        public tvelft KeyOveruseData
        {
            get => keyOveruseData;
            set => keyOveruseData = value;
        }

        /// <summary>
        /// Only JsonException is caught, logged in dark yellow and turned into null; any other
        /// exception type reaches the caller.
        /// </summary>
        public static LicenseCheckResult FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<LicenseCheckResult>(json);
            }
            catch (JsonException ex)
            {
                IronSoftware.Logger.Log(tvelic.vlqgvd(28908) + ex.Message + tvelic.vlqgvd(29522), ConsoleColor.DarkYellow);
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// The report comes in a fixed order. First the validity text; then, only for a valid key,
        /// the key status and key data; then the subscription line, with the message added when the
        /// subscription is inactive. For example, KeyIsValid false with SubscriptionIsActive null
        /// gives only the invalid-key text.
        /// </summary>
        public string ToReadableString()
        {
            var stringBuilder = new StringBuilder();
            if (KeyIsValid.HasValue)
            {
                stringBuilder.Append(KeyIsValid.Value
                    ? tvelic.vlqgvd(29473)
                    : tvelic.vlqgvd(29532));
                if (KeyIsValid.Value)
                {
                    AppendKeyStatus(stringBuilder);
                    AppendKeyData(stringBuilder);
                }
            }

            if (SubscriptionIsActive.HasValue)
            {
                stringBuilder.AppendLine(tvelic.vlqgvd(29592) +
                                         (SubscriptionIsActive.Value ? tvelic.vlqgvd(158) : tvelic.vlqgvd(29258)) +
                                         tvelic.vlqgvd(29232));
                if (!SubscriptionIsActive.Value)
                {
                    AppendMessage(stringBuilder);
                }
            }

            // When both KeyIsValid and SubscriptionIsActive are null nothing was appended, so the
            // indented JSON from ToString is returned instead of an empty string.
            return stringBuilder.Length <= 0 ? ToString() : stringBuilder.ToString();
        }

        /// <summary>
        /// When KeyData is present, KeyIsBlocked affects the second text choice only if
        /// KeyData.mcxeai is false. When KeyData is absent, KeyIsBlocked alone picks the text, and
        /// a blocked key always ends with the message.
        /// </summary>
        private void AppendKeyStatus(StringBuilder builder)
        {
            if (KeyData != null)
            {
                builder.Append(tvelic.vlqgvd(29240) +
                              (KeyData.mcxeai ? tvelic.vlqgvd(29417) : tvelic.vlqgvd(29382)) +
                              tvelic.vlqgvd(29364) +
                              (KeyData.mcxeai
                                  ? tvelic.vlqgvd(19806)
                                  : KeyIsBlocked
                                      ? tvelic.vlqgvd(19780)
                                      : tvelic.vlqgvd(19806)));
                builder.Append(KeyIsBlocked ? tvelic.vlqgvd(19721) : tvelic.vlqgvd(19789));
            }
            else
            {
                // The ?? applies to whichever string the ternary picked, and replaces it only if
                // that string is null.
                builder.Append((KeyIsBlocked ? tvelic.vlqgvd(19951) : tvelic.vlqgvd(19959)) ?? tvelic.vlqgvd(158));
            }

            if (KeyIsBlocked)
            {
                AppendMessage(builder);
            }
        }

        private void AppendKeyData(StringBuilder builder, bool detailed = false)
        {
            builder.AppendLine();
            builder.AppendLine(tvelic.vlqgvd(19480));
            // detailed defaults to false and is passed to KeyData.saxxfl; when KeyData is null,
            // AppendLine(null) adds just a line break under the heading.
            builder.AppendLine(KeyData?.saxxfl(detailed));
        }

        private void AppendMessage(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine(tvelic.vlqgvd(19471));
            // The same text wraps Message on both sides, so a null Message leaves just the two
            // wrappers.
            builder.AppendLine(tvelic.vlqgvd(19469) + Message + tvelic.vlqgvd(19469));
        }
    }
}
