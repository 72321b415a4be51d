using System;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The Key Status response object, read from JSON.
    /// </summary>
    internal class KeyStatusResponse
    {

        /// <summary>
        /// True if the license key has a subscription. Same value as <see cref="SubscriptionIsActive"/>.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus
        {
            // Read-only alias: there is no setter, so this value is written out on serialization
            // but never filled from JSON.
            get { return SubscriptionIsActive; }
        }

        /// <summary>
        /// The current status of a license key. True if the license key has a subscription.
        /// If this is false, the other fields should be confirmed.
        /// </summary>
        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive { get; set; }

        /// <summary>
        /// A message related to the processing of the license key.
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Error codes. Response may not always include this field.
        /// </summary>
        [JsonProperty("ErrorCode")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Is the current license key in an active non-expired state. Response may not always include this field.
        /// </summary>
        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid { get; set; }

        /// <summary>
        /// Details about the current license key. Response may not always include this field.
        /// </summary>
        [JsonProperty("KeyData")]
        public epdfkl KeyData { get; set; }

        /// <summary>
        /// Is the current license key blocked.
        /// </summary>
        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked { get; set; }

        /// <summary>
        /// Is the current license key overused.
        /// </summary>
        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused { get; set; }

        /// <summary>
        /// Overuse Information. Response may not always include this field.
        /// </summary>
        [JsonProperty("KeyOveruseData")]
        public epdfkm KeyOveruseData { get; set; }

        /// <summary>
        /// Perform the deserialization of the response.
        /// </summary>
        public static KeyStatusResponse Deserialize(string json)
        {
            // Only JsonSerializationException is caught here; other exceptions, such as a
            // JsonReaderException from malformed text, still reach the caller.
            try
            {
                return JsonConvert.DeserializeObject<KeyStatusResponse>(json);
            }
            catch (JsonSerializationException exception)
            {
                IronSoftware.Logger.Log(epdfnd.vyicfx(60468) + exception.Message + epdfnd.vyicfx(60313),
                    (ConsoleColor)epdfne.vyicga(4));
                // A null result means the JSON could not be mapped, and callers must check for it
                // before use.
                return null;
            }
        }

        public override string ToString()
        {
            // The formatting value passed here is produced at run time rather than named.
            return JsonConvert.SerializeObject(this, (Formatting)epdfne.vyicga(1));
        }

        /// <summary>
        /// Wordy info string, generally formatted for console output but not only.
        /// </summary>
        public string ToInfoString()
        {
            // Sections are added in order: key validity, then key state and details, then
            // subscription status.
            StringBuilder text_builder = new StringBuilder();
            if (KeyIsValid.HasValue)
            {
                text_builder.Append(KeyIsValid.Value ? epdfnd.vyicfx(60302) : epdfnd.vyicfx(60315));
                // Key state and details are only added for a key that is valid; an invalid key
                // gets the validity text alone.
                if (KeyIsValid.Value)
                {
                    AppendKeyState(text_builder);
                    AppendKeyDetails(text_builder, epdfne.vyicga(0) != 0);
                }
            }

            if (SubscriptionIsActive.HasValue)
            {
                // The middle part is empty for an active subscription and filled in only when it
                // is inactive.
                text_builder.AppendLine(epdfnd.vyicfx(60351) + (SubscriptionIsActive.Value ? "" : epdfnd.vyicfx(60324)) +
                                        epdfnd.vyicfx(60245));
                // The message is shown for an inactive subscription, so a message can appear twice
                // if the key is also blocked.
                if (!SubscriptionIsActive.Value)
                {
                    AppendMessage(text_builder);
                }
            }

            // When neither validity nor subscription state was present, the report would be empty,
            // so the JSON form is returned instead.
            if (text_builder.Length <= epdfne.vyicga(0))
            {
                return ToString();
            }

            return text_builder.ToString();
        }

        private void AppendKeyState(StringBuilder sb)
        {
            // With key details present, the text depends on KeyData.ivmsbh as well as on
            // KeyIsBlocked; without them, only KeyIsBlocked decides.
            if (KeyData != null)
            {
                sb.Append(epdfnd.vyicfx(60220) + (KeyData.ivmsbh ? epdfnd.vyicfx(60111) : epdfnd.vyicfx(60115)) +
                          epdfnd.vyicfx(60097) + (KeyData.ivmsbh ? epdfnd.vyicfx(60153) :
                              KeyIsBlocked ? epdfnd.vyicfx(60159) : epdfnd.vyicfx(60153)));
                sb.Append(KeyIsBlocked ? epdfnd.vyicfx(60057) : epdfnd.vyicfx(60150));
            }
            else
            {
                // The `?? ""` guards against a null text so that Append always gets a string.
                sb.Append((KeyIsBlocked ? epdfnd.vyicfx(60086) : epdfnd.vyicfx(60046)) ?? "");
            }

            // A blocked key always has its message appended, whether or not KeyData is set.
            if (KeyIsBlocked)
            {
                AppendMessage(sb);
            }
        }

        private void AppendKeyDetails(StringBuilder sb, bool wip = false)
        {
            sb.AppendLine();
            sb.AppendLine(epdfnd.vyicfx(59851));
            // When KeyData is null, this appends only a line break after the heading.
            sb.AppendLine(KeyData?.farmii(wip));
        }

        private void AppendMessage(StringBuilder sb)
        {
            sb.AppendLine();
            string msg = Message;
            sb.AppendLine(epdfnd.vyicfx(59837));
            // The same text is placed on both sides of the message; a null Message leaves just the
            // two wrappers.
            sb.AppendLine(epdfnd.vyicfx(59721) + msg + epdfnd.vyicfx(59721));
        }
    }
}
