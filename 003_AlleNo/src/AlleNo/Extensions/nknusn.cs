/*
 * Holds the license server's JSON reply and turns it into a readable status report. oqukfg
 * deserializes the reply and returns null with a logged warning when the JSON cannot be read.
 * oqukfh builds the report from the nullable flags, calling private Append helpers that all write
 * into one shared StringBuilder. When neither the key-valid flag nor the subscription flag is
 * present, the report falls back to the indented JSON of the whole object.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknusn
    {
        /// <summary>
        /// Read-only mirror of lrvmvo. It is written out as "SubStatus" when serialized, but it has
        /// no setter, so a "SubStatus" value in incoming JSON is not stored.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool? lrvmvn { get { return lrvmvo; } }

        [JsonProperty("SubscriptionIsActive")]
        public bool? lrvmvo { get; set; }

        [JsonProperty("Message")]
        public string lrvmvp { get; set; }

        [JsonProperty("KeyIsValid")]
        public bool? lrvmvq { get; set; }

        [JsonProperty("KeyData")]
        public nknutc lrvmvr { get; set; }

        [JsonProperty("KeyIsBlocked")]
        public bool lrvmvs { get; set; }

        [JsonProperty("KeyIsOverused")]
        public bool lrvmvt { get; set; }

        [JsonProperty("KeyOveruseData")]
        public nknutd lrvmvu { get; set; }

        public static nknusn oqukfg(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<nknusn>(json);
            }
            catch (JsonException ex)
            {
                // Only JsonException is caught here, so other exceptions from DeserializeObject,
                // such as the one for a null string, reach the caller.
                IronSoftware.Logger.Log(string.Concat("License response could not be read (", ex.Message, ")"), ConsoleColor.DarkYellow);
                return null;
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public string oqukfh()
        {
            var builder = new StringBuilder();

            if (lrvmvq.HasValue)
            {
                builder.Append(lrvmvq.Value ? "License key is valid." : "License key is not valid.");

                if (lrvmvq.Value)
                {
                    AppendKeyStatus(builder);
                    AppendKeyDetails(builder, false);
                }
            }

            if (lrvmvo.HasValue)
            {
                builder.AppendLine(string.Concat(" Subscription is ", lrvmvo.Value ? "" : "not ", "active."));

                if (!lrvmvo.Value)
                {
                    AppendServerMessage(builder);
                }
            }

            // The builder is empty only when both lrvmvq and lrvmvo were null, so the caller still
            // gets the full JSON instead of an empty string.
            if (builder.Length <= 0)
            {
                return ToString();
            }

            return builder.ToString();
        }

        private void AppendKeyStatus(StringBuilder builder)
        {
            if (lrvmvr != null)
            {
                // The state reads "ok" whenever eybgrz is true, and reads "blocked" only when
                // eybgrz is false and lrvmvs is true.
                builder.Append(" Key flag: " + (lrvmvr.eybgrz ? "set" : "not set") + "; state: " + (lrvmvr.eybgrz ? "ok" : lrvmvs ? "blocked" : "ok"));
                builder.Append(lrvmvs ? ". The key is blocked." : ".");
            }
            else
            {
                builder.Append((lrvmvs ? " The key is blocked." : " No key data.") ?? "");
            }

            if (lrvmvs)
            {
                AppendServerMessage(builder);
            }
        }

        private void AppendKeyDetails(StringBuilder builder, bool full = false)
        {
            builder.AppendLine();
            builder.AppendLine("Key details:");
            // If lrvmvr is null, AppendLine(null) writes only a line break under the heading.
            builder.AppendLine(lrvmvr?.sufntm(full));
        }

        private void AppendServerMessage(StringBuilder builder)
        {
            builder.AppendLine();
            builder.AppendLine("Message from the license server:");
            // A null lrvmvp prints as an empty pair of quotes.
            builder.AppendLine("\"" + lrvmvp + "\"");
        }
    }
}
