using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using DeviceId;
using Newtonsoft.Json;
using AlleNo.Extensions;
#nullable enable
namespace AlleNo.Extensions
{
    [UsageMonitoringType("DevSeatData")]
    internal class DevSeatDataMonitoringType : SerializableMonitoringType<DevSeatDataMonitoringType>
    {
        private const string IpLookupUrl = "https://ip-lookup.example/";
        private const string ProjectIdFormat = "{0}{1}";
        private const string ProjectNameMarker = "MARKER";
        private const string ProjectIdSuffix = "SUFFIX";
        private const string ExcludedAssemblyPrefix = "PREFIX";

        [JsonProperty(PropertyName = "DotnetVersion")]
        public string DotnetVersion { get; set; } = "";

        [JsonProperty(PropertyName = "OsArchitecture")]
        public string OsArchitecture { get; set; } = "";

        [JsonProperty(PropertyName = "ProcessorCount")]
        public int ProcessorCount { get; set; }

        [JsonProperty(PropertyName = "ProcessorArchitecture")]
        public string ProcessorArchitecture { get; set; } = "";

        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get; set; } = "";

        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get; set; } = "";

        [JsonProperty(PropertyName = "ProjectId")]
        public string ProjectId { get; set; } = "";

        [JsonProperty("ProductName")]
        public string ProductName { get; set; } = "";

        [JsonProperty("ProductVersion")]
        public string ProductVersion { get; set; } = "";

        [JsonProperty("OsInformation")]
        public string OsInformation { get; set; } = "";

        public DevSeatDataMonitoringType()
        {
        }

        internal static DevSeatDataMonitoringType Create(string key, ProductInfo product)
        {
            DevSeatDataMonitoringType data = new DevSeatDataMonitoringType();
            data.DotnetVersion = RuntimeInformation.FrameworkDescription ?? "";
            data.OsArchitecture = RuntimeInformation.OSArchitecture.ToString() ?? "";
            data.ProcessorCount = Environment.ProcessorCount;
            data.ProcessorArchitecture = RuntimeInformation.ProcessArchitecture.ToString() ?? "";
            data.MachineId = GetMachineId();
            Task<IPAddress?> ipTask = GetPublicIpAddressAsync();
            data.IpAddress = ipTask?.Result?.ToString() ?? "";
            data.Key = key;
            data.ProductName = product.ProductName;
            Version? version = new AssemblyName(product.ProductAssembly.FullName).Version;
            data.ProductVersion = version?.ToString() ?? "";
            data.OsInformation = Environment.OSVersion.VersionString;
            data.ProjectId = GetProjectId();
            return data;
        }

        private static string GetMachineId()
        {
            try
            {
                return new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .OnWindows(windows => windows
                        .AddProcessorId()
                        .AddMotherboardSerialNumber()
                        .AddSystemDriveSerialNumber())
                    .OnLinux(linux => linux
                        .AddMotherboardSerialNumber()
                        .AddSystemDriveSerialNumber())
                    .OnMac(mac => mac
                        .AddSystemDriveSerialNumber()
                        .AddPlatformSerialNumber())
                    .ToString();
            }
            catch
            {
            }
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
            }
            return "";
        }

        private static async Task<IPAddress?> GetPublicIpAddressAsync()
        {
            try
            {
                string response = await GetStringAsync(IpLookupUrl).ConfigureAwait(false);
                return ParseIpAddress(response);
            }
            catch
            {
                return null;
            }
        }

        private static IPAddress? ParseIpAddress(string text)
        {
            IPAddress.TryParse(text.Trim(), out IPAddress? address);
            return address;
        }

        private static async Task<string> GetStringAsync(string url)
        {
            string result = "";
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false))
                {
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch
            {
            }
            return result;
        }

        private static string GetProjectId()
        {
            Assembly? assembly = FindCallerAssembly();
            AssemblyName? name = assembly?.GetName();
            if (name != null)
            {
                return HashProjectName(name.Name);
            }
            return "";
        }

        private static string HashProjectName(string name)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(name));
                Guid guid = new Guid(hash);
                return string.Format(ProjectIdFormat, guid, name.Contains(ProjectNameMarker) ? ProjectIdSuffix : "");
            }
        }

        private static Assembly? FindCallerAssembly()
        {
            StackTrace stackTrace = new StackTrace();
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame frame = stackTrace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                Type type = method.DeclaringType;
                if (type != null
                    && type.Assembly != typeof(DevSeatDataMonitoringType).Assembly
                    && !type.Assembly.FullName.StartsWith(ExcludedAssemblyPrefix))
                {
                    return type.Assembly;
                }
            }
            return null;
        }
    }

    [UsageMonitoringType("UsageData")]
    internal class UsageDataTestMonitoringType : SerializableMonitoringType<UsageDataTestMonitoringType>
    {
        [JsonProperty(PropertyName = "ApiCallCounts")]
        public readonly Dictionary<string, int> MethodCounts = new Dictionary<string, int> { };

        public UsageDataTestMonitoringType()
        {
        }

        public static List<UsageDataTestMonitoringType>? ParseFromJson(string json)
        {
            try
            {
                List<UsageDataTestMonitoringType> items = SerializableMonitoringType<UsageDataTestMonitoringType>.ParseManyFromJson(json);
                return items.Where(item => item.MethodCounts.Count > 0).ToList();
            }
            catch
            {
            }
            try
            {
                UsageDataTestMonitoringType item = SerializableMonitoringType<UsageDataTestMonitoringType>.ParseSingleFromJson(json);
                if (item == null || item.MethodCounts.Count == 0)
                {
                    return new List<UsageDataTestMonitoringType>();
                }
                return new List<UsageDataTestMonitoringType>
                {
                    item
                };
            }
            catch
            {
            }
            return null;
        }

        internal bool Contains(string name)
        {
            return this.MethodCounts.ContainsKey(name);
        }

        internal void Increment(string name)
        {
            bool contains = this.MethodCounts.ContainsKey(name);
            if (!contains)
            {
                this.MethodCounts[name] = 1;
                return;
            }
            Dictionary<string, int> counts = this.MethodCounts;
            int count = counts[name] + 1;
            counts[name] = count;
        }

        internal int GetCount(string method)
        {
            bool contains = this.MethodCounts.ContainsKey(method);
            if (!contains)
            {
                return 0;
            }
            return this.MethodCounts[method];
        }

        internal void Clear()
        {
            this.MethodCounts.Clear();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal class UsageMonitoringTypeAttribute : Attribute
    {
        private readonly string name;

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public UsageMonitoringTypeAttribute(string name)
        {
            this.name = name;
        }
    }
}
#nullable restore
