/*
 * Models the JSON reply to a file upload, with a success flag, file id, upload address and error
 * text, and turns raw JSON into that object.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    class FileUploadResponse
    {

        [JsonProperty("ok")]
        public bool ok { get; set; }
        [JsonProperty("file_id")]
        public string file_id { get; set; }
        [JsonProperty("upload_url")]
        public string upload_url { get; set; }
        [JsonProperty("error")]
        public string error { get; set; }

        public static FileUploadResponse Deserialize(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileUploadResponse>(json);
            }
            catch (Exception _)
            {
                // Malformed JSON returns null instead of throwing, so callers must check for null.
                return null;
            }
        }

    }
}
