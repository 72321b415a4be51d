/*
 * Maps a JSON file-list reply onto an ok flag, a list of FileEntry items and an error string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileListResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }
        [JsonProperty("files")]
        public List<FileEntry> Files { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// Any exception during deserialization, such as malformed JSON, becomes a null result, so
        /// callers must check for null before reading Ok.
        /// </summary>
        public static FileListResponse Parse(string json)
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
