/*
 * Carries license check data in two forms, JSON and a URL query string. Create fills the machine,
 * project and environment fields from helper calls. FromQueryString reads key=value pairs back
 * into an object, and ToQueryString writes them out. OnlyValidate appears only in the JSON form,
 * and GetSubStatus is read from a query but never written to one.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
namespace AlleNo.Extensions
{
    internal class LicenseRequest : thpdhq
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; }
        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }
        /// <summary>
        /// Gives the text before the first separator character, the whole key if it has none, or an
        /// empty string when LicenseKey is null.
        /// </summary>
        public string BaseLicenseKey
        {
            get
            {
                if (this.LicenseKey != null)
                    return this.LicenseKey.Split((char)thpdkw.nixbtq(56))[0];
                return "";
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

        /// <summary>
        /// OnlyValidate and GetSubStatus stay false, and Location stays null unless one is passed.
        /// </summary>
        public static LicenseRequest Create<T>(string licenseKey, string location = null)
        {
            return new LicenseRequest()
            {
                LicenseKey = licenseKey,
                MachineId = thpdhn.yrpbdf(),
                ProjectId = thpdhn.yrpbdh(),
                Location = location,
                DevelopmentEnvironmentDetected = thpdhw.ydbcap()
            };
        }
        public static LicenseRequest FromQueryString(string query)
        {
            LicenseRequest request = new LicenseRequest();
            // A leading '?' is dropped, and an empty query yields one empty pair that matches no
            // key.
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                string[] parts = pair.Split('=');
                string key = parts[0];
                string value;
                // A pair without '=' gets an empty value, while a pair such as a=b=c is skipped.
                // Values are used as given, with no URL decoding.
                if (parts.Length < 2)
                    value = "";
                else if (parts.Length != 2)
                    continue;
                else
                    value = parts[1];
                switch ( key )
                {
                    case "LicenseKey":
                        request.LicenseKey = value;
                        continue;
                    // Any GetSubStatus pair sets true whatever its value, so GetSubStatus=false
                    // still gives true.
                    case "GetSubStatus":
                        request.GetSubStatus = true;
                        continue;
                    case "MachineId":
                        request.MachineId = value;
                        continue;
                    case "ProjectId":
                        request.ProjectId = value;
                        continue;
                    case "Location":
                        request.Location = value;
                        continue;
                    case "DevelopmentEnvironmentDetected":
                        // bool.Parse accepts only true or false in any letter case, so an empty or
                        // other value throws FormatException out of this method.
                        request.DevelopmentEnvironmentDetected = new bool?(bool.Parse(value));
                        continue;
                    default:
                        continue;

                }
            }
            return request;
        }

        public string ToQueryString()
        {
            // Values are joined without URL encoding. A null DevelopmentEnvironmentDetected
            // formats as an empty value, and true formats as True, which bool.Parse accepts when
            // it is read back.
            return "LicenseKey=" + this.LicenseKey + "&MachineId=" + this.MachineId + "&ProjectId=" + this.ProjectId + "&Location=" + this.Location + string.Format("&DevelopmentEnvironmentDetected={0}", (object)this.DevelopmentEnvironmentDetected);
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject((object)this, Formatting.Indented);
        }
    }
}
