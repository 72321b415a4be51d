/*
 * Defines the data exchanged in a license check. ValidationData holds a key plus machine, project
 * and location identifiers: Create fills them from LicenseEnvironment, ToString writes them as
 * indented JSON, and Parse reads that text back. ValidationInfo and LicenseInfo take JSON fields
 * by name, and LicenseInfo builds a sentence for the user. LogEntry is an Azure table row holding
 * timing, memory and CPU figures.
 */
using System;
using Newtonsoft.Json;
using Azure;
using Azure.Data.Tables;

namespace AlleNo.Extensions
{
    class ValidationData : ValidationDataBase
    {
        [JsonProperty("LicenseKey")]
        public string md5Key { get; set; }

        [JsonProperty("OnlyValidate")]
        public bool validateOnly { get; set; }

        [JsonProperty("GetSubStatus")]
        public bool includeStatus { get; set; } = false;

        /// <summary>
        /// Returns the text before the first '/', so "ab/cd" gives "ab". A key with no '/' comes
        /// back whole, and a null key gives an empty string.
        /// </summary>
        public string reportedFirstLicenseKeySegment { get { return md5Key==null? "" : md5Key.Split('/')[0]; } }

        [JsonProperty("MachineId")]
        public string machineId { get; set; } = null;

        [JsonProperty("ProjectId")]
        public string projectId { get; set; } = null;

        [JsonProperty("Location")]
        public string location { get; set; } = null;

        /// <summary>
        /// Location is left null here, and Parse only sets it when the text has a quoted value for
        /// it.
        /// </summary>
        public static ValidationData Create(string md5Key)
        {
            return new ValidationData
            {
                md5Key = md5Key,
                machineId = LicenseEnvironment.GetMachineId(),
                projectId = LicenseEnvironment.GetProjectId(),
                location = null
            };
        }

        // This is a quick parse of the .ToString()
        public static ValidationData Parse(string value)
        {
            var data = new ValidationData();            
            // Only the leading '{' is trimmed. Each comma-separated row is then split on double
            // quotes, so a row like `"MachineId": "m1"` yields five pieces, with the name at index
            // 1 and the value at index 3.
            var rows = value.TrimStart('{').Split(',');
            foreach (var row in rows)
            {
                var pair = row.Split('\"');
                string key;
                string val;
                // Rows with unquoted values, such as booleans or null, split into fewer than five
                // pieces. They are skipped, so those fields keep their defaults.
                if (pair.Length >= 5)
                {
                    key = pair[1];
                    val = pair[3];
                }
                else
                {               
                    key = "";
                    val = "";
                }
                if (key == "LicenseKey") data.md5Key = val;
                else if (key == "OnlyValidate") data.includeStatus = true;
                else if (key == "MachineId") data.machineId = val;
                else if (key == "ProjectId") data.projectId = val;
                else if (key == "Location") data.location = val;
            }
            return data;
        }

        public string ToShortString()
        {
            return "Key=" + md5Key + " for " + machineId + "/" + projectId + " (@" + location;
        }

        override public string ToString()
        {
            // The get-only first-segment property is written here too, under its own name, but
            // Parse ignores it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    // from JSON data   
    class ValidationInfo
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }
    }

    class LicenseInfo
    {
        [JsonProperty("ProductName")]       
        public string ProductName { get; set; }

        [JsonProperty("CustomerOrderInfo")]
        public string CustomerOrderInfo { get; set; }

        [JsonProperty("LicenseType")]
        public string LicenseType { get; set; }

        [JsonProperty("ExpiryString")]
        public string ExpiryString { get; set; }

        [JsonProperty("KeyExpired")]
        public bool KeyExpired { get; set; }

        override public string ToString()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// When formatWithNewlines is true, the two sentences are separated by a newline instead of
        /// a space.
        /// </summary>
        public string licenseDescription( bool formatWithNewlines = false )
        {
            return "Your " + ProductName + " license has been found and is valid for " + CustomerOrderInfo
                + "; it was issued as a " + LicenseType + " edition"
                + (formatWithNewlines ? ".\n" : ". ")
                + "This license includes software maintenance and upgrades until " + ExpiryString;
        }
    }

    /// <summary>
    /// Only the last three properties carry measurements. The first four are the keys and metadata
    /// that ITableEntity requires.
    /// </summary>
    class LogEntry : ITableEntity
    {
        public string PartitionKey { get; set; }
        public string RowKey { get; set; }
        public DateTimeOffset? Timestamp { get; set; }
        public ETag ETag { get; set; }

        public int TimeInMs { get; set; }
        public int WorkingSetInMb { get; set; }
        public int CpuUtilizationPercent { get; set; }
    }
}
