/*
 * Produces three identifier strings. The first comes from the DeviceId library and combines
 * machine name, OS version and user name. The second is the ToString of a new imdkes. The third is
 * derived from the calling application's assembly. For that one, the stack is walked to the first
 * frame outside this library, a text identity is built from that assembly's name, public key token
 * and GuidAttribute, and the text is hashed with imdkdr and formatted as a Guid. A DeviceId
 * failure or a missing caller yields an empty string.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
    internal static class imdkdn
    {
        public static string nhjbrr()
        {
            try
            {
                // Any exception while building the device identifier is swallowed, and an empty
                // string is returned below.
                return new DeviceIdBuilder()
                       .AddMachineName()
                       .AddOsVersion()
                       .AddUserName()
                       .ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string nhjbrs()
        {
            var fpObject = new imdkes();
            return fpObject.ToString();
        }

        public static string nhjbrt()
        {
            var userAssembly = FindCallingAssembly();
            if (userAssembly != null)
                return HashToId(BuildAssemblyIdentity(userAssembly));
            return "";
        }

        static string BuildAssemblyIdentity(Assembly userAssembly)
        {
            var an = userAssembly.GetName();
            var sb = new StringBuilder();
            sb.Append(an.Name);

            var pk = an.GetPublicKeyToken();
            if (pk != null)
            {
                if (pk.Length != 0)
                {
                    sb.Append(imdkgv.cmwfsd(21399));
                    // BitConverter.ToString renders the token as separated hex pairs, and the
                    // Replace strips the given separator from that text.
                    sb.Append(BitConverter.ToString(pk).Replace(imdkgv.cmwfsd(21367), ""));
                }
            }

            var guid = userAssembly.GetCustomAttribute(typeof(GuidAttribute)) as GuidAttribute;
            if (guid != null)
            {
                sb.Append(imdkgv.cmwfsd(21399));
                sb.Append(guid.Value);
            }

            return sb.ToString();
        }

        static string HashToId(string value)
        {
            var sha = new imdkdr();
            var hash = sha.mndlqv(Encoding.UTF8.GetBytes(value));
            // new Guid(byte[]) needs exactly 16 bytes, so mndlqv's hash must have that length or
            // an ArgumentException is thrown.
            var guid = new Guid(hash);
            // The suffix argument is filled only when the identity text contains a given
            // substring; otherwise an empty string is passed.
            return string.Format(imdkgv.cmwfsd(21356), guid, value.Contains(imdkgv.cmwfsd(21339)) ? imdkgv.cmwfsd(21342) : "");
        }

        private static Assembly FindCallingAssembly()
        {
            var stackTrace = new StackTrace();
            // Frames are scanned from the innermost outward, so the nearest qualifying caller
            // wins. Frames are skipped when they have no declaring type, belong to imdkdu's
            // assembly, or belong to an assembly whose full name starts with a given prefix.
            for (var i = imdkgw.cmwfsg(0); i < stackTrace.FrameCount; i += imdkgw.cmwfsg(1))
            {
                var frame = stackTrace.GetFrame(i);
                var method = frame.GetMethod();
                var type = method.DeclaringType;
                if (type != null)
                {
                    if (type.Assembly != typeof(imdkdu).Assembly)
                    {
                        if (!type.Assembly.FullName.StartsWith(imdkgv.cmwfsd(21289)))
                        {
                            return type.Assembly;
                        }
                    }
                }
            }

            return null;
        }
    }
}
