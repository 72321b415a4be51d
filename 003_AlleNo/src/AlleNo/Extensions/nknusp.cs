/*
 * Holds one entry of the "files" list in nknuso: an id and a title.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknusp
    {
        [JsonProperty("id")]
        public string mmihes { get; set; }

        [JsonProperty("title")]
        public string mmihet { get; set; }
    }
}
