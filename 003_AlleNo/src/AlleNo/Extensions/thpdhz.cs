/*
 * Json.NET model of an API key and subscription status reply, with a text rendering of it for the
 * console. bljcmi parses the reply, logging and returning null on malformed JSON. bljcmj then
 * turns the key-validity and subscription flags into readable lines, taking key and usage details
 * from the nested KeyData object, and falls back to the indented JSON from ToString when neither
 * flag was present.
 */
#nullable disable warnings

using IronSoftware;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal class thpdhz
    {
        /// <summary>
        /// Value indicating whether the subscription is active or not.
        /// </summary>
        [JsonProperty(PropertyName = "SubStatus")]
        public bool? yewpaj => yewpak;

        /// <summary>
        /// Value indicating whether the subscription is active or not.
        /// </summary>
        [JsonProperty("SubscriptionIsActive")]
        public bool? yewpak
        {
            get;
            set;
        }
        /// <summary>
        /// Value indicating the status in simple word or phrase
        /// </summary>
        [JsonProperty("Message")]
        public string yewpal
        {
            get;
            set;
        }
        /// <summary>
        /// Value indicating whether or not the API key is Valid.
        /// </summary>
        [JsonProperty("KeyIsValid")]
        public bool? yewpam
        {
            get;
            set;
        }

        [JsonProperty("KeyData")]
        public thpdil yewpan
        {
            get;
            set;
        }
        /// <summary>
        /// Value indicating whether or not the API key is blocked.
        /// </summary>
        [JsonProperty("KeyIsBlocked")]
        public bool yewpao
        {
            get;
            set;
        }
        /// <summary>
        /// Value indicating whether or not the API key is overused.
        /// </summary>
        [JsonProperty("KeyIsOverused")]
        public bool yewpap
        {
            get;
            set;
        }
        [JsonProperty("KeyOveruseData")]
        public thpdim yewpaq
        {
            get;
            set;
        }
     
        /// <summary>
        /// Only JsonException is caught; any other exception from the parse reaches the caller.
        /// </summary>
        public static thpdhz bljcmi(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<thpdhz>(json);
            }
            catch (JsonException ex)
            {
                Logger.Log($"[Json Deserialization Error] {ex.Message}\n" +
                                    $"It could be because of change in response on API. " +
                                    $"Please report this issue to \"reports@mail.example\"", ConsoleColor.DarkYellow);
                return null;
            }
        }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public string bljcmj()
        {
            var response = new StringBuilder();
            
            // Key details and usage stats are added only when KeyIsValid is present and true; a
            // false value gives just the invalid line.
            if(yewpam.HasValue)
            {
                response.Append(yewpam.Value ? "Key is valid and in active state." : "Key is invalid and/or inactive.");
                if (yewpam.Value) 
                {
                    AppendKeyStats(response);
                    AppendUsageStats(response);
                } 
            }
            if(yewpak.HasValue)
            {
                response.AppendLine($"\nSubscription Status: " +
                    $"{(yewpak.Value ? "active" : "inactive")}.");
                // An inactive subscription appends the Message note, which adds it a second time
                // when AppendKeyStats already did so for a blocked key.
                if (!yewpak.Value) AppendNotes(response);
            }
            
            // If neither flag was present nothing was appended, so the whole object is returned as
            // indented JSON instead.
            return response.Length <= 0 ? ToString() : response.ToString();
        }

        private void AppendKeyStats(StringBuilder response)
        {
            // With KeyData present, omowmd true shows "Never" and "Active" whatever the blocked
            // flag says; otherwise the expiry is "Unknown" and the status follows KeyIsBlocked.
            if (yewpan != null) 
            {
                response.Append($"\nKey Stats:" +
                    $"\n\tExpire Date: {(yewpan.omowmd ? "Never" : "Unknown")}" +
                    $"\n\tStatus: {(yewpan.omowmd ? "Active" : (yewpao ? "Blocked" : "Active"))}");
                response.Append(yewpao ? "\n\tNote: You are using this application on too many devices " +                    
                    "so it is currently blocked." : "");
            }
            else 
            {
                response.Append(yewpao ? "\n\tNote: You are using this application on too many devices " +                    
                    "so it is currently blocked." : "");
            }
            
            if (yewpao) 
            {
                AppendNotes(response);
            }
        }

        private void AppendUsageStats(StringBuilder response, bool isAdmin = false)
        {
            response.AppendLine();
            response.AppendLine($"Usage stats:");
            // isAdmin is false from the only call in this class, and with no KeyData this writes
            // an empty line.
            response.AppendLine(yewpan?.bqtaiz(isAdmin));
        }

        private void AppendNotes(StringBuilder response)
        {
            response.AppendLine();
            // The Message text sits between " PS. " markers on its own line.
            response.AppendLine(" PS. " + yewpal + " PS. ");
        }
    }
}
