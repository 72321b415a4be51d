using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a list of files returned by the service.
    /// </summary>
    internal class FileListResult
    {
        /// <summary>
        /// True if the request succeeded.
        /// </summary>
        [JsonProperty("ok")]
        public bool ok { get; set; }

        /// <summary>
        /// A list of files.
        /// </summary>
        [JsonProperty("files")]
        public List<FileEntry> files { get; set; }

        /// <summary>
        /// The status error if any.
        /// </summary>
        [JsonProperty("error")]
        public string error { get; set; }

        /// <summary>
        /// Deserializes a JSON string to a FileListResult. 
        /// </summary>
        /// <param name="json">JSON string.</param>
        public static FileListResult FromJson(string json)
        {
            try
            {
                // Any failure, including null input, yields null with nothing logged.
                return JsonConvert.DeserializeObject<FileListResult>(json);
            }
            catch (Exception)
            {
                // Callers cannot tell a malformed reply from a failed call, because both give
                // null.
                return null;
            }
        }
    }
}
