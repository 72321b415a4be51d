using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Net;
using DeviceId;
using System.Net.Http;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base for snapshots that are serialized to and from JSON.
    /// </summary>
    abstract class SnapshotBase<SelfType> where SelfType : SnapshotBase<SelfType>
    {
        /// <summary>
        /// The license key used in this snapshot
        /// </summary>
        [JsonProperty(PropertyName = "LicenseKey")]
        public string LicenseKey { get; set; } = "";

        private DateTime? _time;

        /// <summary>
        /// The timestamp of this snapshot.
        /// </summary>
        [JsonProperty(PropertyName = "SnapshotTime")]
        public DateTime? SnapshotTime
        {
            // Without a stored value the getter returns the current local time on every read, so
            // two reads can differ until a value is set.
            get
            {
                if (_time.HasValue)
                {
                    return _time;
                }
                return DateTime.Now;
            }
            // Setting null goes back to the live current time instead of storing an absent
            // timestamp.
            set => this._time = value;
        }

        /// <summary>
        /// Deserialises a json string into a single instance of the object.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public static SelfType FromJsonString(string from)
        {
            return JsonConvert.DeserializeObject<SelfType>(from);
        }

        /// <summary>
        /// Deserialises a json string into a list of the object.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public static List<SelfType> FromJsonArrayString(string from)
        {
            return JsonConvert.DeserializeObject<List<SelfType>>(from);
        }

        /// <summary>
        /// Deserialises a json string into a list of the object, or a list with one instance depending on the data provided.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public static List<SelfType> FromJsonString_WithFallback(string from)
        {
            // The array form is tried first. A JSON object fails list deserialization and falls
            // through to the single-object attempt.
            try
            {
                return FromJsonArrayString(from);
            }
            catch
            {
                //ignore
            }
            try
            {
                var single = FromJsonString(from);
                // A literal JSON "null" deserializes to null, which becomes an empty list rather
                // than a list holding null.
                return single == null ? new List<SelfType>() : new List<SelfType> { single };
            }
            catch
            {
                //ignore
            }
            // Null only when the input parses as neither an array nor a single object. Callers
            // must tell this apart from an empty list.
            return null;
        }

        /// <summary>
        /// Turns the instance into a Json string.
        /// </summary>
        /// <param name="indented">Indent the json with newlines and tabs?</param>
        /// <returns></returns>
        public string ToJson(bool indented = false)
        {
            return JsonConvert.SerializeObject(this, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Serializes a list of the <paramref name="instances"/> to a json string.
        /// </summary>
        /// <param name="instances"></param>
        /// <param name="indented">Indent the json with newlines and tabs?</param>
        /// <returns></returns>
        public static string ToJson(List<SelfType> instances, bool indented = false)
        {
            return JsonConvert.SerializeObject(instances, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// ToString gives indented JSON, so output spans several lines.
        /// </summary>
        public override string ToString()
        {
            return ToJson(indented: true);
        }
    }

    /// <summary>
    /// Stuff that gets added to the device snapshot, optional.
    /// </summary>
    class DeviceSnapshot : SnapshotBase<DeviceSnapshot>
    {
        [JsonProperty(PropertyName = "DotnetVersion")]
        public string DotnetVersion { get; set; } = "";
        [JsonProperty(PropertyName = "OsArchitecture")]
        public string OsArchitecture { get; set; } = "";
        [JsonProperty(PropertyName = "ProcessorCount")]
        public int ProcessorCount { get; set; } = 0;
        [JsonProperty(PropertyName = "ProcessorArchitecture")]
        public string ProcessorArchitecture { get; set; } = "";
        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get; set; } = "";
        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get; set; } = "";


        internal static DeviceSnapshot MakeSnapshot()
        {
            var info = new DeviceSnapshot
            {
                DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
                OsArchitecture = System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString() ?? "",
                ProcessorCount = Environment.ProcessorCount,
                ProcessorArchitecture = System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString() ?? "",
                MachineId = FindNetworkCardSerial(),
                IpAddress = GetExternalPublicIpAddress()?.Result?.ToString() ?? ""
            };

            return info;
        }

        private static string FindNetworkCardSerial()
        {
            try
            {
                // Hardware serials are added only on the matching OS. The builder call sits in try
                // because those reads can throw on some runtimes.
                return new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .OnWindows(windows => windows.AddProcessorId().AddMotherboardSerialNumber().AddSystemDriveSerialNumber())
                    .OnLinux(linux => linux.AddMotherboardSerialNumber().AddSystemDriveSerialNumber())
                    .OnMac(mac => mac.AddSystemDriveSerialNumber().AddPlatformSerialNumber())
                    .ToString();
            }
            catch
            {
                // just incase the nuget package fails on Mono or something, don't show errors.
            }
            // This second attempt uses only machine name, OS version and user name, so a value is
            // still produced when the hardware reads fail.
            try
            {
                return new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
            }
            catch
            {
                // don't let this library cause further errors
            }
            // Empty when both builders throw, so MachineId is never null.
            return "";
        }

        /// <summary>
        /// Gets the public IP Address as reported by a remote service.
        /// </summary>
        private static async Task<IPAddress> GetExternalPublicIpAddress()
        {
            try
            {
                var returned = await Get("https://api.ip.sb/ip").ConfigureAwait(false);
                // A body that is not a valid address, including the empty string Get returns on
                // failure, yields null instead of an exception.
                return StringToIpAddress(returned);
            }
            catch
            {
                // don't let this library cause further errors
            }
            return null;
        }

        /// <summary>
        /// Convert a string to an IP address
        /// </summary>
        private static IPAddress StringToIpAddress(string withIpAddress)
        {
            // The result of TryParse is ignored. foundIpAddress is null when parsing fails. Trim
            // removes the trailing newline that a plain-text response may carry.
            IPAddress.TryParse(withIpAddress.Trim(), out var foundIpAddress);
            return foundIpAddress;
        }

        /// <summary>
        /// Get a string from the url using http get verb.
        /// </summary>
        private static async Task<string> Get(string url)
        {
            // Stays empty if the request or the body read throws, so callers get "" rather than an
            // exception.
            var generatedContent = "";
            try
            {
                using (var httpClient = new HttpClient())
                {
                    using (var responseMessage = await httpClient.GetAsync(url).ConfigureAwait(false))
                    {
                        // The body is read whatever the HTTP status code, so an error page comes
                        // back as content.
                        generatedContent = await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                }
            }
            catch
            {
                // don't let this library cause further errors
            }
            return generatedContent;
        }
    }

    /// <summary>
    /// Stuff that gets added to the hits snapshot, optional.
    /// </summary>
    class UsageSnapshot : SnapshotBase<UsageSnapshot>
    {
        /// <summary>
        /// How many times did each method get called.
        /// 
        /// The key is a description of the method call.
        /// </summary>
        [JsonProperty(PropertyName = "ApiCallCounts")]
        public readonly Dictionary<string, int> ApiCallCounts = new Dictionary<string, int>(); // It's a read only reference type

        /// <summary>
        /// Helps de-serializer to make an array out of a single instance; depends on the json data.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public new static List<UsageSnapshot> FromJsonString_WithFallback(string from)
        {
            try
            {
                // Array input keeps only snapshots that recorded at least one call, so empty
                // entries from a list are dropped rather than returned.
                return FromJsonArrayString(from).Where(info => info.ApiCallCounts.Count > 0).ToList();
            }
            catch
            {
                //ignore
            }
            try
            {
                var single = FromJsonString(from);
                // A single object with no counts gives an empty list, not null. A JSON "null"
                // makes single null, and the exception falls through to the null return below.
                return (single.ApiCallCounts.Count <= 0) ? new List<UsageSnapshot>() : new List<UsageSnapshot> { single };
            }
            catch
            {
                //ignore
            }
            return null;
        }

        internal static int MapCode(int number)
        {
            switch (number)
            {
                case 54:
                    return -12;
                case 55:
                    return -1;
                case 56:
                    return -14;
                case 58:
                    return -9;
                case 61:
                    return -4;
                case 63:
                    return -118;
                case 64:
                    return -10;
                case 66:
                    return -6;
                case 67:
                    return -117;
                case 68:
                    return -11;
                case 69:
                    return -13;
                default:
                    // Inputs not listed map to -1, the same result as 55.
                    return -1;
            }
        }

        internal bool KeyExists(string key)
        {
            return this.ApiCallCounts.ContainsKey(key);
        }
        /// <summary>
        /// A key missing from the dictionary starts at 1. Each later call adds one to it.
        /// </summary>
        internal void IncreaseCount(string key)
        {
            if (this.ApiCallCounts.ContainsKey(key))
            {
                this.ApiCallCounts[key] += 1;
            }
            else
            {
                this.ApiCallCounts[key] = 1;
            }
        }

        /// <summary>
        /// An unknown key reads as 0 instead of throwing, so it matches a key that was never
        /// counted.
        /// </summary>
        internal int GetCount(string key)
        {
            if (!this.ApiCallCounts.ContainsKey(key))
            {
                return 0;
            }
            else
            {
                return this.ApiCallCounts[key];
            }
        }


        /// <summary>
        /// Empties the counts in place. Existing references to ApiCallCounts see the cleared
        /// dictionary.
        /// </summary>
        internal void Clear()
        {
            this.ApiCallCounts.Clear();
        }
    }

}
