/*
 * Builds identifier strings for the current machine and for the code that called into this
 * library. The device ID comes from the DeviceId builder using machine name, OS version and user
 * name. The calling-assembly ID walks the stack to the first foreign assembly and describes it by
 * name, public key token and GUID attribute. That description is hashed into a Guid and formatted.
 */
using System;
using System.Reflection;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class MachineIdentity
    {
        public static string GetDeviceId()
        {
            try
            {
                // Any exception from the builder is swallowed and the method falls through to
                // return an empty string.
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName()
                    .ToString();
            }
            catch
            {
            }

            return "";
        }

        public static string GetMachineId()
        {
            paisdi machineId = new paisdi();
            return machineId.ToString();
        }

        public static string GetCallingAssemblyId()
        {
            var callingAssembly = FindCallingAssembly();
            if ( callingAssembly != null )
            {
                // An empty string is returned when every stack frame belongs to this library or to
                // an assembly with the excluded name prefix.
                return HashToId(DescribeAssembly(callingAssembly));
            }

            return "";
        }

        private static string DescribeAssembly(System.Reflection.Assembly assembly)
        {
            var name = assembly.GetName();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(name.Name);
            // Only a non-empty token is appended. BitConverter.ToString joins the hex pairs, and
            // the Replace call strips a fixed substring from that text.
            if ( name.GetPublicKeyToken() is { Length: > 0 } array )
            {
                stringBuilder.Append(paisfl.wxhjsy(12877));
                var text = System.BitConverter.ToString(array).Replace(paisfl.wxhjsy(12891), "");
                stringBuilder.Append(text);
            }

            var guidAttribute = assembly.GetCustomAttribute(typeof(System.Runtime.InteropServices.GuidAttribute)) as System.Runtime.InteropServices.GuidAttribute;
            if ( guidAttribute != null )
            {
                stringBuilder.Append(paisfl.wxhjsy(12877));
                stringBuilder.Append(guidAttribute.Value);
            }

            return stringBuilder.ToString();
        }

        private static string HashToId(string description)
        {
            paiscf hasher = new paiscf();
            var data = hasher.jyrwkr(System.Text.Encoding.UTF8.GetBytes(description));
            // Guid(byte[]) needs exactly 16 bytes and throws ArgumentException otherwise, so the
            // output of paiscf.jyrwkr must be that long.
            Guid guid = new Guid(data);
            // A suffix is added only when the description contains a given substring.
            return string.Format(paisfl.wxhjsy(12905), guid,
                description.Contains(paisfl.wxhjsy(12916)) ? paisfl.wxhjsy(13189) : "");
        }

        private static System.Reflection.Assembly FindCallingAssembly()
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            // Frames are scanned from the innermost outward, so the nearest caller outside
            // paisci's assembly wins.
            for ( var i = paisfm.wxhjtb(0); i < stackTrace.FrameCount; i = i + paisfm.wxhjtb(1) )
            {
                var frame = stackTrace.GetFrame(i);
                var method = frame.GetMethod();
                // Frames with no declaring type are skipped.
                var type = method.DeclaringType;
                if ( type != null && ! Equals(type.Assembly, typeof(paisci).Assembly) &&
                     ! type.Assembly.FullName.StartsWith(paisfl.wxhjsy(13192)) )
                {
                    return type.Assembly;
                }
            }

            return null;
        }
    }
}
