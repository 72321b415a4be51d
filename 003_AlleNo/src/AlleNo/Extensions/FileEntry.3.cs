/*
 * JSON-mapped pair of an id and a title, read by Json.NET as items of a file-list response.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions {
    internal class FileEntry
    {
        [Newtonsoft.Json.JsonPropertyAttribute("id")] public string Id { get; set; }
        [Newtonsoft.Json.JsonPropertyAttribute("title")] public string Title { get; set; }
    }
}
