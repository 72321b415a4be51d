/*
 * Gathers a description of the running environment for a per-seat usage record: runtime and
 * architecture details, a device fingerprint, the public IP address and the product's assembly
 * version. Init is the only place that fills these fields. It calls the private helpers in turn
 * and then sets the record's Id from a hash of the calling assembly's name. The fingerprint and IP
 * helpers swallow their own exceptions and fall back to an empty string or null, so Init still
 * returns a record when hardware or network queries fail. Init blocks while the public IP is
 * fetched over HTTP.
 */
using DeviceId;
using DeviceId.Encoders;
using DeviceId.Formatters;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Device information for tracking per-seat licences and device uniqueness.
    /// Generates a deviceId combining the MachineName, OS Version and UserName with platform specific hardware serials.
    /// </summary>
    [UsageKey("DevSeatData")]
    internal class DevSeatData : UsageData<DevSeatData>
    {

        #region Properties
        /// <summary>
        /// Description of the .NET runtime
        /// </summary>
        [JsonProperty(PropertyName = "DotnetVersion")]
        public string DotnetVersion { get; set; } = "";

        /// <summary>
        /// Env.OSArchitecture
        /// </summary>
        [JsonProperty(PropertyName = "OsArchitecture")]
        public string OsArchitecture { get; set; } = "";

        [JsonProperty(PropertyName = "ProcessorCount")]
        public int ProcessorCount { get; set; }

        /// <summary>
        /// Env.ProcessArchitecture
        /// </summary>
        [JsonProperty(PropertyName = "ProcessorArchitecture")]
        public string ProcessArchitecture { get; set; } = "";

        /// <summary>
        /// Device fingerprint from GetMachineId; empty when both builder attempts throw.
        /// </summary>
        [JsonProperty(PropertyName = "MachineId")]
        public string MachineId { get; set; } = "";

        /// <summary>
        /// Public IP as text, or empty when the request fails or its body does not parse as an
        /// address.
        /// </summary>
        [JsonProperty(PropertyName = "IpAddress")]
        public string IpAddress { get; set; } = "";

        [JsonProperty(PropertyName = "ProjectId")]
        public string ProjectId { get; set; } = "";

        [JsonProperty(PropertyName = "ProductName")]
        public string ProductName { get; set; } = "";

        /// <summary>
        /// Assembly version e.g. e.g.2020.2.0 
        /// </summary>
        [JsonProperty(PropertyName = "ProductVersion")]
        public string ProductVersion { get; set; } = "";

        /// <summary>
        /// Operating system version string
        /// </summary>
        [JsonProperty("OsInformation")]
        public string OsInformation { get; set; } = "";

        #endregion
        #region Constructors

        public DevSeatData() { }

        /// <summary>
        /// ProductVersion comes from the Version part of the context assembly's full name. For
        /// example, Version=2020.2.0.0 gives "2020.2.0.0", and the property is empty when the name
        /// carries no version.
        /// </summary>
        internal static DevSeatData Init(string projectId, UsageInvocationContext httpContext)
        {
            // IpAddress waits synchronously on the async lookup through Result. A failed request
            // or an unparsable body ends as null, which becomes an empty string.
            var usage = new DevSeatData
            {
                DotnetVersion = RuntimeInformation.FrameworkDescription ?? "",
                OsArchitecture = RuntimeInformation.OSArchitecture.ToString(),
                ProcessorCount = Environment.ProcessorCount,
                ProcessArchitecture = RuntimeInformation.ProcessArchitecture.ToString(),
                MachineId = GetMachineId(),
                IpAddress = (GetMyPublicIPAddressAsync() ?? Task.FromResult<IPAddress>(null)).Result?.ToString() ?? "",
                ProjectId = projectId,
                ProductName = httpContext.ProductName,
                ProductVersion = new AssemblyName(httpContext.Assembly.FullName).Version?.ToString() ?? "",
                OsInformation = Environment.OSVersion.VersionString,
            };
            // Id depends on the call stack at this point, because CreateUsageId searches it for
            // the first assembly outside this one.
            usage.Id = CreateUsageId();
            return usage;
        }

        /// <summary>
        ///     Builds an identifier unique to the device.
        /// </summary>
        /// <returns>A unique digest.</returns>
        private static string GetMachineId()
        {
            try
            {
                // Full fingerprint: machine name, OS version and user name, plus the hardware
                // serials for whichever platform is running. Any exception, for example from a
                // hardware query, falls through to the reduced build below.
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
            catch { }

            // Reduced fingerprint with no hardware components; if this also throws, the method
            // returns an empty string.
            try
            {
                return new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName().ToString();
            }
            catch { }

            return "";
        }

        private static async Task<IPAddress> GetMyPublicIPAddressAsync()
        {
            try
            {
                // We can grab our public IP address from: http://api.ipify.org/
                var ipAddressUrl = @"http://api.ipify.org/";
                // The string overload returns an empty string on any error, so failures usually
                // reach this line as a null from ParseIpAddress rather than as an exception.
                var myPublicIPAddress = await GetMyPublicIPAddressAsync(ipAddressUrl).ConfigureAwait(false);
                return ParseIpAddress(myPublicIPAddress);
            }
            catch
            {
                return null;
            }
        }

        private static IPAddress ParseIpAddress(string input)
        {
            // Leading and trailing whitespace, such as a trailing newline, is removed first. The
            // result is null when TryParse fails, for example on an empty string or a body that is
            // not an address.
            IPAddress.TryParse(input.Trim(), out var result);
            return result;
        }

        /// <summary>
        /// Read the "My IP" (external IP address) from the given service.
        /// </summary>
        /// <param name="ipAddressUrl">Service URL to read my IP from</param>
        /// <returns>IP Address as string</returns>
        private static async Task<string> GetMyPublicIPAddressAsync(string ipAddressUrl)
        {
            var myPublicIPAddress = "";
            try
            {
                using (var client = new HttpClient())
                {
                    // The body is read whatever the response status, and ParseIpAddress rejects
                    // any body that is not an address.
                    var response = await client.GetAsync(ipAddressUrl).ConfigureAwait(false);

                    myPublicIPAddress = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }
            catch
            {
            }
            return myPublicIPAddress;
        }

        private static string CreateUsageId()
        {
            // generate a unique id using a hash of the assembly name
            Assembly assembly = GetLicensingAssembly();
            // No qualifying caller was found on the stack, so the record gets an empty Id.
            if (assembly?.GetName() == null)
            {
                return "";
            }

            return CreateMD5(assembly.GetName().Name);
        }


        private static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                // MD5 yields exactly 16 bytes, the length the Guid constructor needs, so the id
                // reads as a 36-character hyphenated Guid. "-SQ" is appended when the assembly
                // name contains "Unit.Iron".
                Guid guid = new Guid(hashBytes);
                return string.Format("{0}{1}", guid, input.Contains("Unit.Iron")
                                                                        ? "-SQ"
                                                                        : "");
            }
        }

        private static Assembly GetLicensingAssembly()
        {

            // Walks the frames starting at the current method and moving outward through its
            // callers. It skips frames whose method has no declaring type, frames in this assembly
            // and frames in assemblies whose full name starts with "Microsoft.". The first
            // remaining frame's assembly is returned, or null when no frame qualifies.
            var stackTrace = new StackTrace();
            for (var i = 0; i < stackTrace.FrameCount; i++)
            {
                var frame = stackTrace.GetFrame(i);
                var method = frame.GetMethod();
                var type = method.DeclaringType;
                if (type != null)
                {
                    if (type.Assembly != typeof(DevSeatData).Assembly)
                    {
                        if (!(type.Assembly.FullName.StartsWith("Microsoft.")))
                        {
                            return type.Assembly;
                        }
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
