/*
 * Builds identification strings: a machine fingerprint from the machine name, OS version and user
 * name through the fdq builder, the text of a qmdzht instance, and a product identifier for the
 * calling code. The product identifier comes from the first assembly on the call stack that is
 * neither this one nor one whose full name starts with "Microsoft"; its name, public key token and
 * GuidAttribute are joined, hashed by qmdzgq, and formatted as a GUID with a "PRODUCT_" prefix.
 * Failures give an empty string rather than an exception.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using DeviceId;
using System.Diagnostics;
using System.Reflection;
#nullable enable
namespace AlleNo.Extensions
{
    internal static class qmdzgm
    {
        /// <summary>
        /// Any exception from the builder is swallowed, and an empty string is returned instead.
        /// </summary>
        public static string lxxeuq()
        {
            try
            {
                return new fdq()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
            }
            catch { }
            return "";
        }

        public static string lxxeur()
        {
            var deviceId = new qmdzht();
            return deviceId.ToString();
        }

        /// <summary>
        /// Empty when no qualifying assembly is found on the stack.
        /// </summary>
        public static string lxxeus()
        {
            var assembly = getMyAssembly();
            if (assembly != null)
            {
                return sum(calcProductId(assembly));
            }

            return "";
        }

        /// <summary>
        /// Produces e.g. "Name,PUB:&lt;token hex&gt;,PUB:&lt;guid&gt;"; both parts use the same
        /// ",PUB:" label, and each is left out when the token is missing or empty or the attribute
        /// is absent.
        /// </summary>
        private static string calcProductId(Assembly assembly)
        {
            var assemblyName = assembly.GetName();
            var builder = new StringBuilder();
            builder.Append(assemblyName.Name);
            var publicKeyToken = assemblyName.GetPublicKeyToken();
            if (publicKeyToken != null)
            {
                if (publicKeyToken.Length != 0)
                {
                    builder.Append(",PUB:");
                    // BitConverter gives upper-case hex pairs separated by hyphens, which are
                    // removed here.
                    builder.Append(BitConverter.ToString(publicKeyToken).Replace("-", ""));
                }
            }

            if (assembly.GetCustomAttribute(typeof(GuidAttribute)) is GuidAttribute guidAttribute)
            {
                builder.Append(",PUB:");
                builder.Append(guidAttribute.Value);
            }

            return builder.ToString();
        }

        private static string sum(string productId)
        {
            var hasher = new qmdzgq();
            var hash = hasher.biyaat(Encoding.UTF8.GetBytes(productId));
            // The Guid constructor needs exactly 16 bytes, so the qmdzgq hash must be that long or
            // an exception follows.
            var guid = new Guid(hash);
            return $"PRODUCT_{guid.ToString()}{(productId.Contains("Site,Version=2") ? "" : "")}";
        }

        /// <summary>
        /// Walks the stack from the innermost frame outward and returns the assembly of the first
        /// frame that has a declaring type and is not skipped below.
        /// </summary>
        private static Assembly? getMyAssembly()
        {
            var stackTrace = new StackTrace();
            for (var index = 0; index < stackTrace.FrameCount; index++)
            {
                var frame = stackTrace.GetFrame(index);
                var method = frame.GetMethod();
                var declaringType = method.DeclaringType;
                if (declaringType == null)
                {
                    continue;
                }

                // Skips frames in this assembly, identified through qmdzgt.
                if (declaringType.Assembly == typeof(qmdzgt).Assembly)
                {
                    continue;
                }

                if (declaringType.Assembly.FullName.StartsWith("Microsoft"))
                {
                    continue;
                }

                return declaringType.Assembly;
            }

            return null;
        }
    }
}
