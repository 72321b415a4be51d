/*
 * Describes the JSON reply of a file upload: a success flag, a list of fbushc entries and an error
 * string. FromJson returns null on any exception, so a null result covers malformed JSON, a null
 * argument and a literal null payload alike.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class FileUploadResponse
    {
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

        [JsonProperty("files")]
        public List<fbushc> Files
        {
            get
            {
                return files;
            }
            set
            {
                files = value;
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

        public static FileUploadResponse FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<FileUploadResponse>(json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// ok is a plain bool, so a reply without the "ok" key reads as false, exactly like an
        /// explicit failure.
        /// </summary>
        private bool ok;

        private List<fbushc> files;

        private string error;
    }
}
