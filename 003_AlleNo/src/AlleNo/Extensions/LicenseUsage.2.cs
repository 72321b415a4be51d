/*
 * Carries one license key's developer, project and location limits together with the machines that
 * use it; FromJson reads a list of these from a JSON array.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseUsage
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
        /// Starts as an empty list, and Newtonsoft.Json by default adds JSON items into this
        /// existing list, while an explicit null replaces it.
        /// </summary>
        private List<MachineInfo> machines = new List<MachineInfo>();

        [JsonProperty("Machines")]
        public List<MachineInfo> Machines { 
            get
            {
                return machines;
            }
            set
            {
                machines = value;
            }
        }

        public static List<LicenseUsage> FromJson(string json)
        {
            return JsonConvert.DeserializeObject<List<LicenseUsage>>(json);
        }
    }
}
