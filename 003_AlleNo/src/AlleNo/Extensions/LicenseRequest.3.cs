/*
 * Adds machine, key and project strings to LicenseRequestBase and serializes the request as JSON
 * with Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseRequest : LicenseRequestBase
    {
        private string machineId;

        private string licenseKey;

        /// <summary>
        /// Starts as an empty string rather than null, so the serialized output shows an empty
        /// ProjectId when none is assigned.
        /// </summary>
        private string projectId = "";

        [JsonProperty("MachineId")]
        public string MachineId
        {
            get
            {
                return machineId;
            }
            set
            {
                machineId = value;
            }
        }

        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }

        [JsonProperty("ProjectId")]
        public string ProjectId
        {
            get
            {
                return projectId;
            }
            set
            {
                projectId = value;
            }
        }

        /// <summary>
        /// Serializes this instance to JSON, where MachineId and LicenseKey stay null until they
        /// are set.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
