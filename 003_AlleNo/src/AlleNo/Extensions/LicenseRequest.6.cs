/*
 * Represents a license request, built from a key plus generated machine and project ids, or parsed
 * from a '#'-prefixed string of pipe-separated key:value pairs, and written back out as such a
 * string or as indented JSON.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class LicenseRequest : udrmbw
    {
        public String KeyPrefix
        {
            get
            {
                // Text before the first '-', so "AB-12-CD" gives "AB"; a key without '-' comes
                // back whole.
                if (LicenseKey != null) return LicenseKey.Split('-')[0];
                return "";
            }
        }
        [JsonProperty("LicenseKey")]
        public String LicenseKey { get; set;}
        [JsonProperty("OnlyValidate")]
        public Boolean OnlyValidate { get; set; }
        [JsonProperty("GetSubStatus")]
        public Boolean GetSubStatus { get; set; }
        [JsonProperty("MachineId")]
        public String MachineId { get; set; }
        [JsonProperty("ProjectId")]
        public String ProjectId { get; set; }
        [JsonProperty("Location")]
        public String Location { get; set; }

        /// <summary>
        /// T is not used in the body; Location stays null, so ToCommandString ends with an empty
        /// "location:" value.
        /// </summary>
        public static LicenseRequest Create<T>(String licenseKey)
        {
            return new LicenseRequest
            {
                LicenseKey = licenseKey,
                MachineId = udrmbu.bxqtvp(),
                ProjectId = udrmbu.bxqtvr(),
                Location = null
            };
        }

        public static LicenseRequest Parse(String command)
        {

            // "#license:AB-1|getsub:1" becomes ["license:AB-1", "getsub:1"]; every leading '#' is
            // removed.
            var words = command.TrimStart('#').Split('|');

            // parameters
            var request = new LicenseRequest();
            foreach (var word in words)
            {
                // Split params
                var parts = word.Split(':');
                var cmd = parts[0];
                // Only the text up to a second ':' is kept, so "location:a:b" stores "a"; a word
                // without ':' gets "".
                var value = parts.Length >= 2 ? parts[1] : "";

                switch (cmd)
                {
                    case "license":
                        request.LicenseKey = value;
                        break;
                    case "getsub":
                        request.GetSubStatus = value == "1";
                        break;
                    case "machine":
                        request.MachineId = value;
                        break;
                    case "project":
                        request.ProjectId = value;
                        break;
                    case "location":
                        request.Location = value;
                        break;
                    // Unknown keys are skipped; a repeated key keeps its last value.
                    default:
                        break;
                }
            }

            return request;

        }

        public String ToCommandString()
        {
            // GetSubStatus and OnlyValidate are not written, so parsing this output leaves
            // GetSubStatus false.
            return "#license:" + LicenseKey + "|machine:" + MachineId + "|project:" + ProjectId + "|location:" + Location;
        }

        public override String ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

}
