/*
 * Models a JSON reply that holds a success flag, a list of FileEntry items and an error text, and
 * builds one from a JSON string.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileListResponse
    {
        private bool ok;
        private List<FileEntry> files;
        private string error;

        [JsonProperty("ok")]
        public bool Ok
        {
            get => ok;
            set => ok = value;
        }

        [JsonProperty("files")]
        public List<FileEntry> Files
        {
            get => files;
            set => files = value;
        }

        [JsonProperty("error")]
        public string Error
        {
            get => error;
            set => error = value;
        }

        /// <summary>
        /// Any exception during parsing is swallowed and null is returned, so a caller cannot tell
        /// malformed input from a JSON literal null, which also gives null.
        /// </summary>
        public static FileListResponse FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileListResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
