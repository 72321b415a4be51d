/*
 * Holds a parsed reply with an ok flag, a list of FileEntry items and an error text, and Parse
 * builds it from raw JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class FileListResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("ok")]
        public bool Ok { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("files")]
        public List<FileEntry> Files { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("error")]
        public string Error { get; set; }

        /// <summary>
        /// Deserializes a JSON string to a C# object
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static FileListResponse Parse(string json)
        {
            // Every exception during deserialization is swallowed and null is returned, so callers
            // must check for null before reading Ok or Files.
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<FileListResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
