/*
 * Produces identifying strings for the running environment. One is a device id built from the
 * machine name, OS version and user name, and another is whatever kqbkdm's ToString returns. The
 * third identifies the first assembly on the call stack that is neither this library nor a match
 * for a set of name rules. That assembly is found once by a stack walk and kept in cachedAssembly.
 * Its name, public key token and GuidAttribute value are joined, passed through kqbkcj.lkogxt and
 * formatted as a Guid, and qpyowt only triggers that lookup ahead of time.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions;

internal static class kqbkcf
{
    private static Assembly cachedAssembly = null;
    private static readonly object assemblyLock = new object();

    public static string qpyowq()
    {
        try
        {
            // Any exception while collecting the device data is swallowed, and the method returns
            // an empty string.
            DeviceId.DeviceIdBuilder deviceIdBuilder = new DeviceId.DeviceIdBuilder();
            deviceIdBuilder.AddMachineName();
            deviceIdBuilder.AddOsVersion();
            deviceIdBuilder.AddUserName();
            return deviceIdBuilder.ToString();
        }
        catch
        {
        }

        return "";
    }

    public static string qpyowr()
    {
        kqbkdm licenceGenerator = new kqbkdm();
        return licenceGenerator.ToString();
    }

    public static string qpyows()
    {
        if (cachedAssembly != null)
        {
            return FormatIdentity(BuildAssemblyIdentity(cachedAssembly));
        }

        // The lock guards only the first lookup, so concurrent first calls walk the stack once,
        // and later calls return from the cached check above.
        lock (assemblyLock)
        {
            if (cachedAssembly == null)
            {
                cachedAssembly = FindCallingAssembly();
            }
        }

        // If no qualifying assembly is found, the cache stays null and an empty string is
        // returned, so the next call searches again.
        if (cachedAssembly != null)
        {
            return FormatIdentity(BuildAssemblyIdentity(cachedAssembly));
        }

        return "";
    }

    public static void qpyowt()
    {
        if (cachedAssembly == null)
        {
            qpyows();
        }
    }

    private static string BuildAssemblyIdentity(Assembly assembly)
    {
        AssemblyName name = assembly.GetName();
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(name.Name);
        byte[] publicKeyToken = name.GetPublicKeyToken();
        // Assemblies without a public key token or a GuidAttribute simply omit those parts. Each
        // part that is present is preceded by the same separator.
        if (publicKeyToken != null && publicKeyToken.Length != 0)
        {
            stringBuilder.Append(kqbkfu.deqibv(29882));
            // BitConverter renders the token as separated hex pairs, and the deqibv(29880)
            // substring is removed from that text.
            stringBuilder.Append(BitConverter.ToString(publicKeyToken).Replace(kqbkfu.deqibv(29880), ""));
        }

        if (Attribute.GetCustomAttribute(assembly, typeof(System.Runtime.InteropServices.GuidAttribute)) is System.Runtime.InteropServices.GuidAttribute guidAttribute)
        {
            stringBuilder.Append(kqbkfu.deqibv(29882));
            stringBuilder.Append(guidAttribute.Value);
        }

        return stringBuilder.ToString();
    }

    private static string FormatIdentity(string identity)
    {
        kqbkcj alpha = new kqbkcj();
        byte[] array = alpha.lkogxt(Encoding.UTF8.GetBytes(identity));
        // Guid's byte-array constructor throws ArgumentException unless given exactly 16 bytes, so
        // the length of lkogxt's output matters here.
        Guid guid = new Guid(array);
        // The second placeholder gets a suffix only when the identity contains a given substring;
        // otherwise it gets an empty string.
        return string.Format(kqbkfu.deqibv(29886), guid, identity.Contains(kqbkfu.deqibv(29893)) ? kqbkfu.deqibv(29896) : "");
    }

    private static Assembly FindCallingAssembly()
    {
        StackTrace stackTrace = new StackTrace();
        // Frames are scanned from the innermost outward, so the nearest qualifying caller wins.
        // Frames whose method has no declaring type are skipped.
        for (int i = 0; i < stackTrace.FrameCount; i++)
        {
            StackFrame frame = stackTrace.GetFrame(i);
            MethodBase method = frame.GetMethod();
            Type declaringType = method.DeclaringType;
            if (declaringType != null)
            {
                Assembly assembly = declaringType.Assembly;
                string name = assembly.GetName().Name;
                string text = assembly.FullName ?? "";
                // The assembly holding kqbkcm is excluded, as is any assembly whose full name has
                // a fixed prefix, whose name equals one value, or whose name starts with any of
                // several prefixes.
                if (assembly != typeof(kqbkcm).Assembly && !(text.StartsWith(kqbkfu.deqibv(29945)) || name == kqbkfu.deqibv(29743) || name.StartsWith(kqbkfu.deqibv(29767)) || name.StartsWith(kqbkfu.deqibv(29815)) || name.StartsWith(kqbkfu.deqibv(29823)) || name.StartsWith(kqbkfu.deqibv(30091)) || name.StartsWith(kqbkfu.deqibv(30098)) || name.StartsWith(kqbkfu.deqibv(30107)) || name.StartsWith(kqbkfu.deqibv(30116)) || name.StartsWith(kqbkfu.deqibv(30130)) || name.StartsWith(kqbkfu.deqibv(30136)) || name.StartsWith(kqbkfu.deqibv(30172))))
                {
                    return assembly;
                }
            }
        }

        return null;
    }
}
