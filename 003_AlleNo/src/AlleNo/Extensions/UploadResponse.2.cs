using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class UploadResponse
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }
        [JsonProperty("file_id")]
        public string FileId { get; set; }
        [JsonProperty("upload_url")]
        public string UploadUrl { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }

        public static UploadResponse Parse(string json)
        {
            try
            {
                var response = JsonConvert.DeserializeObject<UploadResponse>(json);
                return response;
            }
            catch (Exception)
            {
                // Every exception is swallowed and returns null unlogged. Callers must null-check
                // before reading Ok or FileId.
                return null!;
            }
        }
    }
}
