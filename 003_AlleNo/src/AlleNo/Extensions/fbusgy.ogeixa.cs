/*
 * Maps a usage-report reply from JSON onto three plain properties through Newtonsoft.Json
 * attributes. SendData is nullable, so a reply without that field leaves it null instead of zero,
 * and callers can tell "absent" apart from an explicit value.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class UsageReportResponse
    {
        [JsonProperty("SendData")]
        public int? SendData
        {
            get
            {
                return sendData;
            }
            set
            {
                sendData = value;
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

        [JsonProperty("Location")]
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        private int? sendData;

        private string message;

        private string location;
    }
}
