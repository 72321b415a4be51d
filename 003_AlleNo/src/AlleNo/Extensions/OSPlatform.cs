using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Detects the operating system the application runs on.
	/// </summary>
	internal abstract partial class OSPlatform
	{
		/// <summary>
		/// Specify the process architecture.
		/// </summary>
		/// <returns>ARM64, x64 or x86</returns>
		public static string GetOSArchitecture()
		{
			// Arm64 is checked first because Is64BitProcess is also true there.
			if (RuntimeInformation.ProcessArchitecture == Architecture.Arm64) return (arm64Architecture);
			if (Environment.Is64BitProcess) return (x64Architecture);
			return (x86Architecture);
		}

		/// <summary>
		/// Gets the host operating system info.
		/// </summary>
		/// <returns>The host OS info.</returns>
		public static OSInfo GetHostOs()
		{
			// Order matters: each platform that fails to yield info falls through to the next,
			// ending in a generic 1.0.0 entry.
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
			{
				var onMacOS = OSInfo.RuntimeOSMac();
				if (onMacOS != null)
				{
					return onMacOS;
				}
			}

			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
			{
				var onMacOS = OSInfo.RuntimeOSLinux();
				if (onMacOS != null)
				{
					return onMacOS;
				}
			}

			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
			{
				var onWindows = OSInfo.RuntimeOSWindows();
				if (onWindows != null)
				{
					return onWindows;
				}
			}

			// Android is detected only from the description text, after the platform checks fail.
			if (RuntimeInformation.OSDescription.ToLower().Contains(TempDirectoryPaths.Android))
			{
				var onWindows = OSInfo.RuntimeOSAndroid();
				if (onWindows != null)
				{
					return onWindows;
				}
			}

			return new OSInfo(TempDirectoryPaths.BasePrefix, TempDirectoryPaths.BasePrefix, new Version(1, 0, 0), null);
		}

		/// <summary>
		/// Enumerates the version strings of the given OS info.
		/// </summary>
		public static IEnumerable<string> GetOSVersions(OSInfo osInfo)
		{
			if (osInfo != null)
			{
				if (osInfo.OsVersion.Revision > 0)
					yield return osInfo.OsVersion.ToString(4);

				// The three-part form needs a defined build; with a zero minor the build must be non-zero.
				if (osInfo.OsVersion.Build >= 0 && (osInfo.OsVersion.Minor > 0 || osInfo.OsVersion.Build > 0))
					yield return osInfo.OsVersion.ToString(3);

				// The two-part form is always produced for a non-null info.
				yield return osInfo.OsVersion.ToString(2);
			}
		}

		/// <summary>
		/// Specify the operating system the application is running on.
		/// </summary>
		/// <returns>OSX, Linux, Windows or Android</returns>
		public static string GetOS()
		{
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
				return (osx);
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
				return (linux);
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
				return (windows);
			// Android is only reached if none of the three platform checks matched.
			if (RuntimeInformation.OSDescription.ToLower().Contains(android))
				return (android);

			// Unlike GetHostOs, this method has no fallback and throws for an unknown platform.
			throw new NotSupportedException(unsupportedOs);
		}

		/// <summary>
		/// Specify a system type for osx, linux, windows or android.
		/// </summary>
		/// <returns>System type of the running operating system</returns>
		public static string GetSystemType()
		{
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX))
				return systemOsx;
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
				return systemLinux;
			if (RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
				return systemWindows;
			if (RuntimeInformation.OSDescription.ToLower().Contains(android))
				return systemAndroid;
			throw new NotSupportedException(unsupportedSystem);
		}		
	}
}
