/*
 * Parses a reply carrying an ok flag, a list of vtthve entries and an error text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class vtthvd
    {
        [JsonProperty("ok")]
        public bool Ok { get; set; }

        [JsonProperty("files")]
        public List<vtthve> Files { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        public static vtthvd Deserialize(string input)
        {
            try
            {
                // Any exception, including the one for null input, yields null, so callers cannot
                // tell bad JSON from missing input.
                return JsonConvert.DeserializeObject<vtthvd>(input);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
