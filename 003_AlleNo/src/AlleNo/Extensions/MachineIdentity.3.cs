/*
 * Gathers identifying text about the running machine and about the assembly that called into this
 * code. GetDeviceId combines machine name, OS version and user name through the DeviceId builder
 * and returns an empty string on any exception. GetCallingAssemblyStamp walks the stack to the
 * first frame whose declaring type lies outside the assembly of fbusgv and outside assemblies
 * whose full name starts with "Iron.". It describes that assembly in text and turns the
 * description into a GUID-formatted stamp through fbusgs. No state is kept between calls.
 */
using DeviceId;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Handles some language specific extensions to support hardware and OS specific features
    /// </summary>
    internal static class MachineIdentity
    {
        /// <summary>
        /// Gets a device id built from the machine name, OS version and user name
        /// </summary>
        /// <returns>String representation of the device id</returns>
        public static string GetDeviceId()
        {
            // Any failure while reading the components is swallowed, so callers get an empty
            // string rather than an exception.
            try
            {
                var deviceId = new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
                return deviceId.ToString();
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Gets .Net Framework and Environment specifics
        /// </summary>
        /// <returns></returns>
        public static string GetEnvironmentDescription()
        {
            var identity = new fbushv();
            return identity.ToString();
        }

        /// <summary>
        /// Gets a stamp identifying the calling assembly
        /// </summary>
        /// <returns>Assembly Stamp</returns>
        public static string GetCallingAssemblyStamp()
        {
            Assembly caller = FindCallingAssembly();

            // Null means no frame qualified, and the stamp is then empty.
            if (caller != null)
            {
                return StampFromDescription(DescribeAssembly(caller));
            }
            return "";

        }

        private static string DescribeAssembly(Assembly assembly)
        {
            var assemblyName = assembly.GetName();
            StringBuilder builder = new StringBuilder();
            var token = assemblyName.GetPublicKeyToken();
            builder.Append(assemblyName.Name);
            // Unsigned assemblies have a null or empty token, and both cases leave out the token
            // segment.
            if (token != null)
            {
                if (token.Length != 0)
                {
                    builder.Append("-");
                    // The token becomes uppercase hex with the dashes removed, e.g. bytes B7 7A
                    // give "B7-7A" and then "B77A", so the description reads like "App-B77A-"
                    // followed by the GUID attribute value.
                    builder.Append(BitConverter.ToString(token).Replace("-", ""));
                }
            }

            var guid = (GuidAttribute)assembly.GetCustomAttribute(typeof(GuidAttribute));
            if (guid != null)
            {
                builder.Append("-");
                builder.Append(guid.Value);
            }

            return builder.ToString();
        }

        private static string StampFromDescription(string description)
        {
            var crc = new fbusgs();
            // The Guid constructor throws unless pvxyoq returns exactly 16 bytes.
            byte[] buffer = crc.pvxyoq(Encoding.UTF8.GetBytes(description));
            var newguid = new Guid(buffer);
            // The "d" format gives 32 hex digits in hyphenated groups; "-Core" is added when
            // "Core" appears anywhere in the description, including the assembly name.
            return String.Format("{0:d}{1}", newguid, (description.Contains("Core") ? "-Core" : ""));
        }

        private static Assembly FindCallingAssembly()
        {
            Type declaringType = null;
            var stackTrace = new StackTrace();
            // Frames are scanned from the innermost outwards, so the nearest qualifying caller
            // wins.
            for (int i = 0; i < stackTrace.FrameCount; ++i)
            {
                var frame = stackTrace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                declaringType = method.DeclaringType;
                // Frames without a declaring type, such as some dynamic methods, are passed over.
                if (declaringType != null)
                {
                    if (typeof(fbusgv).Assembly != declaringType.Assembly)
                    {
                        if (!declaringType.Assembly.FullName.StartsWith("Iron."))
                        {
                            return declaringType.Assembly;
                        }
                    }
                }
            }
            return null;
        }

    }


}
