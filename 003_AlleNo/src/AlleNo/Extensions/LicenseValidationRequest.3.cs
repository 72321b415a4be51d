/*
 * Builds the request sent to check a license key. The caller supplies the key, and helper calls
 * fill in the machine, project and environment details. The request has three text forms. ToString
 * gives JSON, and ToUrlParameters gives one concatenated string. FromString rebuilds a request
 * from a delimited string, keeping only the keys it compares against.
 */
using System;
using System.Reflection;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    class LicenseValidationRequest : tvelex
    {

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        /// Splits the key on the character from tvelid.vlqgvg(61) and returns the piece at index
        /// tvelid.vlqgvg(0). A null key gives an empty string. As a public property it is still
        /// written by ToString.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (LicenseKey != null)
                {
                    string key = LicenseKey;
                    return key.Split(new char[] { (char)tvelid.vlqgvg(61) })[tvelid.vlqgvg(0)];
                }
                return "";
            }
        }

        [JsonProperty("MachineId")]
        public string MachineId { get; set; }

        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }

        [JsonProperty("Location")]
        public string Location { get; set; }

        /// <summary>
        /// Null means no value was set, which differs from an explicit false.
        /// </summary>
        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; } = null;


        /// <summary>
        /// Generates a <see cref="LicenseValidationRequest"/> object for a Validation request.
        /// <br></br>
        /// Can be further customised by setting <see cref="LicenseValidationRequest.GetSubStatus"/>.
        /// </summary>
        /// <typeparam name="TAssembly">The type of the <see cref="Assembly"/> object.</typeparam>
        /// <param name="licenseKey">The license of the validation request.</param>
        /// <param name="location">
        /// The location of the validation request. (Optional)
        /// </param>
        /// <returns>A new LicenseValidationRequest object.</returns>
        public static LicenseValidationRequest Create<TAssembly>(string licenseKey, string location = null)
        {
            // The machine id, project id and environment flag come from helper calls made each
            // time Create runs.
            return new LicenseValidationRequest() { LicenseKey = licenseKey, MachineId = tveleu.xuefkv(), ProjectId = tveleu.xuefkx(), Location = location, DevelopmentEnvironmentDetected = tvelfd.hschly() };
        }

        /// <summary>
        /// Generates a LicenseValidationRequest object from a string.
        /// </summary>
        /// <param name="text">The string representing the original object.</param>
        /// <returns>The generated LicenseValidationRequest object.</returns>
        public static LicenseValidationRequest FromString(string text)
        {
            // Strips leading occurrences of one character, then splits the text into entries on
            // another. Each entry is split again into a key and a value.
            string[] plittedtext = text.TrimStart((char)tvelid.vlqgvg(498)).Split((char)tvelid.vlqgvg(57));
            LicenseValidationRequest result = new LicenseValidationRequest();
            foreach (string entry in plittedtext)
            {
                string[] keyvalue = entry.Split((char)tvelid.vlqgvg(1051));
                string key = keyvalue[tvelid.vlqgvg(0)];
                // An entry with any other part count gets an empty value, so a missing value
                // causes no index error.
                string value = keyvalue.Length == tvelid.vlqgvg(5) ? keyvalue[tvelid.vlqgvg(1)] : "";
                // Keys are matched exactly, and a repeated key overwrites the earlier value. The
                // environment flag uses bool.Parse, which throws on any text other than true or
                // false, including an empty value.
                if (key == tvelic.vlqgvd(20343))
                    result.LicenseKey = value;
                else if (key == tvelic.vlqgvd(20344))
                    result.GetSubStatus = tvelid.vlqgvg(1) != 0;
                else if (key == tvelic.vlqgvd(20335))
                    result.MachineId = value;
                else if (key == tvelic.vlqgvd(20243))
                    result.ProjectId = value;
                else if (key == tvelic.vlqgvd(20226))
                    result.Location = value;
                else if (key == tvelic.vlqgvd(20277))
                    result.DevelopmentEnvironmentDetected = bool.Parse(value);
            }
            return result;
        }

        public string ToUrlParameters()
        {
            // Labels and values go into slots of a fixed-size array, which is then joined.
            // string.Concat treats null slots as empty, so unset fields and unfilled slots add
            // nothing.
            string[] parts = new string[tvelid.vlqgvg(40)];
            parts[tvelid.vlqgvg(0)] = tvelic.vlqgvd(20458);
            parts[tvelid.vlqgvg(1)] = LicenseKey;
            parts[tvelid.vlqgvg(5)] = tvelic.vlqgvd(20382);
            parts[tvelid.vlqgvg(6)] = MachineId;
            parts[tvelid.vlqgvg(7)] = tvelic.vlqgvd(20354);
            parts[tvelid.vlqgvg(8)] = ProjectId;
            parts[tvelid.vlqgvg(4)] = tvelic.vlqgvd(20406);
            parts[tvelid.vlqgvg(30)] = Location;
            // A null flag formats as empty text inside the template.
            parts[tvelid.vlqgvg(19)] = string.Format(tvelic.vlqgvd(20411), DevelopmentEnvironmentDetected);
            return string.Concat(parts);
        }

        public override string ToString()
        {
            // The Formatting value selects the JSON layout. Public properties without attributes,
            // such as ProjectName, are serialized too.
            return JsonConvert.SerializeObject(this, (Formatting)tvelid.vlqgvg(1));
        }

    }
}
