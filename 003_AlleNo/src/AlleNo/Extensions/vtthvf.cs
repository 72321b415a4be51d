/*
 * Parses a reply with an ok flag, a file id, an upload URL and an error text.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class vtthvf
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("file_id")]
        public string FileId { get; set; }

        [JsonProperty("upload_url")]
        public string UploadUrl { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        public static vtthvf Deserialize(string input)
        {
            try
            {
                // Every exception is swallowed and turned into null, so a null result must be
                // checked before reading FileId or UploadUrl.
                return JsonConvert.DeserializeObject<vtthvf>(input);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
