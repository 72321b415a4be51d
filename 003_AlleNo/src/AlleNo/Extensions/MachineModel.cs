using Newtonsoft.Json;

#pragma warning disable
namespace AlleNo.Extensions
{
    /// <summary>
    /// Status is free text here, not the LicenseStatus enum.
    /// </summary>
    internal class MachineModel
    {
        /// <summary>
        /// Name of the machine
        /// </summary>
        [JsonProperty("MachineName")]
        public string MachineName { get; set; }
        /// <summary>
        /// Address of the machine
        /// </summary>
        [JsonProperty("IpAddress")]
        public string IpAddress { get; set; }
        /// <summary>
        /// Status of the machine
        /// </summary>
        [JsonProperty("Status")]
        public string Status { get; set; }
    }
}
