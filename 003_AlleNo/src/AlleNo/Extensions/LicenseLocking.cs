using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace AlleNo.Extensions
{
    static class LicenseLocking
    {
        public static string GetUniqueId()
        {
            // Any failure in DeviceIdBuilder is swallowed. The method then returns an empty string
            // rather than throwing.
            try
            {
                return ((DeviceId.DeviceIdBuilder)
           new DeviceId.DeviceIdBuilder()
           .AddMachineName()
           .AddOsVersion()
           .AddUserName()).ToString();
            }
            catch
            {

            }
            return "";
        }
        public static string GetUniqueIdNonMachine()
        {
            MachineIndependentId b = new MachineIndependentId();
            return b.ToString();
        }
        /// <summary>
        /// Returns an empty string when no calling assembly outside this one and outside the prefix
        /// is found on the stack.
        /// </summary>
        public static string GetTokenizedProduct()
        {
            Assembly assembly = FindIronAssembly();
            if (assembly != null)
            {
                return Tokenise(GetAssemblyInfo(assembly));
            }
            else
            {
                return "";
            }
        }

        private static string GetAssemblyInfo(Assembly assemblyInfo)
        {
            StringBuilder sb = new StringBuilder();
            AssemblyName assemblyName = assemblyInfo.GetName();
            sb.Append(assemblyName.Name);
            // The public key token is appended only for signed assemblies. The assembly
            // GuidAttribute is appended after it when present.
            byte[] bytes = assemblyName.GetPublicKeyToken();
            if (bytes != null && bytes.Length > 0)
            {
                sb.Append("-publictoken-");
                sb.Append(BitConverter.ToString(bytes).Replace("-", ""));
            }
            GuidAttribute attribute = (GuidAttribute)Attribute.GetCustomAttribute(assemblyInfo, typeof(GuidAttribute));
            if (attribute != null)
            {
                sb.Append("-publictoken-");
                sb.Append(attribute.Value);
            }
            return sb.ToString();
        }
        private static string Tokenise(string str)
        {
            var b = new ProductChecksum();
            // new Guid requires exactly 16 bytes, so Compute must return 16 bytes or the
            // constructor throws.
            byte[] tok = b.Compute(Encoding.UTF8.GetBytes(str));
            Guid guid = new Guid(tok);

            // The suffix is derived from the assembly info text, so a "-beta" anywhere in it marks
            // the token.
            return $@"{guid}{(str.Contains(@"-beta") ? "-BETA" : "")}";
        }

        /// <summary>
        /// Query current tracestack for the first calling assembly outside this one whose name does not start with the prefix
        /// </summary>
        /// <returns></returns>
        private static Assembly FindIronAssembly()
        {
            // Frames are scanned from the innermost outwards. Frames whose method has no declaring
            // type are skipped.
            StackTrace stackTrace = new StackTrace();
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                StackFrame stackFrame = stackTrace.GetFrame(i);
                var methodBase = stackFrame.GetMethod();
                Type currentType = methodBase.DeclaringType;
                if (currentType != null &&
                    currentType.Assembly != typeof(LicenseLocking).Assembly &&
                    !currentType.Assembly.FullName.StartsWith(@"Iron"))
                {
                    return currentType.Assembly;
                }
            }
            return null;
        }
    }
}
