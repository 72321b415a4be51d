/*
 * Answers platform questions from RuntimeInformation, using static members only and keeping no
 * state. GetOperatingSystem and the identifier and library-name lookups all check macOS, then
 * Linux, then Windows. GetVersionCandidates turns an OperatingSystemInfo, such as the result of
 * GetOperatingSystem, into version strings from most to least specific.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal abstract class PlatformInfo
    {
        /// <summary>
        /// Only "x64" or "x86" can come back. Arm64 maps to "x64". Otherwise the process bitness
        /// decides, so a 32-bit process on a 64-bit system gives "x86".
        /// </summary>
        public static string GetArchitecture()
        {
            Architecture processArchitecture = RuntimeInformation.ProcessArchitecture;
            Architecture architecture = processArchitecture;
            if (architecture == Architecture.Arm64)
            {
                return "x64";
            }
            if (!Environment.Is64BitProcess)
            {
                return "x86";
            }
            return "x64";
        }

        /// <summary>
        /// If a platform matches but its factory returns null, the checks fall through to the next
        /// platforms. When none succeeds, the result is an "unknown" entry with version 1.0.0, so
        /// this method never returns null.
        /// </summary>
        public static OperatingSystemInfo GetOperatingSystem()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                OperatingSystemInfo macOS = OperatingSystemInfo.GetMacOS();
                if (macOS != null)
                {
                    return macOS;
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                OperatingSystemInfo linux = OperatingSystemInfo.GetLinux();
                if (linux != null)
                {
                    return linux;
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                OperatingSystemInfo windows = OperatingSystemInfo.GetWindows();
                if (windows != null)
                {
                    return windows;
                }
            }
            return new OperatingSystemInfo("unknown", "unknown", new Version(1, 0, 0), null);
        }

        /// <summary>
        /// This is a lazy iterator; a null os yields nothing. For 10.0.19041.1 it yields
        /// "10.0.19041", skips the two-part form because Minor is 0, then yields "10". For 10.15.7,
        /// Revision is -1, so it yields "10.15" and then "10".
        /// </summary>
        public static IEnumerable<string> GetVersionCandidates(OperatingSystemInfo os)
        {
            if (os != null)
            {
                if (os.OsVersion.Revision > 0)
                {
                    yield return os.OsVersion.ToString(3);
                }
                if (os.OsVersion.Minor > 0)
                {
                    yield return os.OsVersion.ToString(2);
                }
                yield return os.OsVersion.ToString(1);
            }
        }

        /// <summary>
        /// The "osx" and "win" results match the identifiers of the macOS and Windows factories. A
        /// Linux OperatingSystemInfo uses the distribution as its identifier instead. Other
        /// platforms throw NotSupportedException.
        /// </summary>
        public static string GetPlatformIdentifier()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return "osx";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return "linux";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "win";
            }
            throw new NotSupportedException("Unable to determine current operating system");
        }

        /// <summary>
        /// Returns the Hunspell native library file name for the current platform, and throws
        /// NotSupportedException on any other platform.
        /// </summary>
        public static string GetHunspellLibraryName()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return "libhunspell.dylib";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return "libhunspell.so";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "libhunspell.dll";
            }
            throw new NotSupportedException("Unable to determine Hunspell native library");
        }
    }
}
