/*
 * Deserializes a JSON array of license records, each with a key, three limits and a list of
 * machines.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class LicenseLimitContent
    {
        [JsonProperty("LicenseKey")] public string? LicenseKey { get; set; }
        [JsonProperty("DevLimit")] public int DevLimit { get; set; }
        [JsonProperty("ProjectLimit")] public int ProjectLimit { get; set; }

        [JsonProperty("LocationLimit")] public int LocationLimit { get; set; }

        /// <summary>
        /// Starts empty, so a record without a Machines key gets an empty list rather than null.
        /// </summary>
        [JsonProperty("Machines")] public List<LicenseMachine> Machines { get; set; } = new List<LicenseMachine>();

        /// <summary>
        /// Expects an array at the top level; the JSON literal null yields null.
        /// </summary>
        public static List<LicenseLimitContent>? FromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseLimitContent>>(json);
        }
    }
}
