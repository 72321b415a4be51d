/*
 * Builds text identifiers for the machine and for the calling code. ClassicTargetDeviceId combines
 * machine name, OS version and user name through the DeviceId builder, and returns empty text on
 * failure. DeviceName walks the call stack to find the first caller assembly not excluded by
 * GetTargetAssembly. It describes that assembly by name, public key token and Guid attribute, then
 * hashes the description into a GUID with a "GH-" prefix.
 */
using DeviceId;
using System;
using System.Reflection;
using System.Diagnostics;
namespace AlleNo.Extensions
{
    internal static class DeviceHelpers
    {
        public static string ClassicTargetDeviceId()
        {
            try
            {
                return new DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
            }
            catch { }
            // Any exception from the builder is swallowed, so callers must handle an empty
            // identifier.
            return "";
        }

        public static string ClassicDeviceId()
        {
            DeviceFingerprint deviceId = new DeviceFingerprint();
            return deviceId.ToString();
        }

        public static string DeviceName()
        {
            var targetAssembly = GetTargetAssembly();
            if (targetAssembly != null)
            {
                // The same assembly always yields the same descriptor, so the resulting id is
                // stable for it.
                return Composite(GetDesignerString(targetAssembly));
            }
            return "";
        }

        private static string GetDesignerString(Assembly sourceAssembly)
        {
            var sb = new System.Text.StringBuilder();

            var assemblyName = sourceAssembly.GetName();
            sb.Append(assemblyName.Name);
            byte[] publicKeyToken = assemblyName.GetPublicKeyToken();

            if (publicKeyToken != null && publicKeyToken.Length > 0)
            {
                sb.Append(", ");
                // BitConverter gives dash-separated hex, so bytes 0xB7, 0x7A become "B7-7A" and
                // then "B77A".
                sb.Append(BitConverter.ToString(publicKeyToken).Replace("-", string.Empty));
            }
            var guidAttribute = (System.Runtime.InteropServices.GuidAttribute)sourceAssembly.GetCustomAttribute(typeof(System.Runtime.InteropServices.GuidAttribute));
            if (guidAttribute != null)
            {
                sb.Append(", ");
                sb.Append(guidAttribute.Value);
            }
           
            return sb.ToString();
        }

        private static string Composite(string uniqueId)
        {
            var hasher = new DeviceHasher();
            var bytes = hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes(uniqueId));
            // new Guid(byte[]) throws unless the hash is exactly 16 bytes long.
            var stringId = new Guid(bytes);

            // The extra suffix is added only when the descriptor text contains "Debug", for
            // example in the assembly name.
            return string.Format("GH-{0}{1}", stringId, (uniqueId.Contains("Debug") ? "B68B" : ""));
        }

        private static Assembly GetTargetAssembly()
        {
            var trace = new StackTrace();
            // Frames run from innermost outward, so the nearest qualifying caller wins.
            for (int i = 0; i < trace.FrameCount; i++)
            {
                var frame = trace.GetFrame(i);
                var method = frame.GetMethod();
                var declaringType = method.DeclaringType;
                // Frames are skipped when they have no declaring type, come from the assembly that
                // declares LicenceWorkflowRequestModel, or come from an assembly whose full name
                // starts with "Iron".
                if (declaringType != null && 
                    declaringType.Assembly != typeof(LicenceWorkflowRequestModel).Assembly &&
                    !declaringType.Assembly.FullName.StartsWith("Iron"))
                {
                    return declaringType.Assembly;
                }
            }

            // When every frame is excluded, DeviceName falls back to an empty string.
            return null;
        }
    }
}
