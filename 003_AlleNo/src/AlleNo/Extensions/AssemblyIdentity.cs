/*
 * Builds identifying strings for the running process: a device id from the machine name, OS
 * version and user name, an app id from nknutj, and a GUID-formatted id for the assembly that
 * called into this code. The calling assembly is found once by walking the stack, skipping frames
 * from filtered assemblies. It is then cached in a static field set under a lock. Its name, public
 * key token and GuidAttribute are joined and hashed by nknusf into a Guid. Initialize lets a
 * caller resolve that assembly early. Lookups that fail return an empty string.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions;

internal static class AssemblyIdentity
{
    /// <summary>
    /// DeviceIdBuilder combines the three values; any exception while collecting them is swallowed,
    /// and an empty string is returned.
    /// </summary>
    public static string GetDeviceId()
    {
        try
        {
            return new DeviceIdBuilder()
                .AddMachineName()
                .AddOsVersion()
                .AddUserName().ToString();
        }
        catch
        {
        }

        return "";
    }

    /// <summary>
    /// Returns the text of a freshly constructed nknutj; nothing is cached.
    /// </summary>
    public static string GetAppId()
    {
        var aIDAppId = new nknutj();
        return aIDAppId.ToString();
    }

    /// Generate GUID from the assembly that calls this library
    public static string GetCallingAssemblyGuid()
    {
        // Once the caller is cached, the lock is skipped, but the guid is still rebuilt from the
        // assembly data on every call.
        if (callingAssembly != null)
        {
            return BuildGuid(BuildAssemblyData(callingAssembly));
        }

        // The field is checked again inside the lock, so threads that arrive before it is set
        // don't each assign it.
        lock (syncRoot)
        {
            if (callingAssembly == null)
            {
                // The stack walk sees the current call chain, so the result depends on which
                // public method first triggers it; a null result leaves the field unset and a
                // later call tries again.
                callingAssembly = FindCallingAssembly();
            }
        }

        if (callingAssembly != null)
        {
            return BuildGuid(BuildAssemblyData(callingAssembly));
        }

        return "";
    }

    /// Resolve the calling assembly if it is not yet known
    public static void Initialize()
    {
        // The returned guid is discarded; only the caching of callingAssembly matters here.
        if (callingAssembly == null)
        {
            GetCallingAssemblyGuid();
        }
    }

    /// Generate data to write to guid
    private static string BuildAssemblyData(Assembly assembly)
    {
        var data = new StringBuilder();

        var assemblyName = assembly.GetName();
        data.Append(assemblyName.Name);
        var publicKeyToken = assemblyName.GetPublicKeyToken();
        // The token is appended only when present and longer than the gpkltw threshold;
        // BitConverter.ToString gives hyphen-joined hex pairs, and the Replace strips a separator
        // from them.
        if (publicKeyToken != null && publicKeyToken.Length > nknuvs.gpkltw(0))
        {
            data.Append(nknuvr.gpkltt(26151));
            data.Append(BitConverter.ToString(publicKeyToken).Replace(nknuvr.gpkltt(26149), ""));
        }

        // Without a GuidAttribute, only the name and token contribute, so two assemblies with
        // equal names and tokens give equal data.
        var guidAttribute = (GuidAttribute)Attribute
            .GetCustomAttribute(assembly, typeof(GuidAttribute));
        if (guidAttribute != null)
        {
            data.Append(nknuvr.gpkltt(26151));
            data.Append(guidAttribute.Value);
        }

        return data.ToString();
    }

    /// Generate GUID from aggregated string
    private static string BuildGuid(string data)
    {
        var hasher = new nknusf();
        var hash = hasher.vxlwgm(Encoding.UTF8.GetBytes(data));
        // Guid(byte[]) throws ArgumentException unless the hash is exactly 16 bytes long.
        var guid = new Guid(hash);
        // The suffix is added only when the data contains a certain substring; otherwise an empty
        // string is appended.
        return string.Format(
            nknuvr.gpkltt(26155), guid, data.Contains(nknuvr.gpkltt(26128)) ? nknuvr.gpkltt(26133) : ""
        );
    }

    /// Get executing Assembly by Stacktrace
    private static Assembly FindCallingAssembly()
    {
        // A new StackTrace starts at this method's frame, and index walks outward toward the outer
        // callers.
        var stackTrace = new StackTrace();

        for (int index = nknuvs.gpkltw(0); index < stackTrace.FrameCount; index += nknuvs.gpkltw(1))
        {
            var frame = stackTrace.GetFrame(index);
            var method = frame.GetMethod();
            var declaringType = method.DeclaringType;
            if (declaringType == null)
            {
                continue;
            }

            var assembly = declaringType.Assembly;
            var name = assembly.GetName().Name;
            var fullName = assembly.FullName ?? "";
            if (assembly == typeof(nknusi).Assembly)
            {
                continue;
            }

            // Each remaining check skips an assembly by a full-name or simple-name prefix; the
            // first frame that passes every filter wins.
            if (fullName.StartsWith(nknuvr.gpkltt(26136)))
            {
                continue;
            }

            if (name == nknuvr.gpkltt(26112))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26234)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26210)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26218)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26198)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26207)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26182)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26545)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26553)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26535)))
            {
                continue;
            }

            if (name.StartsWith(nknuvr.gpkltt(26542)))
            {
                continue;
            }

            return assembly;
        }

        // Reached when every frame belongs to a filtered assembly or has no declaring type.
        return null;
    }

    /// <summary>
    /// Once set, the field is never reset.
    /// </summary>
    private static Assembly callingAssembly = null;
    private static readonly object syncRoot = new();
}
