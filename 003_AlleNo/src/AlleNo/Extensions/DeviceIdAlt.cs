/*
 * Builds identification strings for the current machine and for whichever assembly called into
 * this library. The device id combines machine name, OS version and user name, and an empty string
 * is returned if building it throws. The caller id comes from walking the stack to the first frame
 * outside this library's own assembly, then hashing that assembly's name, public key token and
 * Guid attribute into a Guid string.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class DeviceIdAlt
    {
        public static string FormattedDeviceId()
        {
            // Any exception is swallowed, so callers must treat an empty result as "no device id".
            try
            {
                var deviceId = new DeviceId.DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName().ToString();

                return deviceId;
            }
            catch
            {
            }

            return "";
        }

        public static string GetHostDomain()
        {
            var d = new HostDomain();
            return d.ToString();
        }

        public static string GetFormattedCallerGuid()
        {
            // An empty string is returned when no qualifying caller frame exists on the stack.
            var assembly = CallingAssembly();
            return assembly != null ? QuickGuid(FormattedString(assembly)) : "";
        }

        private static string FormattedString(Assembly assembly)
        {
            var assemblyName = assembly.GetName();

            var formatted = new StringBuilder();

            var publicKeyToken = assemblyName.GetPublicKeyToken();

            formatted.Append(assemblyName.Name);

            // Unsigned assemblies give a null or empty token, so only the name is appended.
            if (publicKeyToken != null && publicKeyToken.Length != 0)
            {
                formatted.Append("PublicKeyToken=");
                // BitConverter gives uppercase hex pairs joined by dashes, which are removed here.
                formatted.Append(BitConverter.ToString(publicKeyToken).Replace("-", ""));
            }

            var guid = (GuidAttribute)CustomAttributeExtensions.GetCustomAttribute(assembly, typeof(GuidAttribute));
            if (guid != null)
            {
                formatted.Append(", Guid=");
                formatted.Append(guid.Value);
            }

            return formatted.ToString();
        }


        private static string QuickGuid(string key)
        {
            var hasher = new QuickHash();
            var encoding = Encoding.UTF8;
            var data = encoding.GetBytes(key);
            var hash = hasher.ComputeHash(data);

            // The Guid constructor accepts only a 16-byte array, so the hash must be exactly that
            // length.
            var guid = new Guid(hash);

            const string FORMAT = "{0}{1}";

            return string.Format(FORMAT, guid, key.Contains("AgentforceRepl")
                ? "" : "");
        }

        private static Assembly CallingAssembly()
        {
            var stackTrace = new StackTrace();

            // Frame 0 is this method, and frames in this library's assembly or in I18N assemblies
            // are skipped until an outside caller is found.
            for (var i = 0; i < stackTrace.FrameCount; i++)
            {
                var frame = stackTrace.GetFrame(i);
                var method = frame.GetMethod();
                var declaringType = method.DeclaringType;
                if (declaringType == null) continue;

                // Ignore our own library's assembly
                if (declaringType.Assembly == typeof(ExtensionAssembly).Assembly)
                {
                    continue;
                }

                if (declaringType.Assembly.FullName.StartsWith("I18N,"))
                {
                    continue;
                }

                // We've found who called us, go with that
                return declaringType.Assembly;
            }

            return null;
        }
    }
}
