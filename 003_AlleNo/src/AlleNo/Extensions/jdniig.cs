/*
 * Produces identification strings for the running environment. aqwicn combines machine name, OS
 * version and user name through the DeviceId library, and aqwico returns a jdnijo's text. aqwicp
 * walks the call stack to find the first assembly outside jdniin's assembly and a set of excluded
 * names, then caches it. It hashes the assembly's name, public key token and Guid attribute into a
 * Guid-based fingerprint. aqwicq runs that search early, so the cached assembly is chosen from the
 * callers on the stack at that moment.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions;

/// <summary>
/// Get device fingerprints
/// 1. computer name
/// 2. user name
/// 3. operating system version
/// </summary>
internal static class jdniig
{
	/// <summary>
	/// get user name, this machine name and the operating system version
	/// </summary>
	public static string aqwicn()
	{
		// Any exception from the builder is swallowed, and the method returns an empty string.
		try
		{
			return new DeviceIdBuilder().AddMachineName().AddOsVersion().AddUserName().ToString();
		}
		catch
		{
		}
		return "";
	}

	public static string aqwico()
	{
		jdnijo machine = new jdnijo();
		return machine.ToString();
	}

	private static Assembly cachedAssembly = null;
	private static readonly object syncRoot = new object();

	/// <summary>
	/// detects which assembly key it is, and then return the key.
	/// </summary>
	public static string aqwicp()
	{
		// Double-checked caching: the unlocked read serves later calls, and the lock guards only
		// the first search. If no assembly is found the field stays null, so each call searches
		// the stack again and returns an empty string.
		if (cachedAssembly != null)
		{
			return ToFingerprint(GetAssemblyText(cachedAssembly));
		}
		lock (syncRoot)
		{
			if (cachedAssembly == null)
			{
				cachedAssembly = FindCallingAssembly();
			}
		}
		if (cachedAssembly != null)
		{
			return ToFingerprint(GetAssemblyText(cachedAssembly));
		}
		return "";
	}

	/// <summary>
	/// Pre-load the assembly to ensure the key is accurate
	/// </summary>
	public static void aqwicq()
	{
		if (cachedAssembly == null)
		{
			aqwicp();
		}
	}

	/// <summary>
	/// get the fingerprint text from the assembly
	/// </summary>
	/// <param name="assembly"></param>
	/// <returns></returns>
	private static string GetAssemblyText(Assembly assembly)
	{
		AssemblyName name = assembly.GetName();
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(name.Name);
		byte[] array = name.GetPublicKeyToken();
		// The token and the Guid attribute are each appended after the same separator, and only
		// when present. The text can therefore be just the assembly name.
		if (array != null && array.Length != 0)
		{
			stringBuilder.Append(jdnilw.uuqnfd(24012));
			// BitConverter.ToString yields hex pairs joined by hyphens; the given substring is
			// removed from that text before it is appended.
			stringBuilder.Append(BitConverter.ToString(array).Replace(jdnilw.uuqnfd(24051), ""));
		}
		GuidAttribute guidAttribute = assembly.GetCustomAttribute<GuidAttribute>();
		if (guidAttribute != null)
		{
			stringBuilder.Append(jdnilw.uuqnfd(24012));
			stringBuilder.Append(guidAttribute.Value);
		}
		return stringBuilder.ToString();
	}

	private static string ToFingerprint(string text)
	{
		jdniik hasher = new jdniik();
		byte[] array = hasher.ksxdep(Encoding.UTF8.GetBytes(text));
		// new Guid(byte[]) needs exactly 16 bytes, so any other length returned by ksxdep throws
		// ArgumentException here.
		Guid guid = new Guid(array);
		return string.Format(jdnilw.uuqnfd(24055), guid, text.Contains(jdnilw.uuqnfd(24044)) ? jdnilw.uuqnfd(24033) : "");
	}

	private static Assembly FindCallingAssembly()
	{
		StackTrace stackTrace = new StackTrace();
		// The walk starts at this method's own frame and skips frames whose method has no
		// declaring type. It returns the first assembly that passes every exclusion, or null if
		// none does.
		for (int i = 0; i < stackTrace.FrameCount; i++)
		{
			StackFrame frame = stackTrace.GetFrame(i);
			MethodBase method = frame.GetMethod();
			Type declaringType = method.DeclaringType;
			if (declaringType == null)
			{
				continue;
			}
			Assembly assembly = declaringType.Assembly;
			string assemblyName = assembly.GetName().Name;
			string assemblyFullName = assembly.FullName ?? "";
			if (assembly != typeof(jdniin).Assembly &&
			    !assemblyFullName.StartsWith(jdnilw.uuqnfd(24036)) &&
			    assemblyName != jdnilw.uuqnfd(23964) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23991)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23617)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23570)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23586)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23807)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23700)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23725)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23372)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23394)) &&
			    !assemblyName.StartsWith(jdnilw.uuqnfd(23308)))
			{
				return assembly;
			}
		}
		return null;
	}
}
