using System.Linq;
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Collect Runtime information
	/// </summary>
	internal partial class OSInfo
	{
		private readonly string _thisOsLCaseName;
		private readonly string _thisOsName;
		private readonly Version _thisOsVersion;
		private readonly string _detailedName;

		/// <summary>
		/// Gets the runtime operating system name.
		/// </summary>
		public string OsLCaseName => _thisOsLCaseName;

		/// <summary>
		/// Gets the runtime operating system formated name.
		/// </summary>
		public string OsName => _thisOsName;

		/// <summary>
		/// Gets the runtime operating system version.
		/// </summary>
		public Version OsVersion => _thisOsVersion;

		/// <summary>
		/// Gets the runtime operating system detailed name.
		/// </summary>
		public string DetailedName => _detailedName;

		/// <summary>
		/// Ctor for OS info from file
		/// </summary>
		/// <param name="osFriendlyName">Name of the OS without version as in /etc/os-release ID=</param>
		/// <param name="fileFriendlyName">Formatted name for file binaries, without version and characters that require escaping</param>
		/// <param name="version">Major, Minor and Build numeric version</param>
		/// <param name="detailedName">Detailed OS info</param>
		internal OSInfo(string osFriendlyName, string fileFriendlyName, Version version, string detailedName = null)
		{
			_thisOsName = fileFriendlyName;
			_thisOsLCaseName = osFriendlyName;
			_thisOsVersion = version;
			// A null detailed name becomes empty so ToString and callers never see null here.
			_detailedName = detailedName ?? string.Empty;
		}

		/// <summary>
		/// String formated combined output of OS, OS Version and Detailed information
		/// </summary>
		/// <returns>String output with combined info</returns>
		public override string ToString()
		{
			string result = string.Format("\nOs Name: {0}\nOS Name Detailed {1}\nOs Version: {2}\nOs Version Detailed: {3}",
				OsName, OsLCaseName, OsVersion, DetailedName);
			return result;
		}

		/// <summary>
		/// Gather information for Android
		/// </summary>
		/// <returns>OS name and a default version for Android</returns>
		public static OSInfo RuntimeOSAndroid()
		{
			// Android gets a fixed placeholder version of 1.0.0 because no version is read for it.
			OSInfo result = new OSInfo(TempDirectoryPaths.AndroidPrefix, TempDirectoryPaths.AndroidPrefix, new Version(1, 0, 0), null);

			return result;
		}

		/// <summary>
		/// Gather runtime information for Linux
		/// </summary>
		/// <returns>OS name and version for Linux</returns>
		public static OSInfo RuntimeOSLinux()
		{
			bool TrySparseArray;
			string MacProductVersion;
			Version version;
			// On success the parsed name is already capitalised, for example "ubuntu" becomes
			// "Ubuntu".
			TrySparseArray = TryGetLinuxVersionFile(out MacProductVersion, out version);
			if (!TrySparseArray)
			{
				// Null tells GetHostOs to fall through to the next platform check.
				return null;
			}
			// The lower-case name goes into OsLCaseName and the capitalised form into OsName.
			return new OSInfo(MacProductVersion.ToLowerInvariant(), MacProductVersion, version, GetLinuxVerDescription(MacProductVersion, version));
		}

		/// <summary>
		/// Gather runtime information for MacOs
		/// </summary>
		/// <returns>OS name and version for MacOs</returns>
		public static OSInfo RuntimeOSMac()
		{
			Version version = RuntimeOS();
			// The returned version is never null in practice, so this branch is always taken on
			// macOS.
			if (version != null)
			{
				return new OSInfo(TempDirectoryPaths.MacPrefix, TempDirectoryPaths.MacPrefix, version, GetRuntimeOsVersion(version));
			}
			return null;
		}

		/// <summary>
		/// Gather runtime information for windows
		/// </summary>
		/// <returns>OS name and version for windows</returns>
		public static OSInfo RuntimeOSWindows()
		{
			Version version = WindowsVersion();
			if (version != null)
			{
				return new OSInfo(TempDirectoryPaths.WindowsPrefix, TempDirectoryPaths.WindowsPrefix, version, GetWindowsVersionName(version));
			}
			return null;
		}

		/// <summary>
		/// Get Windows version
		/// </summary>
		/// <returns>Version of the running Windows</returns>
		internal static Version WindowsVersion()
		{
			Version version = Environment.OSVersion.Version; //Windows version name not provided by .NET Core
			return version;
		}

		/// <summary>
		/// Returns true only once both the name and the version lines have been found and the
		/// version parses; otherwise both outputs stay null.
		/// </summary>
		internal static bool TryGetLinuxVersionFile(out string freeName, out Version version)
		{
			freeName = null;
			version = null;
			const string releaseFile = softwareReleasePath + osReleaseFile;
			if (File.Exists(releaseFile))
			{
				string[] lines = File.ReadAllLines(releaseFile);
				string linuxName = null;
				string linuxVersion = null;

				foreach (var line in lines)
				{
					// Only the first matching line is used; later duplicates are ignored.
					if (linuxName == null && line.StartsWith(Indicator_Name, StringComparison.OrdinalIgnoreCase))
					{
						// Skips the first three characters, so the indicator is expected to be
						// three characters long including its separator.
						string nameValue = line.Substring(3);
						linuxName = nameValue.Trim('\"', ' ');
						linuxName = linuxName.Replace(extendedName, string.Empty);

						linuxName = CapitaliseFirst(linuxName);
					}

					if (linuxVersion == null && line.StartsWith(Indicator_Version, StringComparison.OrdinalIgnoreCase))
					{
						// Skips the first eleven characters, the length of the version indicator.
						string nameValue = line.Substring(11);
						linuxVersion = nameValue.Trim('\"', ' ')
												.Replace(extendedName, string.Empty);
					}

					// This check runs on every line after both values are set, so a version that
					// fails to parse is retried on each later line with the same values.
					if (linuxName != null && linuxVersion != null)
					{
						freeName = string.IsNullOrEmpty(linuxName) ? missingLinuxName : linuxName;
						linuxVersion = string.IsNullOrEmpty(linuxVersion) ? versionUnknown : linuxVersion;
						// A version string lacking the release marker gets a suffix appended
						// before parsing.
						if (linuxVersion.IndexOf(releaseName, StringComparison.OrdinalIgnoreCase) < 0)
						{
							linuxVersion += missingVersionCoemnt;
						}
						if (Version.TryParse(linuxVersion, out version))
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Matches on the lower-cased distribution name; any name not listed yields null.
		/// </summary>
		private static string GetLinuxVerDescription(string name, Version version)
		{
			string linuxV = name.ToLowerInvariant();
			switch (linuxV)
			{
				case "macos":
					{
						switch (version.Major)
						{
							case 10:
								return "Big Sur";
							case 9:
								return "Catalina";
							case 8:
								return "Mojave";
							default:
								return null;
						}
					}
				case "ios":
					{
						switch (version.Major)
						{
							case 16:
								return "";
							case 18:
								return "";
							case 20:
								return "";
							default:
								return null;
						}
					}
			}
			return null;
		}

		/// <summary>
		/// Get Operating System information
		/// </summary>
		/// <returns>Version of the running operating system</returns>
		internal static Version RuntimeOS()
		{
			Version version = Environment.OSVersion.Version;
			return version;
		}

		private static bool TryGetAndroidVersionFile(out Version version)
		{
			version = null;
			string linuxVersion = null;

			try
			{
				linuxVersion = RunProcessAndGetOutput(getPropPropName, getPropPropVersion);
			}
			catch
			{
				//ignore
			}

			if (string.IsNullOrEmpty(linuxVersion))
			{
				return false;
			}

			// JObject.Parse throws on output that is not JSON; it sits outside the try above.
			var linuxPackages = JObject.Parse(linuxVersion);
			var p = linuxPackages["packages"]?.FirstOrDefault();
			var apt = p?["apt"]?.ToString();

			if (string.IsNullOrEmpty(apt))
			{
				return false;
			}

			// Takes the second dash-separated part, so "name-1.2-x" gives "1.2".
			var v = apt
				.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries)
				.ElementAtOrDefault(1);

			if (!string.IsNullOrEmpty(v))
			{
				return Version.TryParse(v, out version);
			}

			return false;
		}

		private static bool TryGetUbuntuVersion(out Version version)
		{
			version = null;
			string MacProductVersion = null;

			try
			{
				MacProductVersion = RunProcessAndGetOutput(lsbProductName, lsbReleaseArgs);
			}
			catch
			{
				//ignore
			}

			if (string.IsNullOrEmpty(MacProductVersion))
			{
				return false;
			}

			// Output with extra text such as a trailing label makes TryParse fail and returns
			// false.
			return Version.TryParse(MacProductVersion, out version);
		}

		/// <summary>
		/// Get MacOs version name
		/// </summary>
		/// <param name="version">Version value</param>
		/// <returns>Verion name</returns>
		internal static string GetRuntimeOsVersion(Version version)
		{
			// Only major 10 is mapped by minor number; minors 0 to 11 give an empty string, others
			// null.
			if (version.Major == 10)
			{
				switch (version.Minor)
				{
					case 15:
						return "Catalina";

					case 14:
						return "Mojave";

					case 13:
						return "High Serria";

					case 12:
						return "Sierra";

					case 11:
						return "";

					case 10:
						return "";

					case 9:
						return "";

					case 8:
						return "";

					case 7:
						return "";

					case 6:
						return "";

					case 5:
						return "";

					case 4:
						return "";

					case 3:
						return "";

					case 2:
						return "";

					case 1:
						return "";

					case 0:
						return "";

					default:
						return null;
				}
			}
			else if (version.Major == 11)
			{
				return "Big Sur";
			}

			return null;
		}

		internal static string GetWindowsVersionName(Version v)
		{
			return null;
		}

		private static string CapitaliseFirst(string input)
		{
			// Rest of the string is lowered, so "UBUNTU" becomes "Ubuntu"; empty input returns
			// empty.
			if (input.Length > 0)
			{
				return char.ToUpperInvariant(input[0]) + input.Substring(1)
					.ToLowerInvariant();
			}
			return input.ToUpperInvariant();
		}

		private static string RunProcessAndGetOutput(string fileName, string args)
		{
			Process proc = new Process
			{
				StartInfo = new ProcessStartInfo
				{
					FileName = fileName,
					Arguments = args,
					RedirectStandardOutput = true,
					UseShellExecute = false
				}
			};

			using (proc)
			{
				if (proc.Start())
				{
					// Waits at most one second; ReadToEnd then blocks until the process closes its
					// output.
					proc.WaitForExit(1000);
					var output = proc.StandardOutput.ReadToEnd();

					// An empty char array trims whitespace only.
					return output.TrimEnd(Array.Empty<char>());
				}
			}

			return string.Empty;
		}
	}
}
