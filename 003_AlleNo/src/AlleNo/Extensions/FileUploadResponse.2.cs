/*
 * Holds a parsed upload reply with an ok flag, a file id, an upload URL and an error text, and
 * Parse builds it from raw JSON.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions {
    internal class FileUploadResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("ok")]
        public bool Ok { get; set; }

        /// <summary>
        /// Maps the snake_case JSON key file_id; the C# name differs, so this attribute is what
        /// binds the two.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("file_id")]
        public string FileId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("upload_url")]
        public string UploadUrl { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("error")]
        public string Error { get; set; }


        /// <summary>
        /// Deserializes a JSON string to a C# object
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static FileUploadResponse Parse(string json)
        {
            // Every exception is caught and turned into null, so callers see a malformed reply and
            // a missing one the same way.
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<FileUploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
