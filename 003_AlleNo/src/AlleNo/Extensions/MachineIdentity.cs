/*
 * Produces identifier strings for the running machine and for the assembly that called into this
 * code. GetDeviceId combines machine name, OS version and user name through the DeviceId builder,
 * and GetSystemId defers to vnhvbj. GetCallerId walks the call stack for the first frame outside a
 * fixed set of assemblies, caches that assembly in a static field, and hashes its name, token and
 * GUID attribute into a Guid string. EnsureCallerId fills the cache early, since the stack seen at
 * the first successful lookup decides every later answer.
 */
using DeviceId;
using System;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions;
internal static class MachineIdentity
{
    public static string GetDeviceId()
    {
        try
        {
            var deviceId = new DeviceIdBuilder()
                .AddMachineName()
                .AddOsVersion()
                .AddUserName()
                .ToString();
            return deviceId.ToString();
        }
        catch { }
        return "";
    }
    public static string GetSystemId()
    {
        var systemInfo = new vnhvbj();
        var SampleHash = systemInfo.ToString();
        return SampleHash;
    }
    public static string GetCallerId()
    {
        // Once cached, this path skips the lock; the lock plus second null test stop concurrent
        // first calls from walking the stack twice. If nothing is found, the field stays null and
        // the next call walks again.
        if (callingAssembly != null)
        {
            return ToIdString(DescribeAssembly(callingAssembly));
        }
        lock (syncRoot)
        {
            if (callingAssembly == null)
            {
                callingAssembly = FindCallingAssembly();
            }
        }
        if (callingAssembly != null)
        {
            return ToIdString(DescribeAssembly(callingAssembly));
        }
        return "";
    }
    public static void EnsureCallerId()
    {
        if (callingAssembly == null)
        {
            GetCallerId();
        }
    }
    private static System.Reflection.Assembly callingAssembly = null;
    private static readonly object syncRoot = new object();
    /// <summary>
    /// Produces Name, then _ and the public key token as uppercase hex without dashes when present,
    /// then _ and the GUID attribute when present; a token 01-AB becomes 01AB.
    /// </summary>
    private static string DescribeAssembly(System.Reflection.Assembly assembly)
    {
        var name = assembly.GetName();
        var publicKeyTokenBytes = name.GetPublicKeyToken();
        StringBuilder sb = new StringBuilder();
        sb.Append(name.Name);
        if (publicKeyTokenBytes != null && publicKeyTokenBytes.Length != 0)
        {
            sb.Append("_");
            sb.Append(BitConverter.ToString(publicKeyTokenBytes).Replace("-", ""));
        }
        System.Runtime.InteropServices.GuidAttribute attribute = (System.Runtime.InteropServices.GuidAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Runtime.InteropServices.GuidAttribute));
        if (attribute != null)
        {
            sb.Append("_");
            sb.Append(attribute.Value);
        }
        return sb.ToString();
    }
    private static string ToIdString(string description)
    {
        var hasher = new vnhvaa();
        byte[] hash = hasher.fdqdcz(Encoding.UTF8.GetBytes(description));
        // new Guid(byte[]) needs exactly 16 bytes, so the hash from vnhvaa.fdqdcz must be that
        // long or this throws.
        var id = new Guid(hash);
        return string.Format(vnhvdu.yspvfh(24706), id, description.Contains(vnhvdu.yspvfh(24813)) ? vnhvdu.yspvfh(24994) : "");
    }
    private static System.Reflection.Assembly FindCallingAssembly()
    {
        System.Reflection.MethodBase method = default;
        Type type = default;
        // Frames run from innermost outward, so the first frame passing every filter is the
        // nearest caller outside the excluded set.
        var st = new System.Diagnostics.StackTrace();
        // Iterate on all stack frames
        for (int f = 0; f < st.FrameCount; f++)
        {
            var sf = st.GetFrame(f);

            method = sf.GetMethod();
            type = method.DeclaringType;
            if (type == null)
                continue;
            var assembly = type.Assembly;
            var name = assembly.GetName().Name;

            var fullName = assembly.FullName;
            if (fullName == null) fullName = "";

            // Skips vnhvad's own assembly, one full-name prefix, one exact simple name and a list
            // of simple-name prefixes including System.; the first assembly left is returned.
            if (assembly != typeof(vnhvad).Assembly)
            {
                if (!fullName.StartsWith("IronSoftware.Drawing"))
                {
                    if (name != "IronBarCode")
                    {
                        if (!name.StartsWith("IronPdf"))
                        {
                            if (!name.StartsWith("OpenTypeSharp"))
                            {
                                if (!name.StartsWith("IronSoftware"))
                                {
                                    if (!name.StartsWith("IronZXing"))
                                    {
                                        if (!name.StartsWith("SixLabors.Font"))
                                        {
                                            if (!name.StartsWith("SixLabors.Image"))
                                            {
                                                if (!name.StartsWith("SixLabors.Shapes"))
                                                {
                                                    if (!name.StartsWith("SixLabors.Primitives"))
                                                    {
                                                        if (!name.StartsWith("System."))
                                                        {
                                                            if (!name.StartsWith("Microsoft.CSharp"))
                                                            {
                                                                return assembly;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        // Every frame was filtered out; GetCallerId then returns an empty string.
        return null;
    }
}
