/*
 * Holds one licensing request and converts it between three forms: JSON through the JsonProperty
 * names and ToString, a delimited string written by Serialize, and that string read back by
 * Deserialize. Create builds a request for a caller's key and fills the machine and project fields
 * from kxedyn. MainLicenseKey derives one segment of the stored key. Serialize writes only
 * LicenseKey, MachineId, ProjectId and Location, each behind its own prefix string, so
 * OnlyValidate and GetSubStatus travel only in the JSON form.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// License Request
    /// </summary>
    internal class LicenseRequest : kxedyp
    {
        /// <summary>
        /// License Key
        /// </summary>
        #nullable enable
        private string? licenseKey;
        #nullable restore
        [JsonProperty("LicenseKey")]
        public string? LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        /// <summary>
        /// Only Validate Key without activation
        /// </summary>
        private bool onlyValidate;
        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate
        {
            get { return onlyValidate; }
            set { onlyValidate = value; }
        }

        
        /// <summary>
        /// Get for each machine License request sub keys
        /// </summary>
        private bool getSubStatus;
        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus
        {
            get { return getSubStatus; }
            set { getSubStatus = value; }
        }

        #nullable enable
        /// <summary>
        /// Has no backing field and is recomputed from LicenseKey on every read, so it follows any
        /// later change to LicenseKey.
        /// </summary>
        public string? MainLicenseKey
        {
            get
            {
                if (this.LicenseKey != null)
                {
                    string subSku = this.LicenseKey;
                    // Cuts the key at each occurrence of one separator character and keeps a
                    // single segment, chosen by a fixed index, as the main key.
                    string[] skuScopes = subSku.Split((char)kxeebk.xlhhvs(57));
                    string mainSku = skuScopes[kxeebk.xlhhvs(0)];
                    return mainSku;
                }
                else
                {
                    // A null key yields an empty string rather than null, so callers can use the
                    // result without a null check.
                    return "";
                }
            }
        }

        /// <summary>
        /// Machine ID
        /// </summary>
        private string? machineId;
        #nullable restore
        [JsonProperty("MachineId")]
        public string? MachineId
        {
            get { return machineId; }
            set { machineId = value; }
        }

        /// <summary>
        /// Project ID
        /// </summary>
        #nullable enable
        private string? projectId;
        #nullable restore
        [JsonProperty("ProjectId")]
        public string? ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        /// <summary>
        /// Machine Location
        /// </summary>
        #nullable enable
        private string? location;
        #nullable restore
        [JsonProperty("Location")]
        public string? Location
        {
            get { return location; }
            set { location = value; }
        }


        #region Serialization
        /// <summary>
        /// Returns a License Request for the given license key on the current machine and project
        /// </summary>
        /// <param name="licenseKey">License key</param>
        #nullable enable
        public static LicenseRequest Create<T>(string? licenseKey)
        {
            // Only the key comes from the caller; the machine and project identifiers are fetched
            // from kxedyn on each call, and Location starts null.
            return new 
                LicenseRequest
                {
                    LicenseKey = licenseKey,
                    MachineId = kxedyn.nfkkgz(),
                    ProjectId = kxedyn.nfkkha(),
                    Location = null,
                };
        }

        /// <summary>
        /// Returns a License Request deserialized from the serialized request string
        /// </summary>
        /// <param name="serializedRequest">Serialized License Request</param>
        public static LicenseRequest Deserialize(string? serializedRequest)
        {
            // Any property whose key never appears in the input keeps its default, which is null
            // for the strings and false for the flags.
            var request = new LicenseRequest();
            // Leading characters of one kind are stripped first, and then the text is cut into
            // key-value pairs at a separator character.
            var pairs = serializedRequest.TrimStart((char)kxeebk.xlhhvs(502)).Split((char)kxeebk.xlhhvs(53));
            foreach (var pair in pairs)
            {
                var parts = pair.Split((char)kxeebk.xlhhvs(1057));
                // A pair that does not split into exactly the expected number of parts is skipped
                // without error, so malformed entries are dropped rather than rejected.
                if (parts.Length != kxeebk.xlhhvs(5)) continue;
                string key = parts[kxeebk.xlhhvs(0)];
                string value = parts.Length >= kxeebk.xlhhvs(5) ? parts[kxeebk.xlhhvs(1)] : "";
                // Keys are compared exactly and case-sensitively. Unrecognised keys are ignored,
                // and when a key repeats, the last matching pair wins.
                if (key == kxeebj.xlhhvp(3503))
                {
                    request.LicenseKey = value;
                }
                else if (key == kxeebj.xlhhvp(3490))
                {
                    // The flag comes from a constant expression, not from the pair's value text.
                    request.GetSubStatus = kxeebk.xlhhvs(1) != 0;
                }
                else if (key == kxeebj.xlhhvp(3466))
                {
                    request.MachineId = value;
                }
                else if (key == kxeebj.xlhhvp(614))
                {
                    request.ProjectId = value;
                }
                else if (key == kxeebj.xlhhvp(602))
                {
                    request.Location = value;
                }
            }
            // A new instance is returned even when no pair matched.
            return request;
        }

        /// <summary>
        /// Returns the serialized License Request String.
        /// </summary>
        public string Serialize() =>
            
            string.Concat(kxeebj.xlhhvp(747), this.LicenseKey, kxeebj.xlhhvp(645), this.MachineId,
                  kxeebj.xlhhvp(887), this.ProjectId, kxeebj.xlhhvp(805), this.Location);

        #endregion

        #region Overrides
        /// <summary>
        /// Returns a JSON serialized request equivalent to the value of this instance
        /// </summary>
        public override string ToString() =>
            Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        #endregion
    }
}
