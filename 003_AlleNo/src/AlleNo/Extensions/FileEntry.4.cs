using Newtonsoft.Json;


namespace AlleNo.Extensions
{
    /// <summary>
    /// A file.
    /// </summary>
    internal class FileEntry
    {
        /// <summary>
        /// The file id.
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }

        /// <summary>
        /// The title.
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }
    }
}
