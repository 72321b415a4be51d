/*
 * Maps a JSON object's SubStatus and Message fields onto a typed result through a static parsing
 * helper.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class EnginResult
    {
        [JsonProperty("SubStatus")]
        public bool SubStatus { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Yields null for the JSON literal null; malformed text throws.
        /// </summary>
        public static EnginResult? FromJson(string json) => JsonConvert.DeserializeObject<EnginResult>(json);
    }
}
