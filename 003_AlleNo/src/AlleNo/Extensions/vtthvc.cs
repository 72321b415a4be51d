/*
 * Holds a license server reply and turns it into readable text. Deserialize parses the JSON. When
 * Newtonsoft throws a JsonException, it logs the error and returns null. GetLicenseIsValidMessage
 * reads the nullable KeyIsValid and SubscriptionIsActive flags and calls the private Append
 * helpers, which all write into one shared StringBuilder. When that builder ends up empty, it
 * falls back to the indented JSON from ToString.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal class vtthvc
    {
        /// <summary>
        /// Computed from SubscriptionIsActive, so ToString writes the same value under both names,
        /// while a SubStatus key in incoming JSON has no setter to fill.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? SubStatus => SubscriptionIsActive;

        [JsonProperty("SubscriptionIsActive")]
        public bool? SubscriptionIsActive { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("KeyIsValid")]
        public bool? KeyIsValid { get; set; }

        [JsonProperty("KeyData")]
        public vtthvq KeyData { get; set; }

        [JsonProperty("KeyIsBlocked")]
        public bool KeyIsBlocked { get; set; }

        [JsonProperty("KeyIsOverused")]
        public bool KeyIsOverused { get; set; }

        [JsonProperty("KeyOveruseData")]
        public vtthvr KeyOverUseData { get; set; }

        public static vtthvc Deserialize(string input)
        {
            try
            {
                // Other exceptions, such as the ArgumentNullException Newtonsoft raises for null
                // input, are not caught here and reach the caller.
                return JsonConvert.DeserializeObject<vtthvc>(input);
            }
            catch (JsonException exception)
            {
                global::IronSoftware.Logger.Log("Unable to deserialize message from license server: " + exception.Message + ". Debug information: ", ConsoleColor.Red);
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public string GetLicenseIsValidMessage()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (KeyIsValid.HasValue)
            {
                // An invalid key then gets key details followed by KeyData's text; a valid key
                // adds only this piece.
                stringBuilder.Append(KeyIsValid.Value ? vtthyf.xmfnpq(10525) : vtthyf.xmfnpq(10556));
                if (!KeyIsValid.Value)
                {
                    AppendKeyData(stringBuilder);
                    AppendMessage(stringBuilder);
                }
            }
            if (SubscriptionIsActive.HasValue)
            {
                stringBuilder.AppendLine(vtthyf.xmfnpq(10741) + (SubscriptionIsActive.Value ? "" : vtthyf.xmfnpq(10735)) + vtthyf.xmfnpq(10708));
                if (!SubscriptionIsActive.Value)
                {
                    AppendOveruseMessage(stringBuilder);
                }
            }
            // Reached with an empty builder when both flags are null, because neither branch above
            // runs.
            if (stringBuilder.Length <= 0)
            {
                return ToString();
            }
            return stringBuilder.ToString();
        }

        private void AppendKeyData(StringBuilder stringBuilder)
        {
            if (KeyData != null)
            {
                // When KeyData.sousxd is true the two picks are 10817 and 10808; when it is false
                // they are 10836 and then 10799 if the key is blocked or 10808 if not.
                stringBuilder.Append(vtthyf.xmfnpq(10876) + (KeyData.sousxd ? vtthyf.xmfnpq(10817) : vtthyf.xmfnpq(10836)) + vtthyf.xmfnpq(10824) + (KeyData.sousxd ? vtthyf.xmfnpq(10808) : (KeyIsBlocked ? vtthyf.xmfnpq(10799) : vtthyf.xmfnpq(10808))));
                stringBuilder.Append(KeyIsBlocked ? vtthyf.xmfnpq(10999) : vtthyf.xmfnpq(10781));
            }
            else
            {
                StringBuilder stringBuilder2 = stringBuilder;
                stringBuilder2.Append(KeyIsBlocked ? vtthyf.xmfnpq(10952) : vtthyf.xmfnpq(10984));
            }
            // A blocked key also gets the overuse section, whether or not KeyData is present.
            if (KeyIsBlocked)
            {
                AppendOveruseMessage(stringBuilder);
            }
        }

        private void AppendMessage(StringBuilder stringBuilder, bool validOrganisation = false)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine(vtthyf.xmfnpq(11128));
            // With KeyData null, AppendLine(null) writes just a line break.
            stringBuilder.AppendLine(KeyData?.jwjkyt(validOrganisation));
        }

        private void AppendOveruseMessage(StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine(vtthyf.xmfnpq(11076));
            // Message is placed between two copies of the same string.
            stringBuilder.AppendLine(vtthyf.xmfnpq(11040) + Message + vtthyf.xmfnpq(11040));
        }
    }
}
