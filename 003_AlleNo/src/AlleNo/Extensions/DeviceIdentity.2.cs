/*
 * Builds identifiers for the current machine and application. GetDeviceId uses the DeviceId
 * library's builder, and GetMachineSettings returns the text of a tmsjxt object. The application
 * identifier comes from the calling assembly: FindEntryAssembly walks the call stack, skipping
 * assemblies that match a name filter, and the result is cached in a static field guarded by a
 * lock. DescribeAssembly turns that assembly's name, public key token and Guid attribute into
 * text, and ToApplicationId hashes the text into a Guid.
 */
using DeviceId;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class DeviceIdentity
    {
        /// <summary>
        /// Builds an identifier for the current device from its machine name, OS version and user name.
        /// Returns an empty string if the identifier cannot be built.
        /// </summary>
        public static string GetDeviceId()
        {
            try
            {
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
            }
            catch { }
            return "";
        }
        public static string GetMachineSettings()
        {
            var machineSettings = new tmsjxt();
            return machineSettings.ToString();
        }
        public static string GetApplicationId()
        {
            // Fast path without the lock; the lock below makes sure only one thread runs the stack
            // walk, and the second null check avoids walking again if another thread has already
            // set the field.
            if (entryAssembly != null)
                return ToApplicationId(DescribeAssembly(entryAssembly));

            lock (entryAssemblyLock)
            {
                if (entryAssembly == null)
                    entryAssembly = FindEntryAssembly();
            }

            if (entryAssembly != null)
                return ToApplicationId(DescribeAssembly(entryAssembly));

            return "";
        }
        /// <summary>
        /// Calling this early caches the assembly found from the current call stack, so later calls
        /// reuse it whatever their own stack looks like.
        /// </summary>
        public static void InitializeApplicationId()
        {
            if (entryAssembly == null)
                GetApplicationId();
        }
        static string DescribeAssembly(Assembly assembly)
        {
            var an = assembly.GetName();

            var publicKeyToken = an.GetPublicKeyToken();

            var sb = new StringBuilder();
            sb.Append(an.Name);

            if (publicKeyToken != null && publicKeyToken.Length > 0)
            {
                sb.Append(tmskab.vsvfkf(6961));
                // BitConverter.ToString writes hex pairs with separators, e.g. {0xB7,0x7A} gives
                // "B7-7A"; the Replace removes the given substring from that text.
                sb.Append(BitConverter.ToString(publicKeyToken).Replace(tmskab.vsvfkf(6967), ""));
            }

            var guid = (GuidAttribute)assembly.GetCustomAttribute(typeof(GuidAttribute));

            if (guid != null)
            {
                sb.Append(tmskab.vsvfkf(6961));
                sb.Append(guid.Value);
            }

            return sb.ToString();
        }
        static string ToApplicationId(string description)
        {
            var hasher = new tmsjwq();

            var guidbytes = hasher.vdnlxk(Encoding.UTF8.GetBytes(description));
            // The Guid constructor needs exactly 16 bytes, so the hash output must have that
            // length.
            var guid = new Guid(guidbytes);

            return string.Format(tmskab.vsvfkf(6965),
                guid,
                description.Contains(tmskab.vsvfkf(6946)) ? tmskab.vsvfkf(6951) : "");
        }
        static Assembly FindEntryAssembly()
        {
            MethodBase entryMethod;
            Type declaringType = null;
            StackTrace stackTrace = new StackTrace();
            // Frame 0 is this method; frames are checked outward, and the first frame whose
            // assembly passes every filter decides the result.
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame frame = stackTrace.GetFrame(i);
                entryMethod = frame.GetMethod();
                declaringType = entryMethod.DeclaringType;

                // Frames without a declaring type cannot be traced to an assembly, so they are
                // skipped.
                if (declaringType == null)
                    continue;

                var assembly = declaringType.Assembly;
                var name = assembly.GetName().Name;
                var fullName = assembly.FullName ?? "";

                if (assembly != typeof(tmsjwt).Assembly &&
                    !fullName.StartsWith(tmskab.vsvfkf(6954)) &&
                    name != tmskab.vsvfkf(6930) &&
                    !name.StartsWith(tmskab.vsvfkf(6916)) &&
                    !name.StartsWith(tmskab.vsvfkf(6924)) &&
                    !name.StartsWith(tmskab.vsvfkf(7156)) &&
                    !name.StartsWith(tmskab.vsvfkf(7136)) &&
                    !name.StartsWith(tmskab.vsvfkf(7145)) &&
                    !name.StartsWith(tmskab.vsvfkf(7120)) &&
                    !name.StartsWith(tmskab.vsvfkf(7107)) &&
                    !name.StartsWith(tmskab.vsvfkf(7115)) &&
                    !name.StartsWith(tmskab.vsvfkf(7089)) &&
                    !name.StartsWith(tmskab.vsvfkf(7096)))
                {
                    return assembly;

                }
            }

            return null;
        }

        static Assembly entryAssembly = null;
        static readonly object entryAssemblyLock = new object();
    }
}
