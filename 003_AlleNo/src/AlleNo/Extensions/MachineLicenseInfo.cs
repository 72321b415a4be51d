/*
 * Carries a machine identifier, a license key and a project identifier, and renders them as JSON
 * from ToString.
 */
using Babel.Licensing;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    class MachineLicenseInfo :jdniij
    {
        private string machineId;
        private string licenseKey;
        /// <summary>
        /// Starts empty rather than null, so it serializes as "" when never set.
        /// </summary>
        private string projectId = "";

        [JsonProperty("MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get => licenseKey; set => licenseKey = value; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get => projectId; set => projectId = value; }

        public override string ToString() => JsonConvert.SerializeObject(this);
    }
}
