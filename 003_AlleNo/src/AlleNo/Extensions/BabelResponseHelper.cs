/*
 * Plain data shapes for two JSON replies, one listing files and one reporting a created file with
 * its upload address. Each is parsed by a static FromJson that swallows parse errors, so callers
 * check the result for null before reading the ok flag and error text.
 */
using System;
using System.Collections.Generic;
using AlleNo.Extensions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class BabelResponse
    {
        [JsonProperty("ok")]
        public bool success { get; set; }

        [JsonProperty("files")]
        public List<FileInfo> files { get; set; }

        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// Any exception thrown during deserialization, such as one caused by malformed JSON, is
        /// caught and returned as null, so null means the text could not be parsed.
        /// </summary>
        public static BabelResponse FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<BabelResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    internal class FileInfo
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
    }

    internal class FileCreationResponse
    {
        [JsonProperty("ok")]
        public bool success { get; set; }
        [JsonProperty("file_id")]
        public string fileId { get; set; }
        [JsonProperty("upload_url")]
        public string uploadUrl { get; set; }

        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// Uses the same null-on-failure rule as BabelResponse.FromJson.
        /// </summary>
        public static FileCreationResponse FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileCreationResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

}
