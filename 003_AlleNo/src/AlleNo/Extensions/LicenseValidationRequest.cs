/*
 * Request to validate a license key, built either by Create from locally obtained identifiers or
 * by Parse from a '|'-delimited key=value string. ToString writes it as indented JSON, and
 * ToLogString writes the key=value form with a leading '|', using keys that Parse recognizes.
 * ToLogString does not write OnlyValidate or GetSubStatus, so Parse cannot recover them from its
 * output.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class LicenseValidationRequest : ffeumd
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        ///     The part of the license key before the first '-'
        /// </summary>
        public string KeyHeader => LicenseKey?.Split('-')[0] ?? "";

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
        /// MachineId and ProjectId come from static helpers on ffeuma and the
        /// development-environment flag from ffeumj, while OnlyValidate and GetSubStatus keep their
        /// default of false.
        /// </summary>
        public static LicenseValidationRequest Create<T>(string licenseKey, string location = null, DateTime? buildTime = null)
        {
            return new LicenseValidationRequest
            {
                LicenseKey = licenseKey,
                MachineId = ffeuma.vqbovq(),
                ProjectId = ffeuma.vqbovs(),
                Location = location,
                BuildTime = buildTime,
                DevelopmentEnvironmentDetected = ffeumj.odmoli()
            };
        }

        /// <summary>
        ///     Parses a '|'-delimited key=value string into a request model.
        /// </summary>
        /// <param name="text">String of key=value pairs, delimited by '|'.</param>
        /// <returns>Parsed request object.</returns>
        public static LicenseValidationRequest Parse(string text)
        {
            // text must not be null; the leading '|' is trimmed so that
            // "|LicenseKey=ABC|Location=x" splits into two pairs instead of starting with an empty
            // part.
            var parts = text.TrimStart('|').Split('|');
            var model = new LicenseValidationRequest();
            foreach (var part in parts)
            {
                var pair = part.Split('=');
                // Splitting on every '=' means a value that itself contains '=' gives more than
                // two pieces and the whole pair is dropped, while "Location=" gives two pieces and
                // sets an empty string.
                if (pair.Length != 2)
                {
                    // Skip malformed lines
                    continue;
                }

                var value = pair.Length >= 2
                                 ? pair[1]
                                 : string.Empty;

                var key = pair[0];
                // Unknown keys are ignored and a repeated key keeps its last value; OnlyValidate
                // is never set here.
                switch (key)
                {
                    case "LicenseKey":
                        model.LicenseKey = value;
                        break;
                    // The presence of the key alone sets GetSubStatus to true; its value is not
                    // read, so even "false" turns it on.
                    case "GetSubStatus":
                        model.GetSubStatus = true;
                        break;
                    case "MachineId":
                        model.MachineId = value;
                        break;
                    case "ProjectId":
                        model.ProjectId = value;
                        break;
                    case "Location":
                        model.Location = value;
                        break;
                    case "DevelopmentEnvironmentDetected":
                        // An unparseable value leaves the property null instead of failing, for
                        // example the empty text ToLogString writes when the flag was null.
                        if (bool.TryParse(value, out var devEnvironment))
                        {
                            model.DevelopmentEnvironmentDetected = devEnvironment;
                        }

                        break;
                    case "BuildTime":
                        if (DateTime.TryParse(value, out var buildTime))
                        {
                            model.BuildTime = buildTime;
                        }

                        break;
                }
            }

            return model;
        }

        /// <summary>
        ///     Prints the Model in a readable format
        /// </summary>
        public string ToLogString()
        {
            return
                $"|LicenseKey={LicenseKey}|MachineId={MachineId}|ProjectId={ProjectId}|Location={Location}|BuildTime={BuildTime?.lvxkax()}|DevelopmentEnvironmentDetected={DevelopmentEnvironmentDetected}";
        }

        public override string ToString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value: this, formatting: Newtonsoft.Json.Formatting.Indented);
        }
    }
}
