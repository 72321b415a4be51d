/*
 * Request body for license validation, derived from vrdbzo and turned into JSON by ToString.
 */
using AlleNo.Extensions;
using Newtonsoft.Json;

#nullable enable

namespace AlleNo.Helpers
{
    internal class LicenseValidationRequest : vrdbzo
    {
        [JsonProperty(propertyName: "MachineId")]
        public string? MachineId { get; set; }
        [JsonProperty(propertyName: "LicenseKey")]
        public string? LicenseKey { get; set; }
        /// <summary>
        /// Empty by default rather than null, so it serializes as "" when unset.
        /// </summary>
        [JsonProperty(propertyName: "ProjectId")]
        public string? ProjectId { get; set; } = "";

        public override string ToString()
        {
            return JsonConvert.SerializeObject(value: this);
        }
    }
}
