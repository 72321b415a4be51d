/*
 * Extends nknuse with a machine id, a license key and a project id for JSON exchange.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class nknuss : nknuse
    {
        [JsonProperty("MachineId")]
        public string vxknaw { get; set; }

        [JsonProperty("LicenseKey")]
        public string wreptr { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so it serializes as "" when never set.
        /// </summary>
        [JsonProperty("ProjectId")]
        public string vxknax { get; set; } = "";

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
