using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Built only from a JSON reply; Ok must be checked before FileId or UploadUrl are relied on.
    /// </summary>
    internal class UploadUrlResponse
    {
        /// <summary>
        /// true for successful request. false for rejected request.
        /// </summary>
        [JsonProperty(PropertyName = "ok")]
        public bool Ok { get; set; }

        /// <summary>
        /// The file ID.
        /// </summary>
        [JsonProperty(PropertyName = "file_id")]
        public string FileId { get; set; }

        /// <summary>
        /// The URL to upload file to.
        /// </summary>
        [JsonProperty(PropertyName = "upload_url")]
        public string UploadUrl { get; set; }

        /// <summary>
        /// The error that was sent back, if any.
        /// </summary>
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }

        /// <summary>
        /// Parses the json into a new object
        /// </summary>
        /// <param name="json">Json string that is sent back to us</param>
        /// <returns>The parsed object, or null if the json could not be parsed</returns>
        public static UploadUrlResponse Parse(string json)
        {
            // A null or malformed string returns null rather than throwing, so callers must
            // null-check the result before reading Ok.
            try
            {
                return JsonConvert.DeserializeObject<UploadUrlResponse>(json);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
