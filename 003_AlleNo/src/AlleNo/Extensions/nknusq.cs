/*
 * Models a JSON reply with a success flag, a file id, an upload URL and an error text.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknusq
    {
        [JsonProperty("ok")]
        public bool syssws { get; set; }

        [JsonProperty("file_id")]
        public string sysswt { get; set; }

        [JsonProperty("upload_url")]
        public string sysswu { get; set; }

        [JsonProperty("error")]
        public string sysswv { get; set; }

        public static nknusq qlsyiu(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<nknusq>(json);
            }
            catch (Exception)
            {
                // Any exception, including one from malformed JSON, yields null, so callers must
                // check for null before reading the fields.
                return null;
            }
        }
    }
}
