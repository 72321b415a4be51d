/*
 * Produces identifiers for the current machine and for the application assembly that calls into
 * this library. Machine identifiers come from the DeviceId builder or from MachineFingerprint. The
 * assembly is found by walking the call stack for the first frame outside this library and outside
 * common framework and third-party assemblies, then cached in a static field. It is then described
 * by name, public key token and GuidAttribute, and that description is hashed into a Guid.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    static class DeviceIdentity
    {
        private static Assembly callingAssembly = null;
        private static readonly object SyncRoot = new object();

        public static string GetDeviceId()
        {
            try
            {
                // Combines machine name, OS version and user name; any exception turns into an
                // empty string, so callers must allow "".
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string GetMachineFingerprint()
        {
            var fingerprint = new MachineFingerprint();
            return fingerprint.ToString();
        }

        public static string GetCallingAssemblyId()
        {
            // Fast path without the lock once an assembly is cached.
            if (callingAssembly != null)
            {
                return CreateAssemblyId(DescribeAssembly(callingAssembly));
            }

            lock (SyncRoot)
            {
                // Checked again inside the lock so a thread that waited reuses an assembly found
                // by the thread that held the lock first.
                if (callingAssembly == null)
                {
                    callingAssembly = FindCallingAssembly();
                }
            }

            if (callingAssembly != null)
            {
                return CreateAssemblyId(DescribeAssembly(callingAssembly));
            }
            // When no frame qualifies, nothing is cached, so the next call walks the stack again.
            return "";
        }

        /// <summary>
        /// Triggers the search if nothing is cached yet. The result depends on which code is on the
        /// stack at that moment, so the first successful call decides which assembly is remembered.
        /// </summary>
        public static void EnsureCallingAssembly()
        {
            if (callingAssembly == null)
            {
                GetCallingAssemblyId();
            }
        }

        /// <summary>
        /// Builds "Name", then ":" plus the public key token as uppercase hex without dashes if
        /// there is one, then ":" plus the GuidAttribute value if present.
        /// </summary>
        private static string DescribeAssembly(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            var description = new StringBuilder();
            description.Append(name.Name);

            byte[] publicKeyToken = name.GetPublicKeyToken();
            if (publicKeyToken != null && publicKeyToken.Length != 0)
            {
                description.Append(":");
                description.Append(BitConverter.ToString(publicKeyToken).Replace("-", ""));
            }

            var guidAttribute = (GuidAttribute)assembly.GetCustomAttribute(typeof(GuidAttribute));
            if (guidAttribute != null)
            {
                description.Append(":");
                description.Append(guidAttribute.Value);
            }
            return description.ToString();
        }

        private static string CreateAssemblyId(string description)
        {
            var hasher = new IdHasher();
            byte[] hash = hasher.ComputeHash(Encoding.UTF8.GetBytes(description));
            // Guid(byte[]) accepts exactly 16 bytes, so the hash must be that long or this throws.
            var id = new Guid(hash);
            // "-signed" is added whenever the description has any ':' part, which a GuidAttribute
            // alone also produces.
            return string.Format("{0}{1}", id, description.Contains(":") ? "-signed" : "");
        }

        private static Assembly FindCallingAssembly()
        {
            var stackTrace = new StackTrace();
            // Frame 0 is this method, so frames are searched from innermost outward and the first
            // qualifying assembly wins. The System test uses the full name, while the other
            // prefixes are checked against the simple name.
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame frame = stackTrace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                Type type = method.DeclaringType;
                if (type == null)
                {
                    continue;
                }

                Assembly assembly = type.Assembly;
                string name = assembly.GetName().Name;
                string fullName = assembly.FullName ?? "";

                if (assembly != typeof(LicenseValidationResult).Assembly
                    && !fullName.StartsWith("System")
                    && name != "mscorlib"
                    && !name.StartsWith("Microsoft")
                    && !name.StartsWith("netstandard")
                    && !name.StartsWith("Newtonsoft")
                    && !name.StartsWith("SixLabors")
                    && !name.StartsWith("Polly")
                    && !name.StartsWith("IronSoftware")
                    && !name.StartsWith("IronXL")
                    && !name.StartsWith("DeviceId")
                    && !name.StartsWith("Azure")
                    && !name.StartsWith("NuGet"))
                {
                    return assembly;
                }
            }
            return null;
        }
    }
}
