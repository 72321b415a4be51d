/*
 * Holds one file's id and title read from JSON fields.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileEntry
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
