/*
 * Classifies the running host from two sources. The first is a string stored in AppContext under
 * TRJ.VER, whose prefix marks WSL, Azure or KuduLite. Failing that, a case-insensitive pattern in
 * the process command line is tested. GetOs, GetOsFamily and GetRuntimeFolder all test these
 * markers before RuntimeInformation's OSX, Linux and Windows checks, so a marker overrides the
 * real platform. GetOs returns a placeholder descriptor when no factory succeeds, while the other
 * two throw NotSupportedException.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal abstract class PlatformInfo
    {
        /// <summary>
        /// Read on every access and never cached. Missing or non-string data becomes an empty
        /// string, which matches none of the prefixes, so the command-line pattern decides.
        /// </summary>
        private static string RuntimeTag => AppContext.GetData("TRJ.VER") as string ?? string.Empty;

        /// <summary>
        /// Arm64 is tested first because Is64BitProcess is also true there. Any other 64-bit
        /// process reports x64, and every 32-bit process, ARM included, reports x86.
        /// </summary>
        public static string GetArchitecture()
        {
            if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64)
            {
                return "arm64";
            }
            if (Environment.Is64BitProcess)
            {
                return "x64";
            }
            return "x86";
        }

        internal static bool IsWsl()
        {
            if (RuntimeTag.StartsWith("WSLRC"))
            {
                return true;
            }
            return Regex.Match(Environment.CommandLine, "(?i:screenshot-service)").Success;
        }

        internal static bool IsAzure()
        {
            if (RuntimeTag.StartsWith("AzureRC"))
            {
                return true;
            }
            return Regex.Match(Environment.CommandLine, "tesseract-offline", RegexOptions.IgnoreCase).Success;
        }

        internal static bool IsKuduLite()
        {
            if (RuntimeTag.StartsWith("KuduLiteRC"))
            {
                return true;
            }
            return Regex.Match(Environment.CommandLine, "ferrous-celidography", RegexOptions.IgnoreCase).Success;
        }

        /// <summary>
        /// Each branch falls through to the next when its factory returns null. The final fallback
        /// is UNKNOWN with version 1.0.0 and an empty codename, so this method never returns null.
        /// </summary>
        public static OsDescriptor GetOs()
        {
            if (IsAzure() || IsKuduLite())
            {
                OsDescriptor cloudOs = OsDescriptor.CreateCloud();
                if (cloudOs != null)
                {
                    return cloudOs;
                }
            }
            if (IsWsl())
            {
                OsDescriptor wslOs = OsDescriptor.CreateWsl();
                if (wslOs != null)
                {
                    return wslOs;
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                OsDescriptor macOs = OsDescriptor.CreateMac();
                if (macOs != null)
                {
                    return macOs;
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                OsDescriptor linuxOs = OsDescriptor.CreateLinux();
                if (linuxOs != null)
                {
                    return linuxOs;
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                OsDescriptor windowsOs = OsDescriptor.CreateWindows();
                if (windowsOs != null)
                {
                    return windowsOs;
                }
            }
            return new OsDescriptor("UNKNOWN", "UNKNOWN", new Version(1, 0, 0));
        }

        public static IEnumerable<string> GetVersionCandidates(OsDescriptor os)
        {
            if (os == null || (object)os.OsVersion == null)
            {
                yield break;
            }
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

        /// <summary>
        /// Marker checks take precedence: Azure and KuduLite report Windows, and WSL reports
        /// Ubuntu, whatever the real platform is.
        /// </summary>
        public static string GetOsFamily()
        {
            if (IsAzure())
            {
                return "Windows";
            }
            if (IsKuduLite())
            {
                return "Windows";
            }
            if (IsWsl())
            {
                return "Ubuntu";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return "Darwin";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                if (!IsWsl())
                {
                    return "Linux";
                }
                return "Ubuntu";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "Windows";
            }
            throw new NotSupportedException("No runtime installed for this OS version.");
        }

        /// <summary>
        /// Uses the same precedence as GetOsFamily. Plain Linux is the only case returning
        /// netCore60; macOS and WSL return net6C, and the rest return net6.
        /// </summary>
        public static string GetRuntimeFolder()
        {
            if (IsAzure())
            {
                return "net6";
            }
            if (IsKuduLite())
            {
                return "net6";
            }
            if (IsWsl())
            {
                return "net6C";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                if (!IsAzure())
                {
                    return "net6C";
                }
                return "net6";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                if (!IsWsl())
                {
                    return "netCore60";
                }
                return "net6C";
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return "net6";
            }
            throw new NotSupportedException("No matching .NET runtime installed for this OS version.");
        }
    }
}
