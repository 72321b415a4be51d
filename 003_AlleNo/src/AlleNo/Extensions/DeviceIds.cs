using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class DeviceIds
    {
        public static string GetDeviceId()
        {
            try
            {
                return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Returns an id based on the calling assembly's name used to compare licenses to the product.
        /// </summary>
        public static string GetAssemblyId()
        {
            Assembly assembly = GetCallingAssembly();
            AssemblyName assemblyName = assembly?.GetName();
            if (assemblyName != null)
            {
                return GenerateGuidString(assemblyName.Name);
            }

            return "";
        }

        private static string GenerateGuidString(string name)
        {
            var hasher = new SHA256();
            byte[] hash = hasher.ComputeHash(Encoding.UTF8.GetBytes(name));
            var guid = new Guid(hash);
            return string.Format("{0}{1}", guid, name.Contains("") ? "" : "");
        }

        /// <summary>
        /// Provides the first assembly on the call stack other than this library and device helper assemblies.
        /// </summary>
        private static Assembly GetCallingAssembly()
        {
            StackTrace stackTrace = new StackTrace();
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                System.Diagnostics.StackFrame stackFrame = stackTrace.GetFrame(i);
                MethodBase frameMethod = stackFrame.GetMethod();
                Type declaringType = frameMethod.DeclaringType;
                if (declaringType != null)
                {
                    if (declaringType.Assembly != typeof(DeviceIds).Assembly)
                        if (!declaringType.Assembly.FullName.StartsWith("IronDevice"))
                            return declaringType.Assembly;
                }
            }

            return null;
        }
    }
}
