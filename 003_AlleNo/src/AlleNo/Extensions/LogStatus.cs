/*
 * Holds a log result as a flag and a message, mapped to the JSON keys SubStatus and Message, and
 * builds one from JSON text.
 */
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    internal class LogStatus 
    {
        private bool subStatus;
        private string message;

        [JsonProperty("SubStatus")]
        public bool SubStatus
        {
            get { return subStatus; }
            set { subStatus = value; }
        }

        [JsonProperty("Message")]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        /// <summary>
        /// Malformed JSON makes Json.NET throw, while the JSON literal null returns null.
        /// </summary>
        public static LogStatus Parse(string json)
        {
            return JsonConvert.DeserializeObject<LogStatus>(json);
        }
    }
}
