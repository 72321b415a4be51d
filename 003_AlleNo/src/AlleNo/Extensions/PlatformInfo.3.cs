/*
 * Reports process architecture and operating system details from PlatformDetector checks, trying
 * Windows, then Linux, then OSX.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions {
	internal abstract class PlatformInfo {
		public static string GetArchitecture() {
			if (Environment.Is64BitProcess) {
				return "x64";
			} else {
				return "x86";
			}
		}

		/// <summary>
		/// Returns the first non-null info in that platform order, or null when no check matches or
		/// every getter returns null.
		/// </summary>
		public static OperatingSystemInfo GetOperatingSystemInfo() {
			if (PlatformDetector.IsPlatform(PlatformType.Windows)) {
				var windowsInfo = OperatingSystemInfo.GetWindowsInfo();
				if (windowsInfo != null)
					return windowsInfo;
			}
			if (PlatformDetector.IsPlatform(PlatformType.Linux)) {
				var linuxInfo = OperatingSystemInfo.GetLinuxInfo();
				if (linuxInfo != null)
					return linuxInfo;
			}
			if (PlatformDetector.IsPlatform(PlatformType.OSX)) {
				var macInfo = OperatingSystemInfo.GetMacInfo();
				if (macInfo != null)
					return macInfo;
			}
			return null;
		}

		public static IEnumerable<string> GetVersionStrings(OperatingSystemInfo osInfo) {
			if (osInfo == null)
				yield break;
			// A positive Revision means Build is defined, so ToString(3) has its three parts.
			if (osInfo.Version.Revision > 0)
				yield return osInfo.Version.ToString(3);
			if (osInfo.Version.Minor > 0)
				yield return osInfo.Version.ToString(2);
			yield return osInfo.Version.ToString(1);
		}

		public static string GetPlatformName() {
			if (PlatformDetector.IsPlatform(PlatformType.Windows))
				return "";
			if (PlatformDetector.IsPlatform(PlatformType.Linux))
				return "";
			if (PlatformDetector.IsPlatform(PlatformType.OSX))
				return "";
			// Any platform other than the three checked is rejected with NotSupportedException, as
			// in GetPlatformSuffix.
			throw new NotSupportedException("");
		}

		public static string GetPlatformSuffix() {
			if (PlatformDetector.IsPlatform(PlatformType.Windows))
				return "";
			if (PlatformDetector.IsPlatform(PlatformType.Linux))
				return "";
			if (PlatformDetector.IsPlatform(PlatformType.OSX))
				return "";
			throw new NotSupportedException("");
		}
	}
}
