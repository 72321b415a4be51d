using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Round-trips as text through ToActivationLicense and Parse; the JSON attributes matter only
    /// for ToString.
    /// </summary>
    internal class LicenseActivationRequest : fbusgr
    {
        /// <summary>
        /// The license key to activate
        /// </summary>
        [JsonProperty(PropertyName = "LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Check if the license key can actually be activated without activating it
        /// </summary>
        [JsonProperty(PropertyName = "OnlyValidate")]
        public bool OnlyValidate { get; set; }

        /// <summary>
        /// Include the lock status of the key
        /// </summary>
        [JsonProperty(PropertyName = "GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        /// The first part of the license key
        /// </summary>
        public string LicenseKeyPrefix
        {
            // Has no JsonProperty attribute, but Newtonsoft still serializes public readable
            // properties, so ToString output includes this value.
            get
            {
                // A null key yields an empty prefix instead of throwing.
                if (LicenseKey != null)
                {
                    return LicenseKey.Split((char)fbusjz.bbmefm(61))[fbusjz.bbmefm(0)];
                }
                return "";
            }
        }

        /// <summary>
        /// The unique machine id
        /// </summary>
        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get; set; }

        /// <summary>
        /// The projectid of the project that we are requesting
        /// </summary>
        [JsonProperty(PropertyName = "ProjectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// Optional parameter, could be used to overrule the default location value
        /// </summary>
        [JsonProperty(PropertyName = "Location")]
        public string Location { get; set; }

        [JsonProperty(PropertyName = "DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; }

        /// <summary>
        /// Creates a request for the given license key
        /// </summary>
        /// <param name="licenseKey">The license key to activate</param>
        /// <param name="location">Optional location that overrules the default</param>
        /// <returns></returns>
        public static LicenseActivationRequest Create<T>(string licenseKey, string location = null)
        {
            // MachineId, ProjectId and the development-environment flag are filled by calls made
            // at creation time, not by the caller; OnlyValidate and GetSubStatus stay false.
            return new LicenseActivationRequest
            {
                LicenseKey = licenseKey,
                MachineId = fbusgo.mnampe(),
                ProjectId = fbusgo.mnampg(),
                Location = location,
                DevelopmentEnvironmentDetected = fbusgx.psiqvt()
            };
        }

        /// <summary>
        /// Parses an activation license back to an activation request
        /// </summary>
        /// <param name="licenseText">The activation license to parse</param>
        public static LicenseActivationRequest Parse(string licenseText)
        {
            // Keys may come in any order; any key missing from the text leaves its field at the
            // default: null strings, false flags, null development flag. A null licenseText throws
            // here.
            var request = new LicenseActivationRequest();
            var parts = licenseText.TrimStart((char)fbusjz.bbmefm(498)).Split((char)fbusjz.bbmefm(57));
            for (var i = fbusjz.bbmefm(0); i < parts.Length; i++)
            {
                var part = parts[i];
                var pair = part.Split((char)fbusjz.bbmefm(1051));
                // When the split yields too few pieces the value is empty rather than an index
                // error, so a bare key still matches below.
                var value = pair.Length >= fbusjz.bbmefm(5) ? pair[fbusjz.bbmefm(1)] : "";
                var key = pair[fbusjz.bbmefm(0)];
                // Keys are compared exactly and case-sensitively; unrecognised keys fall through
                // every check and are ignored.
                if (key == fbusjy.bbmefj(6534))
                {
                    request.LicenseKey = value;
                    continue;
                }
                if (key == fbusjy.bbmefj(6580))
                {
                    // The key's presence alone sets the flag; its value is never read.
                    request.GetSubStatus = true;
                    continue;
                }
                if (key == fbusjy.bbmefj(6234))
                {
                    request.MachineId = value;
                    continue;
                }
                if (key == fbusjy.bbmefj(6216))
                {
                    request.ProjectId = value;
                    continue;
                }
                if (key == fbusjy.bbmefj(6214))
                {
                    request.Location = value;
                    continue;
                }
                if (key == fbusjy.bbmefj(6262))
                {
                    // bool.Parse throws FormatException for anything other than true or false,
                    // ignoring case and surrounding whitespace, including an empty value, so one
                    // bad flag fails the whole parse.
                    request.DevelopmentEnvironmentDetected = bool.Parse(value);
                }
            }
            return request;
        }

        /// <summary>
        /// Generates the activation license
        /// </summary>
        public string ToActivationLicense()
        {
            // Null fields are concatenated as empty text, so Parse restores them as empty strings,
            // not null.
            return fbusjy.bbmefj(6394) + LicenseKey + fbusjy.bbmefj(6370) + MachineId + fbusjy.bbmefj(6302) + ProjectId + fbusjy.bbmefj(6329) + Location + string.Format(fbusjy.bbmefj(6318), DevelopmentEnvironmentDetected);
        }

        /// <summary>
        /// Returns the json as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Indented, unlike the response model's compact ToString.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
