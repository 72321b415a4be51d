/*
 * Carries a machine id, a license key and a project id, derives from ffeumd, and ToString writes
 * it as compact JSON.
 */
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class MachineRegistration : ffeumd
    {
        [Newtonsoft.Json.JsonPropertyAttribute("MachineId")]
        public string MachineId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Defaults to an empty string, so an unset value serializes as "" rather than null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("ProjectId")]
        public string ProjectId { get; set; } = "";

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    }
}
