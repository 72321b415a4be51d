using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class ProjectRegistration : LicenseMessage
    {
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// Defaults to empty rather than null, so serialization always writes a string here.
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; } = "";
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
