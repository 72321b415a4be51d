/*
 * Carries the id and title of one file under lowercase JSON keys, and serves as the element type
 * of FileListResponse.Files.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileEntry
    {
        private string id;
        private string title;

        [JsonProperty("id")]
        public string Id
        {
            get => id;
            set => id = value;
        }

        [JsonProperty("title")]
        public string Title
        {
            get => title;
            set => title = value;
        }
    }
}
