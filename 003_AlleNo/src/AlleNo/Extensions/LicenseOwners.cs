/*
 * Plain JSON models for a list of license statuses, in which each LicenseStatus carries a key,
 * three integer limits and the machines seen for it. LicenseStatus.Create parses a JSON array into
 * a list of these.
 */
namespace AlleNo.Extensions
{
    using global::AlleNo.Extensions;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    internal class LicenseStatus
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("DevLimit")]
        public int DevLimit { get; set; }

        [JsonProperty("ProjectLimit")]
        public int ProjectLimit { get; set; }

        [JsonProperty("LocationLimit")]
        public int LocationLimit { get; set; }

        /// <summary>
        /// Starts as an empty list, so JSON that omits Machines yields no machines instead of null.
        /// </summary>
        [JsonProperty("Machines")]
        public List<Machine> Machines { get; set; } = new List<Machine>();

        public static List<LicenseStatus> Create(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseStatus>>(json);
        }
    }

    internal class Machine
    {
        [JsonProperty("MachineName")]
        public string MachineName { get; set; }

        [JsonProperty("IpAddress")]
        public string IpAddress { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }
    }
}
