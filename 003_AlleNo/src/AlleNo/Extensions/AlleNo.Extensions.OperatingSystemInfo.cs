/*
 * Holds a fixed description, code, version and an extra name string for the operating system, and
 * builds it from per-platform readers. The macOS reader parses
 * /System/Library/CoreServices/SystemVersion.plist line by line, the Linux reader runs lsb_release
 * through /bin/sh, and the Windows and description-based readers take Environment.OSVersion. Each
 * reader returns null when its source is missing or unparsable, which lets callers move on to
 * another source. GetOS chooses a reader from GetOSType, which inspects an environment variable
 * and marker files rather than RuntimeInformation.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    internal partial class OperatingSystemInfo
    {
        /// <summary>
        /// Filled from the constructor's code argument, not its description argument.
        /// </summary>
        private readonly string _operatingSystemFullDesc;
        private readonly string _operatingSystemSimpleDesc;
        private readonly Version _operatingSystemSimpleVersion;
        /// <summary>
        /// Readers pass a looked-up name or version string here, such as an Ubuntu codename; the
        /// constructor turns null into an empty string, so this is never null.
        /// </summary>
        private readonly string _operatingSystemBitness;

        public string OperatingSystemFullDescription => _operatingSystemFullDesc;
        public string OperatingSystemSimpleDescription => _operatingSystemSimpleDesc;
        public Version OperatingSystemSimpleVersion => _operatingSystemSimpleVersion;
        public string OperatingSystemBitness => _operatingSystemBitness;

        /// <summary>
        /// Arguments map crosswise to the fields: operatingSystemDesc becomes the simple
        /// description and operatingSystemCode the full description.
        /// </summary>
        internal OperatingSystemInfo(string operatingSystemDesc, string operatingSystemCode, Version operatingSystemVersion, string operatingSystemBitness = null)
        {
            _operatingSystemSimpleDesc = operatingSystemDesc;
            _operatingSystemSimpleVersion = operatingSystemVersion;
            _operatingSystemBitness = operatingSystemBitness ?? string.Empty;
            _operatingSystemFullDesc = operatingSystemCode;
        }

        public static OperatingSystemInfo GetOS()
        {
            // GetOSType alone decides the reader; Unknown, or a reader that fails, yields null,
            // and there is no generic fallback here as there is in Infrastructure.
            OSType ostype = GetOSType();
            OperatingSystemInfo os;
            switch (ostype)
            {
                case OSType.Apple:
                    {
                        os = GetLegacyApple();
                        break;
                    }
                case OSType.Linux:
                    {
                        os = GetLegacyLinux();
                        break;
                    }
                case OSType.Windows:
                    {
                        os = GetLegacyWindows();
                        break;
                    }
                case OSType.Unknown:
                default:
                    os = null;
                    break;
            }

            return os;
        }

        public override string ToString()
        {
           // Builds JSON-style key/value text by concatenation, with keys taken from nameof so
           // renaming a property changes its key; the version goes through string.Format, so a
           // null version prints as empty.
           return "{\"" + nameof(OperatingSystemFullDescription) + "\":\"" + OperatingSystemFullDescription +
               "\",\"" + nameof(OperatingSystemSimpleDescription) + "\":\"" + OperatingSystemSimpleDescription +
               "\",\"" + nameof(OperatingSystemSimpleVersion) + "\":\"" + string.Format("{0}\"", OperatingSystemSimpleVersion) +
               ",\"" + nameof(OperatingSystemBitness) + "\":\"" + OperatingSystemBitness;
        }

        public static OperatingSystemInfo GetLegacyGeneric()
        {
            var os = new OperatingSystemInfo("Generic", "Generic",  new Version(1, 0, 0), null);
            return os;
        }

        public static OperatingSystemInfo GetLegacyApple()
        {
            var success = ReadOSRelease(out var osReleaseDescription, out var osVersion);
            if (!success)
            {
                return null;
            }

            // ReadOSRelease can succeed with only the version found, in which case the name is
            // null, both descriptions are null and GetOsVersion returns null. A ProductName such
            // as macOS lowercases to the macos case of that lookup.
            return new OperatingSystemInfo(osReleaseDescription?.ToLowerInvariant(), osReleaseDescription, osVersion, GetOsVersion(osReleaseDescription, osVersion));
        }

        public static OperatingSystemInfo GetLegacyLinux()
        {
            // Fails when lsb_release output is absent or not a dotted version; the descriptions
            // are fixed strings whatever distribution is running.
            if (!GetLinuxVersionLSB(out var osVersion))
            {
                return null;
            }

            return new OperatingSystemInfo("linux", "LSB Ubuntu", osVersion, GetUbuntuOsVersion(osVersion));
        }

        public static OperatingSystemInfo GetLegacyDEMO()
        {
            // Uses Environment.OSVersion like the Windows reader, with no name lookup, so the
            // extra string becomes empty.
            Version osVersion = GetLinuxISSENSE();
            if (osVersion != null)
            {
                return new OperatingSystemInfo(AndroidDescription, AndroidCode, osVersion, null);
            }

            return null;
        }

        public static OperatingSystemInfo GetLegacyWindows()
        {
            Version osVersion = GetOperatingSystemVersionDotNetGoodButMissingOnLinux();
            if (osVersion == null)
            {
                return null;
            }

            // GetWindowsOsVersion returns null for every input, so the stored name string is empty
            // for this reader.
            return new OperatingSystemInfo("win", "windows", osVersion, GetWindowsOsVersion(osVersion));
        }

        internal static Version GetOperatingSystemVersionDotNetGoodButMissingOnLinux()
        {
            // Any exception from Environment.OSVersion is swallowed and reported as a null
            // version, which callers treat as failure.
            try
            {
                return Environment.OSVersion.Version;
            }
            catch (Exception)
            {
                // platform NET not supported
            }

            return null;
        }

        internal static bool ReadOSRelease(out string name, out Version numericVersion)
        {
            name = null;
            numericVersion = null;
            // The path is fixed; its absence is the normal outcome on other systems and returns
            // false with both outputs null.
            var file = "/System/Library/CoreServices/SystemVersion.plist";
            if (!File.Exists(file))
            {
                return false;
            }

            var configLines = File.ReadAllLines(file);
            var returnNameVal = false;
            // The string line after the ProductName key gives the name, and the one after the
            // ProductVersion key the version.
            var previous = string.Empty;
            foreach (var p in configLines)
            {
                // The interpolated prefix is a single tab then <string>, so the value line must
                // begin with exactly that; space-indented lines never match. Example: after a
                // ProductName key, the line tab<string>macOS</string> loses its 9-character prefix
                // through Substring(9), and Trim strips the closing-tag characters back to 'S',
                // which is not in the set, leaving macOS.
                if (p.StartsWith($"	<string>") && previous.Contains("<key>ProductName</key>"))
                {
                    var plainName = p.Substring(9);
                    var cleanName = plainName.Trim(new char[] { '<', '/', 's', 't', 'r', 'i', 'n', 'g', '>' })
                        .Replace("\r", string.Empty);
                    name = string.IsNullOrEmpty(cleanName) ? "com.apple.macos" : cleanName; // if empty pick some value
                }

                if (p.StartsWith($"	<string>") && previous.Contains("<key>ProductVersion</key>"))
                {
                    var plainVersion = p.Substring(9);
                    var cleanVersion = plainVersion.Trim(new char[] { '<', '/', 's', 't', 'r', 'i', 'n', 'g', '>' })
                        .Replace("\r", string.Empty);
                    string versionStr = (cleanVersion == "") ? "12.3.2" : cleanVersion; // if empty pick some value
                    // Version.TryParse needs at least two components, so a bare major such as 14
                    // becomes 14.0 and parses as Major 14, Minor 0.
                    if (!versionStr.Contains(".") || versionStr.IndexOf(".") < 0)
                    {
                        versionStr += ".0";
                    }

                    // Only the version parse sets this flag; the name counts as found simply by
                    // being non-null.
                    returnNameVal = Version.TryParse(versionStr, out numericVersion);
                }

                // Updated after both checks so each line is matched against the line directly
                // above it; anything between a key and its string line breaks the pairing.
                previous = p;
            }

            // True when either piece was found, so a caller can receive true with the name or the
            // version still null.
            return (name != null || returnNameVal);
        }

        /// <summary>
        /// Maps a lowercased name plus the major version to a string: for macos, major 13 gives
        /// ventura; for darwin, major 22 gives 13.3.0; any other name, an unlisted major or a null
        /// input gives null.
        /// </summary>
        private static string GetOsVersion(string name, Version osVersion)
        {
            if (((name == null)) || (osVersion == null))
            {
                return null;
            }

            string macosVersion;
            switch (name.ToLowerInvariant())
            {
                case "macos":
                    {
                        switch (osVersion.Major)
                        {
                            case 13:
                                macosVersion = "ventura";
                                break;
                            case 12:
                                macosVersion = "Monterey";
                                break;
                            case 11:
                                macosVersion = "BigSur";
                                break;
                            case 10:
                                macosVersion = "Catalina";
                                break;
                            case 9:
                                macosVersion = "Mojave";
                                break;
                            case 8:
                                macosVersion = "HighSierra";
                                break;
                            default:
                                macosVersion = null;
                                break;
                        }

                        break;
                    }
                case "darwin":
                    {
                        switch (osVersion.Major)
                        {
                            case 22:
                                macosVersion = "13.3.0";
                                break;
                            case 21:
                                macosVersion = "12.6.2";
                                break;
                            case 20:
                                macosVersion = "11.7.3";
                                break;
                            case 19:
                                macosVersion = "10.15.7";
                                break;
                            case 17:
                                macosVersion = "10.13.6";
                                break;
                            case 15:
                                macosVersion = "10.11.7";
                                break;
                            default:
                                macosVersion = null;
                                break;
                        }

                        break;
                    }
                default:
                    macosVersion = null;
                    break;
            }

            return macosVersion;
        }

        internal static Version GetLinuxISSENSE()
        {
            // Same lookup as the Windows version reader: an exception yields null.
            try
            {
                return Environment.OSVersion.Version;
            }
            catch
            {
                // platform NET not supported
            }

            return null;
        }

        /// <summary>
        /// The release number printed by lsb_release is parsed as a version, so a release without
        /// a dot, such as "12", fails.
        /// </summary>
        private static bool GetLinuxVersionLSB(out Version osVersion)
        {
            osVersion = null;
            string sOut = null;
            try
            {
                // Runs through /bin/sh -c, so a missing lsb_release shows as empty standard
                // output, since the shell's error goes to standard error, rather than as an
                // exception; the catch covers a failure to start the shell itself.
                sOut = RunShellProcess("/bin/sh", "-c 'lsb_release -rs'");
            }
            catch
            {
                // no lsb_release present
            }

            if (((sOut == null)) || (sOut == ""))
            {
                return false;
            }

            // Example: output 18.04 parses as Major 18, Minor 4, which GetUbuntuOsVersion turns
            // into bionic beaver; 22.04 also parses but maps to null.
            return Version.TryParse((sOut ?? ""), out osVersion);
        }

        private static bool GetLinuxVersion2Model(out Version osVersion)
        {
            osVersion = null;
            string sOut = null;
            try
            {
                sOut = RunShellProcess("/bin/sh", "-c 'cat /proc/device-tree/model'");
            }
            catch
            {
                // nothing
            }

            // Succeeds only when the model text itself parses as a dotted version; a missing file
            // or failed shell yields an empty string and false.
            return Version.TryParse((sOut ?? ""), out osVersion);
        }

        /// <summary>
        /// Looks up a name by major version; only major 15 consults the minor as well, so 15.4
        /// gives natty and 15.20 gives null, and an unlisted major such as 20 also gives null.
        /// Requires a non-null version, which GetLegacyLinux guarantees by calling this only after
        /// a successful parse.
        /// </summary>
        private static string GetUbuntuOsVersion(Version osVersion)
        {
            string ubuntuVersion;
            switch (osVersion.Major)
            {
                case 19:
                    ubuntuVersion = "eoan ermine";
                    break;
                case 18:
                    ubuntuVersion = "bionic beaver";
                    break;
                case 17:
                    ubuntuVersion = "artful aardvark";
                    break;
                case 16:
                    ubuntuVersion = "zesty zapus";
                    break;
                case 15:
                    {
                        string versionString;
                        switch (osVersion.Minor)
                        {
                            case 15:
                                versionString = "yakkety";
                                break;
                            case 14:
                                versionString = "xenial";
                                break;
                            case 13:
                                versionString = "wily";
                                break;
                            case 12:
                                versionString = "vivid";
                                break;
                            case 11:
                                versionString = "utopic";
                                break;
                            case 10:
                                versionString = "trusty";
                                break;
                            case 9:
                                versionString = "saucy";
                                break;
                            case 8:
                                versionString = "raring";
                                break;
                            case 7:
                                versionString = "quantal";
                                break;
                            case 6:
                                versionString = "precise";
                                break;
                            case 5:
                                versionString = "oneiric";
                                break;
                            case 4:
                                versionString = "natty";
                                break;
                            case 3:
                                versionString = "maverick";
                                break;
                            case 2:
                                versionString = "lucid";
                                break;
                            case 1:
                                versionString = "karmic";
                                break;
                            case 0:
                                versionString = "jaunty";
                                break;
                            default:
                                versionString = null;
                                break;
                        }

                        ubuntuVersion = versionString;
                        break;
                    }
                default:
                    ubuntuVersion = null;
                    break;
            }

            return ubuntuVersion;
        }

        internal static string GetWindowsOsVersion(Version osVersion)
        {
            return null;
        }

        /// <summary>
        /// Capitalizes the first character and lowercases the rest, so UBUNTU becomes Ubuntu; an
        /// empty string comes back as is, and a null argument throws NullReferenceException.
        /// </summary>
        private static string GetLinuxOsReleaseName(string value)
        {
            if ((value.Length > 0))
            {
                return (char.ToUpperInvariant(value[0]).ToString() + value.Substring(1).ToLowerInvariant());
            }

            return value.ToUpperInvariant();
        }

        private static string RunShellProcess(string filename, string arguments)
        {
            using (var process = new Process()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = filename,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                }
            })
            {
                if (process.Start())
                {
                    // Waits up to 15000 ms, then reads the redirected standard output to the end;
                    // TrimEnd with an empty array removes trailing whitespace, such as the final
                    // newline of a command's output.
                    process.WaitForExit(1000 * 15 * 1);
                    string myOutString = process.StandardOutput.ReadToEnd()
                        .TrimEnd(Array.Empty<char>());

                    return myOutString;
                }

                // A false from Start returns an empty string, which the Linux readers treat as
                // failure.
                return string.Empty;
            }
        }

        private static OSType GetOSType()
        {
            // The override is checked first: a value that contains a fixed marker substring and
            // names an existing directory forces Windows whatever files are present.
            string otherEnvVar = Environment.GetEnvironmentVariable("IRONXL_LICENSE_IRONXL_OS_OVERRIDE");
            if (!string.IsNullOrEmpty(otherEnvVar) &&
                otherEnvVar.Contains("iron") &&
                Directory.Exists(otherEnvVar))
            {
                return OSType.Windows;
            }

            // If this file exists the decision ends here: Linux when its text starts with the
            // expected header (compared case-insensitively), otherwise Unknown, without going on
            // to the sw_vers check.
            if (File.Exists("/system/build.prop"))
            {
                var appText = File.ReadAllText("/system/build.prop");
                if (appText.StartsWith($"# begin build properties", StringComparison.OrdinalIgnoreCase))
                {
                    return OSType.Linux;
                }

                return OSType.Unknown;
            }

            // The presence of /usr/bin/sw_vers alone marks Apple; no file content is read.
            if (File.Exists("/usr/bin/sw_vers"))
            {
                return OSType.Apple;
            }

            return OSType.Unknown;
        }

        /// <summary>
        /// Unknown maps to a null result in GetOS.
        /// </summary>
        private enum OSType
        {
            Windows = 0,
            Apple = 1,
            Linux = 2,
            Unknown = 3,
        }
    }
}
