using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Machine request object, serialized to JSON.
    /// </summary>
    internal class MachineRequest : epdfji
    {
        /// <summary>
        /// The ID of the machine.
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        /// <summary>
        /// The licence key that controls the request.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Defaults to an empty string, so the request carries a string rather than null unless a
        /// caller sets it to null.
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; } = "";

        public override string ToString()
        {
            // Serializes the request as compact JSON, including MachineId and LicenseKey.
            return JsonConvert.SerializeObject(this);
        }
    }
}
