/*
 * Holds three plain data records whose properties Newtonsoft.Json reads and writes under the exact
 * names in each JsonProperty attribute, so renaming a C# property leaves its JSON key unchanged.
 * Every property just reads or writes its own private field, with no checks. The license record
 * can turn itself into indented JSON or into a one-line text built from pieces looked up by
 * number. The usage record keeps counts and limits as nullable numbers and adds a lookup that maps
 * an integer to a fixed computed value.
 */
using Newtonsoft.Json;
using System;

namespace AlleNo.Extensions
{
    internal class MachineRecord
    {
        private string machineId;
        private string machineName;
        private string ipAddress;
        private string osVersion;
        /// <summary>
        /// Nullable, so a missing or null Timestamp in the JSON leaves this empty instead of giving
        /// it a default date.
        /// </summary>
        private Nullable<DateTimeOffset> timestamp;
        private string status;
        [JsonProperty("MachineId")]
        public string MachineId { get => machineId; set => machineId = value; }
        [JsonProperty("MachineName")]
        public string MachineName { get => machineName; set => machineName = value; }
        [JsonProperty("IpAddress")]
        public string IpAddress { get => ipAddress; set => ipAddress = value; }
        [JsonProperty("OSVersion")]
        public string OSVersion { get => osVersion; set => osVersion = value; }
        [JsonProperty("Timestamp")]
        public Nullable<DateTimeOffset> Timestamp { get => timestamp; set => timestamp = value; }
        [JsonProperty("Status")]
        public string Status { get => status; set => status = value; }
    }
    internal class LicenseInfo
    {
        private string productName;
        private string customerOrderInfo;
        private string licenseType;
        private string expiryString;
        private bool keyExpired;
        [JsonProperty("ProductName")]
        public string ProductName { get => productName; set => productName = value; }
        [JsonProperty("CustomerOrderInfo")]
        public string CustomerOrderInfo { get => customerOrderInfo; set => customerOrderInfo = value; }
        [JsonProperty("LicenseType")]
        public string LicenseType { get => licenseType; set => licenseType = value; }
        [JsonProperty("ExpiryString")]
        public string ExpiryString { get => expiryString; set => expiryString = value; }
        [JsonProperty("KeyExpired")]
        public bool KeyExpired { get => keyExpired; set => keyExpired = value; }
        
        public override string ToString()
        {
            // Serializes this record with the same JsonProperty names, indented across lines, and
            // includes KeyExpired.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        
        public string ToDisplayString(bool expired = false)
        {
            // The expired argument, not the KeyExpired property, chooses which of two pieces goes
            // before the expiry text. A null property adds nothing, because C# concatenation
            // treats null as an empty string.
            return kqbkfu.deqibv(27422) + this.ProductName + kqbkfu.deqibv(27443) + this.CustomerOrderInfo + kqbkfu.deqibv(27493) + this.LicenseType + kqbkfu.deqibv(26761) + (expired ? kqbkfu.deqibv(26808) : kqbkfu.deqibv(26782)) + kqbkfu.deqibv(26854) + this.ExpiryString;
        }
    }
    internal class LicenseUsage
    {
        /// <summary>
        /// These limits and counts are nullable, so the JSON can leave any of them out or set it to
        /// null without it becoming zero.
        /// </summary>
        private Nullable<int> devLimit;
        private Nullable<int> devCount;
        private Nullable<int> locationLimit;
        private Nullable<int> locationCount;
        private Nullable<int> projectLimit;
        private Nullable<int> projectCount;
        private string upgradeUrl;
        [JsonProperty("DevLimit")]
        public Nullable<int> DevLimit { get => devLimit; set => devLimit = value; }
        [JsonProperty("DevCount")]
        public Nullable<int> DevCount { get => devCount; set => devCount = value; }
        [JsonProperty("LocationLimit")]
        public Nullable<int> LocationLimit { get => locationLimit; set => locationLimit = value; }
        [JsonProperty("LocationCount")]
        public Nullable<int> LocationCount { get => locationCount; set => locationCount = value; }
        [JsonProperty("ProjectLimit")]
        public Nullable<int> ProjectLimit { get => projectLimit; set => projectLimit = value; }
        [JsonProperty("ProjectCount")]
        public Nullable<int> ProjectCount { get => projectCount; set => projectCount = value; }
        [JsonProperty("UpgradeUrl")]
        public string UpgradeUrl { get => upgradeUrl; set => upgradeUrl = value; }

        internal static int GetConstant(int index)
        {
            // The two offsets net to index minus 86, and wrapping int arithmetic keeps that true
            // for any input. For example, index 86 selects case 0 and index 91 selects case 5,
            // while an index with no matching case, such as 87, falls to the default.
            switch (index - 378909259 + 378909173)
            {
                case 0: return -(-511631100) ^ -511631073;
                case 5: return -(129709860) + -46744204 ^ 176454068;
                case 9: return -(142197888) + 142197827;
                case 3: return ~(-1306648367 + 331446570 ^ -534886619) - -633462431;
                case 11: return -(-(647382020 + -618900543) ^ -28481536);
                case 7: return ~((168791065 ^ 168711161) >> 5) >> 6;
                case 4: return ~-(694165424) + -694165485;
                case 10: return ~-(-62);
                default: return -(407492101 - 407492100);
            }
        }
    }
}
