/*
 * Holds the fields of a license request (key, machine, project, location, development-environment
 * flag) and converts them between an object, a slash-separated "name=value" path and indented
 * JSON. Create fills an instance from the current device, ToQueryString writes the path, and Parse
 * reads one back by matching segment names against RequestAddDevelopmentMachine.Keys.
 * ToQueryString does not write OnlyValidate or GetSubStatus, so a path it produces parses back
 * with both false.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

#pragma warning disable
namespace AlleNo.Extensions
{
    internal class AzureResponseModel : ILicenseModel
    {
        #region VALIDATION RESPONSE METHOD
        /// <summary>
        /// Licensekey
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; } = null;
        /// <summary>
        /// Only validate without adding machine to database
        /// </summary>
        [JsonProperty("OnlyValidate")]
        public bool OnlyValidate { get; set; } = false;
        /// <summary>
        /// Should status about the license be received
        /// </summary>
        [JsonProperty("GetSubStatus")]
        public bool GetSubStatus { get; set; } = false;
        /// <summary>
        /// Extracting the first part of the license as ID
        /// </summary>
        public string LicenseId
        {
            get
            {
                // The ID is the text before the first dash: "ABC-123" gives "ABC", a key with no
                // dash gives the whole key, and a null key gives "".
                return LicenseKey?.Split('-')[0] ?? "";
            }
        }
        /// <summary>
        /// What is current device machine id
        /// </summary>
        [JsonProperty("MachineId")]
        public string MachineId { get; set; }
        /// <summary>
        /// What is the name of the project is running
        /// </summary>
        [JsonProperty("ProjectId")]
        public string ProjectId { get; set; }
        /// <summary>
        /// Where is machine running project located
        /// </summary>
        [JsonProperty("Location")]
        public string Location { get; set; }
        /// <summary>
        /// Is the current project is running in development environment
        /// </summary>
        [JsonProperty("DevelopmentEnvironmentDetected")]
        public bool? DevelopmentEnvironmentDetected { get; set; }
        #endregion

        #region REQUEST PROPERTIES
        /// <summary>
        /// Machine and project IDs and the development flag are read from the device at call time,
        /// while OnlyValidate and GetSubStatus keep their false defaults.
        /// </summary>
        public static AzureResponseModel Create<T>(string licenseKey, string location = null)
        {
            return new AzureResponseModel()
            {
                LicenseKey = licenseKey,
                MachineId = DeviceInformation.GetMachineId(),
                ProjectId = DeviceInformation.GetProjectId(),
                Location = location,
                DevelopmentEnvironmentDetected = EnvironmentDetection.CheckIfSoftwareRunningInDevelopmentEnvironment()
            };
        }
        /// <summary>
        /// Create model from the parameters passed
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static AzureResponseModel Parse(string query)
        {
            AzureResponseModel model = new AzureResponseModel();
            // Leading slashes are trimmed so the first segment is not empty; for example
            // "/a=1/b=2" splits into "a=1" and "b=2".
            var params1 = query.TrimStart('/').Split('/');
            foreach (string param in params1)
            {
                var parameters = param.Split('=');
                // A segment without '=' gets an empty value, and text after a second '=' is
                // dropped, so "k=a=b" yields "a".
                string parameter = parameters.Length >= 2 ? parameters[1] : "";
                string header = parameters[0];
                // Names that match no key, including empty ones, are skipped, and a repeated name
                // overwrites the earlier value.
                switch (header)
                {
                    case RequestAddDevelopmentMachine.Keys.LICENSEKEY:
                        model.LicenseKey = parameter;
                        break;
                    case RequestAddDevelopmentMachine.Keys.ONLYVALIDATE:
                        // Only the exact text "1" sets the flag; "true" or "0" leave it false.
                        model.OnlyValidate = parameter == "1";
                        break;
                    case RequestAddDevelopmentMachine.Keys.GETSUBSTATUS:
                        model.GetSubStatus = parameter == "1";
                        break;
                    case RequestAddDevelopmentMachine.Keys.MACHINEID:
                        model.MachineId = parameter;
                        break;
                    case RequestAddDevelopmentMachine.Keys.PROJECTID:
                        model.ProjectId = parameter;
                        break;
                    case RequestAddDevelopmentMachine.Keys.LOCATION:
                        model.Location = parameter;
                        break;
                    case RequestAddDevelopmentMachine.Keys.DEVELOPMENTENVIRONMENT:
                        // bool.Parse accepts "True" or "False" in any case, as ToQueryString
                        // writes them, but throws a FormatException on empty or other text.
                        model.DevelopmentEnvironmentDetected = bool.Parse(parameter);
                        break;
                }
                
            }
            return model;
        }
        #endregion

        #region TEXT CONVERTING                    
        public string ToQueryString()
        {
            // Values go in unescaped, so they must not contain '/' or '=' for Parse to split them
            // back into the same fields.
            return $"/{RequestAddDevelopmentMachine.Keys.LICENSEKEY}={LicenseKey}" +
                $"/{RequestAddDevelopmentMachine.Keys.MACHINEID}={MachineId}" +
                $"/{RequestAddDevelopmentMachine.Keys.PROJECTID}={ProjectId}" +
                $"/{RequestAddDevelopmentMachine.Keys.LOCATION}={Location}" +
                $"/{RequestAddDevelopmentMachine.Keys.DEVELOPMENTENVIRONMENT}={DevelopmentEnvironmentDetected}";
        }

        public override string ToString()
        {
            // The JSON includes the computed LicenseId along with the request fields.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        #endregion
    }
}
