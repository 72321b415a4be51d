using Newtonsoft.Json;
using System;


namespace AlleNo.Extensions
{
    /// <summary>
    /// A feedback data object.
    /// </summary>
    internal class FeedbackData : LicensingDataBase
    {
        /// <summary>
        /// The used license key.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// True if the license key is to be validated.
        /// </summary>
        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }

        /// <summary>
        /// True if the command is to retrieve the subscription status.
        /// </summary>
        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        /// Returns the part of the used license key before the first separator.
        /// </summary>
        public string Prefix { get { if (LicenseKey != null) { return LicenseKey.Split((char)ConstantDecoder.Decode(64))[0]; } else { return ""; } } }

        /// <summary>
        /// A unique code for this machine.
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        /// <summary>
        /// A unique code for this project.
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// The location where this call was executed.
        /// </summary>
        [JsonProperty("Location")]
        public string Location { get; set; }

        /// <summary>
        /// True if a development environment was detected.
        /// </summary>
        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; }

        /// <summary>
        /// The time of the library's build.
        /// </summary>
        [JsonProperty("BuildTime")]
        public DateTime? BuildTime { get; set; }

        /// <summary>
        /// Creates a new instance for the given license key.
        /// </summary>
        /// <param name="licenseKey">The license key.</param>
        /// <param name="location">Optionally set information about the location where this call is executed.</param>
        /// <param name="buildTime">Optionally set the time of the build.</param>
        public static FeedbackData Create<T>(string licenseKey, string location = null, DateTime? buildTime = null)
        {
            // OnlyValidate and GetSubStatus are left false here. Machine id, project id and the
            // development flag are always filled in at creation.
            return new FeedbackData
            {
                LicenseKey = licenseKey,
                MachineId = ConfigCalc.Get1(),
                ProjectId = ConfigCalc.Get2(),
                Location = location,
                BuildTime = buildTime,
                DevelopmentEnvironmentDetected = EnvironmentCheck.IsDevelopment()
            };
        }

        /// <summary>
        /// Deserializes a string to an instance of this class.
        /// </summary>
        /// <param name="text">The string.</param>
        public static FeedbackData FromString(string text)
        {
            var result = new FeedbackData();
            // Leading separator characters are trimmed first, so an empty first entry is not
            // produced. Each remaining entry must hold exactly one key/value separator.
            string[] entries = text.TrimStart((char)ConstantDecoder.Decode(500)).Split((char)ConstantDecoder.Decode(60));
            foreach (string entry in entries)
            {
                string[] pair = entry.Split((char)ConstantDecoder.Decode(1053));
                // Entries with no separator, or with more than one, are skipped silently, so a
                // value that contains the separator is lost.
                if (pair.Length != 2) continue;
                string key = pair[0];
                string value = pair[1];

                // Unknown keys are ignored, and a repeated key overwrites the value set by an
                // earlier entry.
                if (key == StringDecoder.Decode(17934))
                {
                    result.LicenseKey = value;
                }
                else if (key == StringDecoder.Decode(18171))
                {
                    // Only the key's presence matters; the value is never read, so any value turns
                    // GetSubStatus on.
                    result.GetSubStatus = true;
                }
                else if (key == StringDecoder.Decode(18154))
                {
                    result.MachineId = value;
                }
                else if (key == StringDecoder.Decode(18144))
                {
                    result.ProjectId = value;
                }
                else if (key == StringDecoder.Decode(18068))
                {
                    result.Location = value;
                }
                else if (key == StringDecoder.Decode(18061))
                {
                    // bool.Parse throws on anything other than true or false, which aborts the
                    // whole parse, unlike the build time below.
                    result.DevelopmentEnvironmentDetected = bool.Parse(value);
                }
                else if (key == StringDecoder.Decode(18078))
                {
                    // An unparseable build time is skipped and leaves BuildTime null. Parsing uses
                    // the current culture.
                    if (DateTime.TryParse(value, out DateTime buildTime))
                    {
                        result.BuildTime = buildTime;
                    }
                }
            }
            // OnlyValidate is never set by this parser and always comes back false.
            return result;
        }

        /// <summary>
        /// Converts this instance to a string.
        /// </summary>
        public string ToDataString()
        {
            // Only the key, ids, location, build time and development flag are written. A null
            // field becomes empty text, and GetSubStatus and OnlyValidate are not carried.
            return StringDecoder.Decode(17781) + LicenseKey
                + StringDecoder.Decode(17693) + MachineId
                + StringDecoder.Decode(17669) + ProjectId
                + StringDecoder.Decode(17719) + Location
                + StringDecoder.Decode(17696) + BuildTime?.ToString(StringDecoder.Decode(17866))
                + string.Format(StringDecoder.Decode(17888), DevelopmentEnvironmentDetected);
        }

        /// <summary>
        /// Converts this instance to a JSON string.
        /// </summary>
        public override string ToString()
        {
            // Indented JSON. Prefix has no JsonProperty attribute, but as a public property it is
            // still serialized by default.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
