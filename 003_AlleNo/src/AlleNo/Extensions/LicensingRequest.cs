/*
 * Describes one licensing request and moves it between three forms: built from the current
 * environment, written to and parsed from a compact "#id=value)" text, and shown as indented JSON.
 */
namespace AlleNo.Extensions
{
    using Newtonsoft.Json;
    using System;

    internal class LicensingRequest : LicenseBase
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool OnlyValidateOption { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; }

        /// <summary>
        /// Takes the text before the first hyphen, so "AB-12-CD" gives "AB"; a key without a hyphen
        /// is returned whole, and a null key gives "".
        /// </summary>
        public string Slug
        {
            get
            {
                if (this.LicenseKey != null)
                    return this.LicenseKey.Split('-')[0];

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
        public bool? IsCloudVM { get; set; }

        /// <summary>
        /// Fills the machine hash, project id and cloud-machine flag from the environment helpers;
        /// OnlyValidateOption and GetSubStatus stay false.
        /// </summary>
        public static LicensingRequest Create<TProduct>(string apiKey, string location = null)
        {
            return new LicensingRequest
            {
                LicenseKey = apiKey,
                MachineId = BaseOperationPlanCL.GetHash(),
                ProjectId = BaseOperationPlanCL.GetProjectId(),
                Location = location,
                IsCloudVM = EnvironmentDetector.IsCloudVirtualMachine(),
            };
        }

        /// <summary>
        /// Strips leading '#', splits on ')' and reads each "id=value" segment. Segments without
        /// exactly one '=' are skipped, as are unknown ids. OnlyValidation is true only for "1".
        /// Boolean.Parse accepts True or False in any case and throws FormatException on anything
        /// else, including an empty value.
        /// </summary>
        public static LicensingRequest createInitFromString(String value)
        {
            LicensingRequest request = new LicensingRequest();
            string[] lines = value.TrimStart('#').Split(')');
            foreach (string line in lines)
            {
                string[] ids = line.Split('=');
                if (ids.Length == 2)
                {
                    string id = ids[0];
                    string val = ids.Length > 1 ? ids[1] : "";
                    if (id == "Key")
                    {
                        request.LicenseKey = val;
                    }
                    else if (id == "OnlyValidation")
                    {
                        request.OnlyValidateOption = val == "1";
                    }
                    else if (id == "MachineId")
                    {
                        request.MachineId = val;
                    }
                    else if (id == "ProjectId")
                    {
                        request.ProjectId = val;
                    }
                    else if (id == "Location")
                    {
                        request.Location = val;
                    }
                    else if (id == "CloudMachine")
                    {
                        request.IsCloudVM = Boolean.Parse(val);
                    }
                }
            }

            return request;
        }

        /// <summary>
        /// Writes key, machine, project, location and cloud flag in that order, each pair closed by
        /// ')' except the last; a null IsCloudVM writes an empty value.
        /// </summary>
        public string getInitString()
        {
            return ($"#" +
                $"Key={this.LicenseKey})" +
                $"MachineId={this.MachineId})" +
                $"ProjectId={this.ProjectId})" +
                $"Location={this.Location})" +
                $"CloudMachine={this.IsCloudVM}");
        }

        /// <summary>
        /// Uses the JsonProperty names, so IsCloudVM appears as DevelopmentEnvironmentDetected, and
        /// the computed Slug is included.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

    }
}
