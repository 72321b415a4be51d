using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Reply listing files. Files stays null when the reply omits it.
    /// </summary>
    internal class FileListResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }
        [JsonProperty("files")]
        public List<FileEntry> Files { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }

        public static FileListResponse Parse(string json)
        {
            try
            {
                var response = JsonConvert.DeserializeObject<FileListResponse>(json);
                return response;
            }
            catch (Exception)
            {
                // Any failure, not only bad JSON, yields null without logging, so callers cannot
                // tell why parsing failed.
                return null!;
            }
        }
    }

    internal class FileEntry
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
