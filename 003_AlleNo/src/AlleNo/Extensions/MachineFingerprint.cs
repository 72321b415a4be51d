/*
 * Produces identifying strings for the current machine and for the assembly that called into this
 * code. GetDeviceId combines machine name, OS version and user name through the DeviceId builder.
 * GetCallingAssemblyId walks the call stack to find the first frame outside this assembly and a
 * set of excluded ones, then caches that assembly in a static field guarded by syncRoot. The
 * assembly's name, public key token and Guid attribute are hashed into a GUID string.
 * EnsureCallingAssembly triggers that stack search early, because the result depends on which
 * frames are on the stack at the time of the first call.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class MachineFingerprint
    {
        /// <summary>
        /// Serializes the first stack search so that concurrent callers do not both assign
        /// callingAssembly.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Holds the first non-null result of FindCallingAssembly; a null result is not stored, so
        /// later calls search again.
        /// </summary>
        private static Assembly callingAssembly = null;

        public static string GetDeviceId()
        {
            // Any exception from the builder gives an empty string instead of propagating.
            try
            {
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
            }
            catch
            {
            }

            return "";
        }

        public static string GetHardwareId()
        {
            var hardwareId = new ldygwc();
            return hardwareId.ToString();
        }

        public static string GetCallingAssemblyId()
        {
            if (callingAssembly != null)
            {
                return HashToGuidString(DescribeAssembly(callingAssembly));
            }

            // Checks the field again inside the lock, because another thread may have set it while
            // this one waited.
            lock (syncRoot)
            {
                if (callingAssembly == null)
                {
                    callingAssembly = FindCallingAssembly();
                }
            }

            // Returns an empty string when no stack frame qualifies.
            return callingAssembly != null ? HashToGuidString(DescribeAssembly(callingAssembly)) : "";
        }

        public static void EnsureCallingAssembly()
        {
            if (callingAssembly == null)
            {
                GetCallingAssemblyId();
            }
        }

        /// <summary>
        /// Builds the simple name, then '=' and the public key token as uppercase hex without
        /// separators if the token is non-empty, then '=' and the Guid attribute value if that
        /// attribute is present; an assembly with neither gives just its name.
        /// </summary>
        private static string DescribeAssembly(Assembly assembly)
        {
            var name = assembly.GetName();
            var builder = new System.Text.StringBuilder();
            builder.Append(name.Name);
            var publicKeyToken = name.GetPublicKeyToken();
            if (publicKeyToken != null)
            {
                if (publicKeyToken.Length != 0)
                {
                    builder.Append("=");
                    builder.Append(BitConverter.ToString(publicKeyToken).Replace("-", ""));
                }
            }

            var guidAttribute = (GuidAttribute) assembly.GetCustomAttribute(typeof(GuidAttribute));
            if (guidAttribute != null)
            {
                builder.Append("=");
                builder.Append(guidAttribute.Value);
            }

            return builder.ToString();
        }

        private static string HashToGuidString(string description)
        {
            var hasher = new ldyguz();
            var hash = hasher.balfcs(System.Text.Encoding.UTF8.GetBytes(description));
            // Guid(byte[]) needs exactly 16 bytes, so the hasher must return that length or this
            // line throws ArgumentException.
            var guid = new Guid(hash);
            return string.Format("{0}{1}", guid,
                description.Contains("-") ? "" : "");
        }

        private static Assembly FindCallingAssembly()
        {
            var stackTrace = new StackTrace();
            // Frame 0 is this method, so the walk starts inside this code and moves outward
            // through the callers; the first frame whose assembly passes every filter below is
            // returned.
            for (var index = 0; index < stackTrace.FrameCount; index++)
            {
                var frame = stackTrace.GetFrame(index);
                var method = frame.GetMethod();
                var declaringType = method.DeclaringType;
                // Frames of dynamic or global methods can have no declaring type, and these are
                // skipped.
                if (declaringType == null)
                {
                    continue;
                }

                var assembly = declaringType.Assembly;
                var name = assembly.GetName().Name;
                var fullName = assembly.FullName ?? "";
                // Skips frames from the assembly that defines ldygvc.
                if (assembly == typeof(ldygvc).Assembly)
                {
                    continue;
                }

                // System, mscorlib, NUnit, Microsoft and a fixed list of further name prefixes are
                // skipped in turn; to exclude another assembly, add a prefix check before the
                // return.
                if (fullName.StartsWith("System."))
                {
                    continue;
                }

                if (name == "mscorlib")
                {
                    continue;
                }

                if (name.StartsWith("NUnit"))
                {
                    continue;
                }

                if (name.StartsWith("System."))
                {
                    continue;
                }

                if (name.StartsWith("Microsoft."))
                {
                    continue;
                }

                if (name.StartsWith("IronPdf."))
                {
                    continue;
                }

                if (name.StartsWith("ZalvoRo."))
                {
                    continue;
                }

                if (name.StartsWith("CyroRix."))
                {
                    continue;
                }

                if (name.StartsWith("RenraDor."))
                {
                    continue;
                }

                if (name.StartsWith("ExcludedAssemblyA."))
                {
                    continue;
                }

                if (name.StartsWith("ExcludedAssemblyB."))
                {
                    continue;
                }

                if (name.StartsWith("ExcludedAssemblyC."))
                {
                    continue;
                }

                return assembly;
            }

            // Returns null when every frame was skipped.
            return null;
        }
    }
}
