/*
 * Reads a JSON file-listing reply into an ok flag, a list of FileEntry items and an error string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileListResponse
    {
        [JsonProperty("ok")] public bool Ok { get; set; }

        /// <summary>
        /// Stays null when the reply has no "files" key, so callers cannot count on an empty list.
        /// </summary>
        [JsonProperty("files")] public List<FileEntry> Files { get; set; }

        [JsonProperty("error")] public string Error { get; set; }

        /// <summary>
        /// Any parse failure, including null input, is caught and returned as null, so check for
        /// null before reading Ok or Files.
        /// </summary>
        public static FileListResponse Deserialize(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileListResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
