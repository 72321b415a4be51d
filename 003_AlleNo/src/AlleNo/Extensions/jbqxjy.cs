/*
 * Maps one manifest configuration entry from its JSON keys. Absent keys leave supported true and
 * runtime and verify empty, while name, version and install stay null.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class jbqxjy
    {
        [JsonProperty("name")] public string nvqlmj { get; set; }

        [JsonProperty("version")] public string nvqlmk { get; set; }

        [JsonProperty("install")] public string[] nvqlml { get; set; }

        [JsonProperty("supported")] public bool nvqlmm { get; set; } = true;

        [JsonProperty("runtime")] public string[] nvqlmn { get; set; } = new string[0];

        [JsonProperty("verify")] public string[] nvqlmo { get; set; } = new string[0];
    }
}
