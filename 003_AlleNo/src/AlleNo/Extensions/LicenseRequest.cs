/*
 * Holds the data of a license check as a JSON-serializable request. Create fills it from a key
 * plus machine, project and environment values taken from helper calls. Parse rebuilds it from
 * delimited key/value text, and Describe and ToString render it back as text. LicenseIdentifier
 * derives a short identifier from LicenseKey through LicenseKeyFormat.Detect, so it depends on
 * that class's separators and results.
 */
using System;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal class LicenseRequest : epdfji
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { set; get; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { set; get; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { set; get; }

        /// <summary>
        /// When Detect returns the result built from the same epdfne.vyicga call used here,
        /// epdfkd.uxynej is tried first. If that fails, the text before the first segment separator
        /// used by Detect is trimmed and upper-cased. Any other key returns the text before
        /// Detect's field separator, untrimmed and in its original case.
        /// </summary>
        public string LicenseIdentifier
        {
            get
            {
                if (LicenseKey == null)
                {
                    return string.Empty;
                }
                var format = (int) LicenseKeyFormat.Detect(LicenseKey);
                if (format == epdfne.vyicga(1))
                {
                    return !epdfkd.uxynej(LicenseKey, out epdfkd offlineInfo)
                        ? LicenseKey.Split((char) epdfne.vyicga(14))[epdfne.vyicga(0)].Trim().ToUpperInvariant()
                        : offlineInfo.dxqeol;
                }
                return LicenseKey.Split((char) epdfne.vyicga(58))[epdfne.vyicga(0)];
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId { set; get; }

        [JsonProperty("ProjectId")]
        public string ProjectId { set; get; }

        [JsonProperty("Location")]
        public string Location { set; get; }

        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { set; get; }

        [JsonProperty("BuildTime")]
        public DateTime? BuildTime { set; get; }

        /// <summary>
        /// OnlyValidate and GetSubStatus are not set here, so they keep the bool default false.
        /// </summary>
        public static LicenseRequest Create<TApplication>(string licenseKey, string location = default(string),
            DateTime? buildTime = default(DateTime?))
            => new LicenseRequest
            {
                LicenseKey = licenseKey,
                MachineId = (epdfjf.agbqmc()),
                ProjectId = (epdfjf.agbqme()),
                Location = location,
                BuildTime = buildTime,
                DevelopmentEnvironmentDetected = (epdfjo.mkotdt())
            };

        /// <summary>
        /// Unknown keys and entries whose split does not give the expected part count are skipped.
        /// A repeated key overwrites the earlier value, and OnlyValidate is never set. Null text
        /// throws when TrimStart is called on it.
        /// </summary>
        public static LicenseRequest Parse(string text)
        {
            var result = new LicenseRequest();
            var entries = text.TrimStart((char) epdfne.vyicga(495)).Split((char) epdfne.vyicga(56));
            for (var index = epdfne.vyicga(0); index < entries.Length; index += epdfne.vyicga(1))
            {
                var entry = entries[index];
                var parts = entry.Split((char) epdfne.vyicga(12));
                if (parts.Length != epdfne.vyicga(5))
                {
                    continue;
                }

                var key = parts[epdfne.vyicga(0)];
                var value = parts.Length < epdfne.vyicga(5) ? string.Empty : parts[epdfne.vyicga(1)];
                // Keys are sorted by their length relative to a base length, then by first
                // character, before the exact, case-sensitive string comparison.
                var lengthOffset = key.Length - epdfne.vyicga(18);
                if (lengthOffset == 0)
                {
                    if (key == epdfnd.vyicfx(58210))
                    {
                        result.Location = value;
                    }
                }
                else if (lengthOffset == 1)
                {
                    var first = key[epdfne.vyicga(0)];
                    if (first == epdfne.vyicga(1001))
                    {
                        if (key == epdfnd.vyicfx(58235))
                        {
                            // An unparsable value leaves BuildTime unchanged. TryParse reads the
                            // value using the current culture.
                            if (DateTime.TryParse(value, out var parsedBuildTime))
                            {
                                result.BuildTime = parsedBuildTime;
                            }
                        }
                    }
                    else if (first == epdfne.vyicga(500))
                    {
                        if (key == epdfnd.vyicfx(58207))
                        {
                            result.MachineId = value;
                        }
                    }
                    else if (first == epdfne.vyicga(49))
                    {
                        if (key == epdfnd.vyicfx(58185))
                        {
                            result.ProjectId = value;
                        }
                    }
                }
                else if (lengthOffset == 2)
                {
                    if (key == epdfnd.vyicfx(58289))
                    {
                        result.LicenseKey = value;
                    }
                }
                else if (lengthOffset == 4)
                {
                    if (key == epdfnd.vyicfx(58284))
                    {
                        // The flag is set from a constant, not from value, so only the presence of
                        // the key matters.
                        result.GetSubStatus = epdfne.vyicga(1) != 0;
                    }
                }
                else if (lengthOffset != 3 && key.Length == epdfne.vyicga(32))
                {
                    if (key == epdfnd.vyicfx(58134))
                    {
                        // bool.Parse accepts only true or false text, ignoring case and
                        // surrounding whitespace, and throws FormatException otherwise, which ends
                        // the whole Parse call.
                        result.DevelopmentEnvironmentDetected = bool.Parse(value);
                    }
                }
            }

            return result;
        }

        public string Describe()
        {
            // Null strings concatenate as empty text, and BuildTime is formatted only when it has
            // a value. A null DevelopmentEnvironmentDetected formats as empty, and OnlyValidate
            // and GetSubStatus are not included.
            return epdfnd.vyicfx(58072) + LicenseKey +
                   epdfnd.vyicfx(58068) + MachineId +
                   epdfnd.vyicfx(58048) + ProjectId +
                   epdfnd.vyicfx(58108) +
                   Location +
                   epdfnd.vyicfx(58103) + BuildTime?.ToString(epdfnd.vyicfx(58083)) + string.Format(epdfnd.vyicfx(58085), DevelopmentEnvironmentDetected);
        }

        public override string ToString()
        {
            // Uses Newtonsoft.Json with indented output, so the JSON names come from the
            // JsonProperty attributes.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
