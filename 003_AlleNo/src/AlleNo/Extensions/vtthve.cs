/*
 * Pairs an id with a title, read from the id and title JSON keys.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class vtthve
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
