/*
 * Models a license validation reply deserialized with Newtonsoft.Json and renders it as readable
 * text. GetSummary builds the text in stages: key validity first, then key details and key data
 * when the key is valid, then subscription state with the server message when the subscription is
 * inactive. AppendKeyDetails, AppendKeyData and AppendMessage all write into the same
 * StringBuilder, so the order of calls sets the order of lines. When the built text falls under a
 * computed length threshold, the serialized object from ToString is returned instead.
 */
using System;
using System.Text;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseValidationResult
    {
        /// <summary>
        /// SubStatus has no setter and only mirrors SubscriptionIsActive. It is written on
        /// serialization, but a SubStatus value in incoming JSON is ignored.
        /// </summary>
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
        public fbusho KeyData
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
        public fbushp KeyOveruseData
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

        /// <summary>
        /// Only JsonException is caught, logged and turned into null. Other exceptions, such as the
        /// one for a null argument, propagate to the caller.
        /// </summary>
        public static LicenseValidationResult FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<LicenseValidationResult>(json);
            }
            catch (JsonException ex)
            {
                Logger.Log(fbusjy.bbmefj(6958) + ex.Message + fbusjy.bbmefj(7051), (ConsoleColor)fbusjz.bbmefm(4));
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, (Formatting)fbusjz.bbmefm(1));
        }

        public string GetSummary()
        {
            StringBuilder summary = new StringBuilder();
            // An unset KeyIsValid skips the whole key section. A false value writes only the
            // validity text, without details or key data.
            if (KeyIsValid.HasValue)
            {
                summary.Append(KeyIsValid.Value
                    ? fbusjy.bbmefj(7074)
                    : fbusjy.bbmefj(7049));
                if (KeyIsValid.Value)
                {
                    AppendKeyDetails(summary);
                    AppendKeyData(summary, fbusjz.bbmefm(0) != 0);
                }
            }

            if (SubscriptionIsActive.HasValue)
            {
                // The middle fragment is inserted only for an inactive subscription, and only that
                // case appends the server message below.
                summary.AppendLine(fbusjy.bbmefj(6730) + (SubscriptionIsActive.Value ? "" : fbusjy.bbmefj(6774)) +
                                   fbusjy.bbmefj(6764));
                if (!SubscriptionIsActive.Value)
                {
                    AppendMessage(summary);
                }
            }

            if (summary.Length <= fbusjz.bbmefm(0))
            {
                return ToString();
            }

            return summary.ToString();
        }

        /// <summary>
        /// With KeyData present, the text depends on KeyData.itmrux and KeyIsBlocked. A set itmrux
        /// picks the same second fragment whether or not the key is blocked. Without KeyData, only
        /// the blocked state is reported. A blocked key always gets the message appended.
        /// </summary>
        private void AppendKeyDetails(StringBuilder builder)
        {
            if (KeyData != null)
            {
                builder.Append(fbusjy.bbmefj(6661) +
                               (KeyData.itmrux ? fbusjy.bbmefj(6693) : fbusjy.bbmefj(6708)) + fbusjy.bbmefj(6866) +
                               (KeyData.itmrux
                                   ? fbusjy.bbmefj(6860)
                                   : (KeyIsBlocked ? fbusjy.bbmefj(6910) : fbusjy.bbmefj(6860))));
                builder.Append(KeyIsBlocked ? fbusjy.bbmefj(6801) : fbusjy.bbmefj(6891));
            }
            else
            {
                builder.Append(KeyIsBlocked ? fbusjy.bbmefj(6818) : fbusjy.bbmefj(6842));
            }

            if (KeyIsBlocked)
            {
                AppendMessage(builder);
            }
        }

        /// <summary>
        /// KeyData may be null. The null-conditional call then passes null to AppendLine, which
        /// writes only a line break after the heading.
        /// </summary>
        private void AppendKeyData(StringBuilder builder, bool detailed = false)
        {
            builder.AppendLine();
            builder.AppendLine(fbusjy.bbmefj(6497));
            builder.AppendLine(KeyData?.qstglg(detailed));
        }

        private void AppendMessage(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine(fbusjy.bbmefj(6423));
            // The message is wrapped in the same string on both sides. A null Message leaves just
            // the two wrappers.
            builder.AppendLine(fbusjy.bbmefj(6440) + Message + fbusjy.bbmefj(6440));
        }

        private bool? subscriptionIsActive;

        private string message;

        private bool? keyIsValid;

        private fbusho keyData;

        private bool keyIsBlocked;

        private bool keyIsOverused;

        private fbushp keyOveruseData;
    }
}
