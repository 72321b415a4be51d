/*
 * Maps a JSON upload reply onto an ok flag, a file id, an upload URL and an error string.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileUploadResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("file_id")]
        public string FileId { get; set; }

        [JsonProperty("upload_url")]
        public string UploadUrl { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// Any exception during deserialization is swallowed and returned as null, so a null result
        /// means the reply could not be read, apart from Ok being false.
        /// </summary>
        public static FileUploadResponse Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileUploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
