using Newtonsoft.Json;
using System;


namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents the result of a file upload request.
    /// </summary>
    internal class FileUploadResult
    {
        /// <summary>
        /// True if the request succeeded.
        /// </summary>
        [JsonProperty("ok")]
        public bool ok { get; set; }

        /// <summary>
        /// The document id.
        /// </summary>
        [JsonProperty("file_id")]
        public string file_id { get; set; }

        /// <summary>
        /// An url to upload a document.
        /// </summary>
        [JsonProperty("upload_url")]
        public string upload_url { get; set; }

        /// <summary>
        /// The status error if any.
        /// </summary>
        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// Deserializes a JSON string to a FileUploadResult. 
        /// </summary>
        /// <param name="json">JSON string.</param>
        public static FileUploadResult FromJson(string json)
        {
            try
            {
                // Fields missing from the reply keep their defaults: ok stays false and the
                // strings stay null.
                return JsonConvert.DeserializeObject<FileUploadResult>(json);
            }
            catch (Exception)
            {
                // Any exception, including one from null input, is swallowed and returns null
                // without logging.
                return null;
            }
        }
    }
}
