/*
 * Reads an upload reply: an ok flag, the new file's id, the URL to send its data to, and an error
 * string.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class UploadResponse
    {
        [JsonProperty("ok")] public bool Ok { get; set; }

        [JsonProperty("file_id")] public string FileId { get; set; }

        [JsonProperty("upload_url")] public string UploadUrl { get; set; }

        [JsonProperty("error")] public string Error { get; set; }

        /// <summary>
        /// Any exception is caught and turned into null, including an ArgumentNullException from
        /// null input or an error from malformed JSON, so check for null before reading Ok.
        /// </summary>
        public static UploadResponse Deserialize(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<UploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
