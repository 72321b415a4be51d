/*
 * Produces identifying strings for the current machine and for the code calling into this
 * assembly. GetDeviceId combines machine name, OS version and user name through the DeviceId
 * library, and GetHardwareId defers to thpdis. GetCallingAssemblyId walks the call stack to the
 * first qualifying outside assembly, describes it as text and hashes that text into a
 * Guid-formatted string. GetDeviceId returns an empty string when the builder throws, and
 * GetCallingAssemblyId does the same when no assembly qualifies.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class MachineFingerprint
    {
        public static string GetDeviceId()
        {
            try
            {
                // Any exception from the builder is swallowed, and the method falls through to
                // return an empty string.
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string GetHardwareId()
        {
            thpdis hardwareId = new thpdis();
            return hardwareId.ToString();
        }

        public static string GetCallingAssemblyId()
        {
            Assembly assembly = FindCallingAssembly();
            if (assembly != null)
            {
                return HashToGuidString(DescribeAssembly(assembly));
            }
            return "";
        }

        private static string DescribeAssembly(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            StringBuilder builder = new StringBuilder();
            builder.Append(name.Name);
            // The public key token is added as hex without separators only for a signed assembly.
            // An unsigned assembly gives a null or empty token and adds nothing.
            byte[] publicKeyToken = name.GetPublicKeyToken();
            if (publicKeyToken != null && publicKeyToken.Length != 0)
            {
                builder.Append(thpdkv.nixbtn(19443));
                builder.Append(BitConverter.ToString(publicKeyToken).Replace(thpdkv.nixbtn(19441), ""));
            }
            // The GuidAttribute value is appended only when the assembly declares one, so two
            // assemblies with the same name and token but different GUIDs describe differently.
            GuidAttribute guidAttribute = (GuidAttribute)assembly.GetCustomAttribute(typeof(GuidAttribute));
            if (guidAttribute != null)
            {
                builder.Append(thpdkv.nixbtn(19443));
                builder.Append(guidAttribute.Value);
            }
            return builder.ToString();
        }

        private static string HashToGuidString(string text)
        {
            thpdhr hasher = new thpdhr();
            byte[] hash = hasher.kwtvxk(Encoding.UTF8.GetBytes(text));
            // The Guid constructor needs exactly 16 bytes, so kwtvxk must return a 16-byte hash or
            // this throws ArgumentException.
            Guid guid = new Guid(hash);
            // A constant suffix is added only when the description text contains a given marker
            // string.
            return string.Format(thpdkv.nixbtn(17437), guid, text.Contains(thpdkv.nixbtn(17488)) ? thpdkv.nixbtn(17547) : "");
        }

        private static Assembly FindCallingAssembly()
        {
            // Frames are scanned from the innermost outward. A frame is skipped if it has no
            // declaring type, belongs to the assembly that defines thpdhu, or comes from an
            // assembly whose full name starts with a given prefix.
            StackTrace stackTrace = new StackTrace();
            for (int i = thpdkw.nixbtq(0); i < stackTrace.FrameCount; i += thpdkw.nixbtq(1))
            {
                StackFrame frame = stackTrace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                Type declaringType = method.DeclaringType;
                if (declaringType != null)
                {
                    if (declaringType.Assembly != typeof(thpdhu).Assembly)
                    {
                        if (!declaringType.Assembly.FullName.StartsWith(thpdkv.nixbtn(17596)))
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
