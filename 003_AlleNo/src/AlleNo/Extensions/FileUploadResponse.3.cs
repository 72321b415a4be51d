/*
 * Holds the backend's reply to a file upload: an ok flag, the new file's id, an upload URL and
 * error text. Parse turns JSON into this object and returns null on any exception.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a response object from the backend. Do not modify JsonPropertyAttribute names.
    /// </summary>
    internal class FileUploadResponse
    {
        private bool ok;

        private string fileId;

        private string uploadUrl;

        private string error;

        [JsonProperty("ok")]
        public bool Ok
        {
            get
            {
                return ok;
            }

            set
            {
                ok = value;
            }
        }

        /// <summary>
        /// The JSON names are snake_case and differ from the property names, so a serializer must
        /// honour these attributes.
        /// </summary>
        [JsonProperty("file_id")]
        public string FileId
        {
            get
            {
                return fileId;
            }

            set
            {
                fileId = value;
            }
        }

        [JsonProperty("upload_url")]
        public string UploadUrl
        {
            get
            {
                return uploadUrl;
            }

            set
            {
                uploadUrl = value;
            }
        }

        [JsonProperty("error")]
        public string Error
        {
            get
            {
                return error;
            }

            set
            {
                error = value;
            }
        }

        public static FileUploadResponse Parse(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileUploadResponse>(json);
            }
            catch (Exception)
            {
                // Every exception type is swallowed here, not only JSON errors, so a null result
                // carries no cause.
                return null;
            }
        }
    }
}
