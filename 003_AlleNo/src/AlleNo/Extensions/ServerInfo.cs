using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Plain string fields mapped by name; Status here is free text, not the typed status used by
    /// the activation response.
    /// </summary>
    internal class ServerInfo
    {
        /// <summary>
        /// The machine name of the server
        /// </summary>
        [JsonProperty(PropertyName = "MachineName")]
        public string MachineName { get; set; }

        /// <summary>
        /// The IP address of the server
        /// </summary>
        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get; set; }

        /// <summary>
        /// Current status of the server
        /// </summary>
        [JsonProperty(PropertyName = "Status")]
        public string Status { get; set; }
    }
}
