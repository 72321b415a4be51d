/*
 * Maps a JSON settings object with an optional integer SendData, a message and a location;
 * Newtonsoft leaves any field missing from the JSON null.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class TelemetrySettings
    {
        private int? sendData;
        private string message;
        private string location;

        [JsonProperty("SendData")]
        public int? SendData
        {
            get => sendData;
            set => sendData = value;
        }

        [JsonProperty("Message")]
        public string Message
        {
            get => message;
            set => message = value;
        }

        [JsonProperty("Location")]
        public string Location
        {
            get => location;
            set => location = value;
        }
    }
}
