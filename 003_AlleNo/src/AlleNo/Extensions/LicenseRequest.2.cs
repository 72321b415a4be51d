using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class LicenseRequest : LicenseMessage
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        /// Short form of the key. A null key gives an empty result.
        /// </summary>
        public string KeyIdentifier
        {
            get
            {
                if (LicenseKey == null)
                {
                    return "";
                }

                if ((int)LicenseKeyFormat.GetVersion(LicenseKey) == 1)
                {
                    if (!LicenseKeyParts.TryParse(LicenseKey, out var parts))
                    {
                        // A version-1 key that fails to parse falls back to the text before the
                        // first key separator, trimmed and upper-cased.
                        return LicenseKey.Split(LicenseText.KeySeparator)[0].Trim().ToUpperInvariant();
                    }

                    return parts.Id;
                }
                else
                {
                    // Other versions take the text before the project separator as it is, with no
                    // trimming or case change.
                    return LicenseKey.Split(LicenseText.ProjectSeparator)[0];
                }
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; }
        [JsonProperty("BuildTime")]
        public DateTime? BuildTime { get; set; }
        /// <summary>
        /// Machine id, project id and the development flag come from the current machine, not from
        /// arguments.
        /// </summary>
        public static LicenseRequest Create<T>(string licenseKey, string location = null, DateTime? buildTime = default)
        {
            var request = new LicenseRequest()
            {
                LicenseKey = licenseKey,
                MachineId = MachineInfo.GetMachineId(),
                ProjectId = MachineInfo.GetProjectId(),
                Location = location,
                BuildTime = buildTime,
                DevelopmentEnvironmentDetected = EnvironmentDetector.IsDevelopmentEnvironment(),
            };
            return request;
        }

        /// <summary>
        /// Unrecognised names are ignored, and a repeated name overwrites the earlier value. A null
        /// query throws.
        /// </summary>
        public static LicenseRequest FromQueryString(string query)
        {
            var request = new LicenseRequest();
            var pairs = query.TrimStart(LicenseText.QueryPrefix).Split(LicenseText.PairSeparator);

            foreach (var pair in pairs)
            {
                var parts = pair.Split(LicenseText.ValueSeparator);
                if (parts.Length != 5)
                {
                    continue;
                }

                string name = parts[0];
                string value = parts[1];

                if (name == LicenseText.Get(40))
                {
                    request.LicenseKey = value;
                }
                else if (name == LicenseText.Get(90))
                {
                    // Presence alone sets the flag; the value is not read.
                    request.GetSubStatus = true;
                }
                else if (name == LicenseText.Get(79))
                {
                    request.MachineId = value;
                }
                else if (name == LicenseText.Get(117))
                {
                    request.ProjectId = value;
                }
                else if (name == LicenseText.Get(97))
                {
                    request.Location = value;
                }
                else if (name == LicenseText.Get(150))
                {
                    // An unparseable value leaves the field null instead of failing the whole
                    // request.
                    if (bool.TryParse(value, out var detected))
                    {
                        request.DevelopmentEnvironmentDetected = detected;
                    }
                }
                else if (name == LicenseText.Get(123))
                {
                    // DateTime.TryParse uses the current culture, so the same text can parse
                    // differently on other machines.
                    if (DateTime.TryParse(value, out var buildTime))
                    {
                        request.BuildTime = buildTime;
                    }
                }
            }

            return request;
        }

        public string ToDisplayString()
        {
            // Labels and values alternate. Null values concatenate as empty, and BuildTime is
            // formatted only when present.
            var parts = new[] {
                LicenseText.Get(454), LicenseKey,
                LicenseText.Get(485), MachineId,
                LicenseText.Get(513), ProjectId,
                LicenseText.Get(556), Location,
                LicenseText.Get(576), BuildTime?.ToString(LicenseText.Get(628)),
                string.Format(LicenseText.Get(626), DevelopmentEnvironmentDetected)
            };

            return string.Concat(parts);
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
