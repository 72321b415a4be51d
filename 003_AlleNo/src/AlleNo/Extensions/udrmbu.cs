/*
 * Produces identification strings for the running environment. These are a device id built from
 * machine name, OS version and user name, the text of a udrmcp instance, and an id for the nearest
 * calling assembly outside this library. The assembly id is a Guid made from a udrmbx hash of the
 * assembly's simple name.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions;

internal static class udrmbu
{
    public static string bxqtvp()
    {
        try
        {
            // Any failure inside the DeviceId builder is swallowed and reported as an empty
            // string.
            return
                new DeviceIdBuilder()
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

    public static string bxqtvq()
    {
        udrmcp mac = new udrmcp();
        return mac.ToString();
    }

    public static string bxqtvr()
    {
        Assembly? assembly = FindCallingAssembly();
        AssemblyName? assemblyName = assembly != null ? assembly.GetName() : null;
        if (assemblyName != null)
        {
            return FormatAssemblyId(assemblyName.Name);
        }
        return "";
    }

    private static string FormatAssemblyId(string s)
    {
        udrmbx hasher = new udrmbx();
        byte[] hash = hasher.feuyfp(Encoding.UTF8.GetBytes(s));
        // The Guid constructor accepts only a 16-byte array, so the hash output must stay exactly
        // 16 bytes long.
        Guid guid = new Guid(hash);
        return string.Format(
            udrmer.kmpgxr(54746), guid, s.Contains(udrmer.kmpgxr(54721))
            ? udrmer.kmpgxr(54724)
            : "");
    }

    private static Assembly? FindCallingAssembly()
    {
        // Frames are walked from the innermost call outward; the first declaring type whose
        // assembly is neither this library nor one matching the name prefix wins, and null means
        // no such frame was found.
        StackTrace stackTrace = new StackTrace();
        for (int i = udrmes.kmpgxu(0); i < stackTrace.FrameCount; i += udrmes.kmpgxu(1))
        {
            StackFrame frame = stackTrace.GetFrame(i);
            MethodBase method = frame.GetMethod();
            Type? type = method.DeclaringType;
            if (type == null)
            {
                continue;
            }
            if (type.Assembly != typeof(udrmca).Assembly
                && !type.Assembly.FullName.StartsWith(udrmer.kmpgxr(54729)))
            {
                return type.Assembly;
            }
        }
        return null;
    }
}
