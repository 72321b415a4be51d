/*
 * Maps one entry of a JSON file listing, keeping only its "id" and "title" fields.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileEntry
    {
        [JsonProperty("id")] public string Id { get; set; }

        [JsonProperty("title")] public string Title { get; set; }
    }
}
