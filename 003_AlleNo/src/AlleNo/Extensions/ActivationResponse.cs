/*
 * Reads the backend's activation reply from JSON and turns it into a readable summary. Parse
 * deserializes the reply; on a JsonException it logs the error and returns null. GetSummary
 * appends a key section when KeyIsValid is set and a subscription line when SubscriptionIsActive
 * is set, and it calls AppendKeyState, AppendKeyData and AppendMessageDetails to fill in details.
 * When neither flag is present, the summary falls back to the full JSON.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the activation response object from the backend. Do not modify JsonPropertyAttribute names.
    /// </summary>
    internal partial class ActivationResponse
    {
        private bool? subscriptionIsActive;

        private string message;

        private bool? keyIsValid;

        private pmjcuq keyData;

        /// <summary>
        /// Not nullable, so a reply that omits this field reads as not blocked.
        /// </summary>
        private bool keyIsBlocked;

        private bool keyIsOverused;

        private pmjcur keyOveruseData;

        /// <summary>
        /// Gets a value indicating whether the subscription is active.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus
        {
            // Has no setter, so an incoming "SubStatus" value is not stored. When serialized, it
            // repeats the SubscriptionIsActive value under a second name.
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
        public pmjcuq KeyData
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

        [JsonProperty("KeyOveruseData")]
        public pmjcur KeyOveruseData
        {
            get
            {
                return keyOveruseData;
            }

            set
            {
                keyOveruseData = value;
            }
        }

        public static ActivationResponse Parse(string json)
        {
            try
            {
                // Only JsonException is caught below. Any other exception reaches the caller, and
                // a null return must be checked by the caller.
                return JsonConvert.DeserializeObject<ActivationResponse>(json);
            }
            catch (JsonException ex)
            {
                IronSoftware.Logger.Log(pmjcxa.qwfbnk(25652) + ex.Message + pmjcxa.qwfbnk(25824), ConsoleColor.DarkYellow);
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public string GetSummary()
        {
            StringBuilder builder = new StringBuilder();
            // When KeyIsValid is null, no key section is written at all.
            if (KeyIsValid.HasValue)
            {
                builder.Append(KeyIsValid.Value ? pmjcxa.qwfbnk(25755) : pmjcxa.qwfbnk(25830));
                // Key state and key data are added only for a valid key, and the data is always
                // requested in its short form here.
                if (KeyIsValid.Value)
                {
                    AppendKeyState(builder);
                    AppendKeyData(builder, false);
                }
            }

            if (SubscriptionIsActive.HasValue)
            {
                // When the subscription is active, the middle segment is empty, so only the two
                // outer segments are joined.
                builder.AppendLine(string.Concat(pmjcxa.qwfbnk(25738), SubscriptionIsActive.Value ? "" : pmjcxa.qwfbnk(25789), pmjcxa.qwfbnk(25762)));
                if (!SubscriptionIsActive.Value)
                {
                    AppendMessageDetails(builder);
                }
            }

            // When both flags are null the builder stays empty, and the indented JSON of the whole
            // response is returned instead.
            return builder.Length <= 0 ? ToString() : builder.ToString();
        }

        private void AppendKeyState(StringBuilder builder)
        {
            if (KeyData != null)
            {
                // The first inner choice depends only on KeyData.vkiqnw. In the second, a true
                // vkiqnw gives the same text as an unblocked key, so KeyIsBlocked matters only
                // when vkiqnw is false.
                builder.Append(pmjcxa.qwfbnk(25770) + (KeyData.vkiqnw ? pmjcxa.qwfbnk(26456) : pmjcxa.qwfbnk(26450)) + pmjcxa.qwfbnk(26462) + (KeyData.vkiqnw ? pmjcxa.qwfbnk(26438) : KeyIsBlocked ? pmjcxa.qwfbnk(26440) : pmjcxa.qwfbnk(26438)));
                builder.Append(KeyIsBlocked ? pmjcxa.qwfbnk(26470) : pmjcxa.qwfbnk(26481));
            }
            else
            {
                // Without KeyData, the text is chosen by KeyIsBlocked alone.
                builder.Append(KeyIsBlocked ? pmjcxa.qwfbnk(26417) : pmjcxa.qwfbnk(26393));
            }

            // A blocked key gets message details whether or not KeyData is present.
            if (KeyIsBlocked)
            {
                AppendMessageDetails(builder);
            }
        }

        private void AppendKeyData(StringBuilder builder, bool detailed = false)
        {
            builder.AppendLine();
            builder.AppendLine(pmjcxa.qwfbnk(26414));
            // When KeyData is null, the null-conditional call yields null, and AppendLine then
            // writes only a line break under the heading.
            builder.AppendLine(KeyData?.dtdfxq(detailed));
        }
    }
}
