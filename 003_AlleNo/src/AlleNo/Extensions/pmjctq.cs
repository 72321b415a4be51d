/*
 * Produces identifiers for the current machine and for the calling code. yskwhz walks the stack to
 * the first assembly that is outside this library and whose name does not start with "System.". It
 * joins that assembly's name, public key token and GuidAttribute, then hashes the result into a
 * GUID string.
 */
using DeviceId;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace AlleNo.Extensions;

internal static class pmjctq
{
    public static string yskwhx()
    {
        try
        {
            string deviceId = new DeviceIdBuilder()
                .AddMachineName()
                .AddOsVersion()
                .AddUserName()
                .ToString();

            return deviceId;
        }
        catch
        {
        }
        // Any failure while building the device id returns an empty string instead of throwing.
        return "";
    }

    public static string yskwhy()
    {
        var identifier = new pmjcux();
        return identifier.ToString();
    }

    // get calling assembly unique key
    public static string yskwhz()
    {
        Assembly assembly = FindCallingAssembly();
        if (assembly != null)
        {
            return HashKey(BuildAssemblyKey(assembly));
        }
        // If no stack frame qualifies, the result is an empty string.
        return "";
    }

    // get assembly name + public key token + assembly guid
    private static string BuildAssemblyKey(Assembly assembly)
    {
        AssemblyName name = assembly.GetName();

        var builder = new StringBuilder();
        builder.Append(name.Name);
        byte[] token = name.GetPublicKeyToken();
        if (token != null && token.Length != 0)
        {
            builder.Append("--X--");
            // BitConverter returns hex pairs joined by hyphens, so removing them leaves one
            // uppercase hex string.
            builder.Append(BitConverter.ToString(token).Replace("-", ""));
        }
        var guid = assembly.GetCustomAttribute<GuidAttribute>();
        if (guid != null)
        {
            builder.Append("--X--");
            builder.Append(guid.Value);
        }
        return builder.ToString();
    }

    private static string HashKey(string key)
    {
        var hasher = new pmjctu();
        byte[] hash = hasher.asbvtt(Encoding.UTF8.GetBytes(key));
        // The Guid constructor accepts only a 16-byte array, so the hash output must be exactly
        // that long.
        Guid guid = new Guid(hash);
        // The "-PRO" suffix needs a case-sensitive "PROF" somewhere in the assembly key, for
        // example in a name containing "PROFESSIONAL".
        return string.Format("{0}{1}", guid, key.Contains("PROF") ? "-PRO" : "");
    }

    // first assembly on the call stack outside this library and System
    private static Assembly FindCallingAssembly()
    {
        StackTrace stackTrace = new StackTrace();

        for (var i = 0; i < stackTrace.FrameCount; i++)
        {
            StackFrame frame = stackTrace.GetFrame(i);
            MethodBase method = frame.GetMethod();
            Type declaringType = method.DeclaringType;
            // Frames whose method has no declaring type are skipped.
            if (declaringType != null
                && declaringType.Assembly != typeof(pmjctx).Assembly
                && declaringType.Assembly.FullName.StartsWith("System.") == false)
            {
                return declaringType.Assembly;
            }
        }
        return null;
    }
}
