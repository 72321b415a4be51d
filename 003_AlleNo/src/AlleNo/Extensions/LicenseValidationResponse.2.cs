/*
 * Holds the licence validation service's reply, turning its JSON into a typed object through
 * Newtonsoft.Json.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace AlleNo.Extensions
{
    //This class stores the output of the licence key validation service.
    class LicenseValidationResponse
    {
        bool subStatus;
        string message;
        /// <summary>
        /// Newtonsoft matches the JSON keys named in these attributes to the properties below.
        /// </summary>
        [JsonProperty("SubStatus")]
        public bool SubStatus { get { return subStatus; } set { subStatus = value; } }
        [JsonProperty("Message")]
        public string Message { get { return message; } set { message = value; } }
        public static LicenseValidationResponse Parse(string json)
        {
            // Malformed JSON makes Newtonsoft throw a JsonReaderException rather than return a
            // response.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LicenseValidationResponse>(json);
        }
    }
}
