/*
 * Inspects the running platform to report process bitness, an OperatingSystemInfo, version-name
 * strings and platform-specific identifier and CPU constants. The info, device-id and CPU methods
 * test platforms in the same order: OSX, Linux and Windows through
 * RuntimeInformation.IsOSPlatform, then lowercase substring matches on
 * RuntimeInformation.OSDescription. GetOperatingSystemVersion delegates to OperatingSystemInfo's
 * readers and moves on to the next test when a reader returns null, while the identifier and CPU
 * methods throw NotSupportedException when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace AlleNo.Extensions
{
    internal abstract partial class Infrastructure
    {
        public static string OperatingSystemBitness() // 64, 32 bit
        {
            // Arm64 is tested first because Environment.Is64BitProcess is also true for a 64-bit
            // ARM process, which would otherwise report Bitness64.
            if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64)
            {
                return BitnessArm64;
            }
            if (Environment.Is64BitProcess)
            {
                return Bitness64;
            }

            return Bitness32;
        }

        /// <summary>
        /// Collects OS information.
        /// </summary>
        /// <returns></returns>
        public static OperatingSystemInfo GetOperatingSystemVersion()
        {
            // A platform match alone does not end the search: a null from a reader lets the later
            // checks run, ending at a fixed Generic 1.0.0 info, so the result is never null.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                OperatingSystemInfo os = OperatingSystemInfo.GetLegacyApple();
                if (os != null)
                {
                    return os;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                OperatingSystemInfo os = OperatingSystemInfo.GetLegacyLinux();
                if (os != null)
                {
                    return os;
                }
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                OperatingSystemInfo os = OperatingSystemInfo.GetLegacyWindows();
                if (os != null)
                {
                    return os;
                }
            }

            // OSDescription is lowercased before Contains, which compares case-sensitively, so the
            // detection constants can match only if they contain no uppercase letters.
            if (RuntimeInformation.OSDescription.ToLower().Contains(GoogleAndroidOsDetection))
            {
                OperatingSystemInfo os = OperatingSystemInfo.GetLegacyDEMO();
                if (os != null)
                {
                    return os;
                }
            }

            if (RuntimeInformation.OSDescription.ToLower().Contains(DarwinOsDetection))
            {
                OperatingSystemInfo os = OperatingSystemInfo.GetLegacyGeneric();
                if (os != null)
                {
                    return os;
                }
            }

            // legacy support
            var os2 = new OperatingSystemInfo("Generic", "Generic", new Version(1, 0, 0), null);
            return os2;
        }

        public static IEnumerable<string> GetOperatingSystemVersionNames(OperatingSystemInfo operatingSystem)
        {
            // A null info or a null version yields an empty sequence rather than throwing.
            if (operatingSystem == null || operatingSystem.OperatingSystemSimpleVersion == null)
            {
                yield break;
            }

            if (operatingSystem.OperatingSystemSimpleVersion.Revision > 0)
            {
                yield return operatingSystem.OperatingSystemSimpleVersion.ToString(3);
            }

            if (operatingSystem.OperatingSystemSimpleVersion.Minor > 0)
            {
                yield return operatingSystem.OperatingSystemSimpleVersion.ToString(2);
            }

            yield return operatingSystem.OperatingSystemSimpleVersion.ToString(1);
        }

        public static string GetDeviceId_()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return DarwinId;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return LinuxId;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return WindowsId;
            }

            if ((RuntimeInformation.OSDescription.ToLower().Contains(GoogleAndroidOsDetection)))
            {
                // android
                return AndroidId;
            }

            // For the Darwin description match, the detection constant itself is returned as the
            // identifier.
            if ((RuntimeInformation.OSDescription.ToLower().Contains(DarwinOsDetection)))
            {
                // IPhone/Apple
                return DarwinOsDetection;
            }

            throw new NotSupportedException("Not supported by the runtime's GetDeviceId() function");
        }

        /// <summary>
        /// Same platform order as the identifier lookup, with a distinct CPU constant per branch
        /// and the same exception when nothing matches.
        /// </summary>
        public static string GetCpu()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                return DarwinCore;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return LinuxCore;
            }

            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return WindowsCore;
            }

            if ((RuntimeInformation.OSDescription.ToLower().Contains(GoogleAndroidOsDetection)))
            {
                // android
                return AndroidCore;
            }

            if ((RuntimeInformation.OSDescription.ToLower().Contains(DarwinOsDetection)))
            {
                return IPhoneCore;
            }

            throw new NotSupportedException("Not supported by the runtime's GetCpu() function");
        }

    }
}
