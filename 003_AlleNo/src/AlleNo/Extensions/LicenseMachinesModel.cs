using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// A license with its limits and the machines registered to it.
    /// </summary>
    internal class LicenseMachinesModel
    {
        /// <summary>
        /// Returns license key
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// Development environment limit
        /// </summary>
        [JsonProperty("DevLimit")]
        public int DevLimit { get; set; }
        /// <summary>
        /// Project limit
        /// </summary>
        [JsonProperty("ProjectLimit")]
        public int ProjectLimit { get; set; }
        /// <summary>
        /// Location limit
        /// </summary>
        [JsonProperty("LocationLimit")]
        public int LocationLimit { get; set; }
        /// <summary>
        /// Machines registered for the license
        /// </summary>
        [JsonProperty("Machines")]
        public List<MachineModel> Machines { get; set; } = new List<MachineModel>();

        /// <summary>
        /// Reads a list of models from JSON
        /// </summary>
        public static List<LicenseMachinesModel> FromJson(string json)
        {
            // The JSON must be an array of these objects. A missing "Machines" field leaves the
            // empty list, not null.
            return JsonConvert.DeserializeObject<List<LicenseMachinesModel>>(json);
        }
    }
}
