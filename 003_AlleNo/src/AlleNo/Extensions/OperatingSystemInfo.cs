/*
 * Gathers the name, identifier, parsed version and release name of the running operating system.
 * Each platform has its own static factory that finds a version: Windows from
 * Environment.OSVersion, Linux from /etc/os-release, and macOS from the output of external
 * processes started through RunCommand. A factory returns null when it finds no usable version.
 * Otherwise it builds an instance whose release name is looked up from the version numbers.
 * Instances never change after construction.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Immutable holder; the four fields are set once by the constructor and only read back through
    /// the properties.
    /// </summary>
    internal sealed class OperatingSystemInfo
    {
        private readonly string name;

        private readonly string identifier;

        private readonly Version version;

        private readonly string versionName;

        public string Name
        {
            get
            {
                return name;
            }
        }
        public string Identifier
        {
            get
            {
                return identifier;
            }
        }
        public Version OsVersion
        {
            get
            {
                return version;
            }
        }
        public string VersionName
        {
            get
            {
                return versionName;
            }
        }

        /// <summary>
        /// The identifier parameter comes before name. A null versionName is stored as an empty
        /// string, so VersionName never returns null.
        /// </summary>
        internal OperatingSystemInfo(string identifier, string name, Version version, string versionName = null)
        {
            this.name = name;
            this.identifier = identifier;
            this.version = version;
            string text = versionName;
            if (versionName == null)
            {
                text = string.Empty;
            }
            this.versionName = text;
        }

        public override string ToString()
        {
            return string.Format("{0} {1} ({2}/{3})", new object[]
            {
                "OS:",
                Name,
                "Id:",
                Identifier,
                "Version:",
                OsVersion,
                "Release:",
                VersionName
            });
        }

        /// <summary>
        /// Returns null when /etc/os-release is missing or lacks a usable ID/VERSION_ID pair.
        /// Otherwise Name is the capitalized distribution and Identifier is its lowercase form:
        /// ID=ubuntu gives Name "Ubuntu" and Identifier "ubuntu".
        /// </summary>
        public static OperatingSystemInfo GetLinux()
        {
            string text;
            Version version;
            if (!TryReadOsRelease(out text, out version))
            {
                return null;
            }
            return new OperatingSystemInfo(text.ToLowerInvariant(), text, version, GetLinuxVersionName(text, version));
        }

        public static OperatingSystemInfo GetMacOS()
        {
            Version version = GetMacOSVersion();
            if (version != null)
            {
                return new OperatingSystemInfo("osx", "macOS", version, GetMacOSVersionName(version));
            }
            return null;
        }

        /// <summary>
        /// The version comes from the runtime's OSVersion. The release name is always empty,
        /// because GetWindowsVersionName returns null.
        /// </summary>
        public static OperatingSystemInfo GetWindows()
        {
            Version version = GetWindowsVersion();
            if (version != null)
            {
                return new OperatingSystemInfo("win", "Windows", version, GetWindowsVersionName(version));
            }
            return null;
        }

        private static Version GetWindowsVersion()
        {
            return Environment.OSVersion.Version;
        }

        /// <summary>
        /// Only the first ID and VERSION_ID lines are used. Both must be present, or the
        /// method returns false with both outputs null.
        /// </summary>
        private static bool TryReadOsRelease(out string distribution, out Version version)
        {
            string path = "/etc/os-release";
            distribution = null;
            version = null;
            if (!File.Exists(path))
            {
                return false;
            }
            // The whole file is read at once. Each line is tested against both prefixes, with case
            // ignored.
            string[] array = File.ReadAllLines(path);
            string text = null;
            string text2 = null;
            string[] array2 = array;
            foreach (string text3 in array2)
            {
                // The null check on text keeps the first ID= line, so later duplicates are
                // ignored; VERSION_ID is handled the same way. Because the match is on a prefix, a
                // line such as ID_LIKE= does not match ID=.
                if (text == null && text3.StartsWith("ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // 3 is the length of "ID=". Surrounding double or single quotes are
                    // trimmed, and "Server" is removed from the value.
                    string text4 = text3.Substring(3);
                    text = text4.Trim('"', '\'');
                    text = text.Replace("Server", string.Empty);
                    // Capitalize lowercases everything after the first letter, so "ubuntu" becomes
                    // "Ubuntu" and "RHEL" becomes "Rhel".
                    text = Capitalize(text);
                }
                if (text2 == null && text3.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // 11 is the length of "VERSION_ID=".
                    string text5 = text3.Substring(11);
                    text2 = text5.Trim('"', '\'').Replace("Server", string.Empty);
                }
            }
            if (text != null && text2 != null)
            {
                // An empty value after trimming falls back to "linux", and an empty version to
                // "Linux".
                distribution = (string.IsNullOrEmpty(text) ? "linux" : text);
                text2 = (string.IsNullOrEmpty(text2) ? "Linux" : text2);
                // Version.TryParse needs at least two components, so "8" becomes "8.0" (Major 8,
                // Minor 0). "22.04" already has a dot and parses as Major 22, Minor 4.
                if (text2.IndexOf('.') < 0)
                {
                    text2 += ".0";
                }
                if (Version.TryParse(text2, out version))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the lowercased names "win32nt" and "windows" are recognised. The major number is
        /// offset before the switch: "windows" with Major 18 gives 18 - 16 = 2, which maps to
        /// "8.1". Every other distribution or number gives null, which the constructor stores as
        /// empty.
        /// </summary>
        private static string GetLinuxVersionName(string distribution, Version version)
        {
            string text = distribution.ToLowerInvariant();
            if (text == "win32nt")
            {
                switch (version.Major - 8)
                {
                    case 2:
                        return "2012 R2";
                    case 1:
                        return "2012";
                    case 0:
                        return "Vista";
                    default:
                        return null;
                }
            }
            if (text == "windows")
            {
                switch (version.Major - 16)
                {
                    case 0:
                        return "10";
                    case 2:
                        return "8.1";
                    case 4:
                        return "8";
                    default:
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// The command route is tried first, and the report route only if that fails. Null means
        /// neither gave a parsable version.
        /// </summary>
        private static Version GetMacOSVersion()
        {
            Version version;
            if (TryGetMacOSVersionFromCommand(out version))
            {
                return version;
            }
            if (TryGetMacOSVersionFromReport(out version))
            {
                return version;
            }
            return null;
        }

        /// <summary>
        /// Runs a command and hands its output to mafiov.rxwpyp. The method then reads the
        /// "SoftwareInfo" section, its first entry, and that entry's "OSVersion" value. Each
        /// missing step returns false.
        /// </summary>
        private static bool TryGetMacOSVersionFromReport(out Version version)
        {
            version = null;
            string text = RunCommand("powershell", "-Command \"Get-WmiObject Win32_OperatingSystem | Select-Object Version\"");
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            mafipe section = mafiov.rxwpyp(text)["SoftwareInfo"];
            mafipe entry = (section == null) ? null : section.FirstOrDefault();
            mafipe value = (entry == null) ? null : entry["OSVersion"];
            string text2 = (value == null) ? null : value.ToString();
            if (string.IsNullOrEmpty(text2))
            {
                return false;
            }
            // Takes the second whitespace-separated token: "X 10.15.7 (build)" gives "10.15.7".
            // ElementAtOrDefault returns null when there are fewer than two tokens, and the method
            // then returns false.
            string text3 = text2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);
            if (string.IsNullOrEmpty(text3))
            {
                return false;
            }
            return Version.TryParse(text3, out version);
        }

        /// <summary>
        /// Succeeds only when the whole trimmed output of "sw_vers -productVersion" parses as a Version.
        /// </summary>
        private static bool TryGetMacOSVersionFromCommand(out Version version)
        {
            Version empty = null;
            // RunCommand trims trailing whitespace, so output such as "10.15.7" plus a newline
            // parses as 10.15.7.
            string text = RunCommand("sw_vers", "-productVersion");
            if (string.IsNullOrEmpty(text))
            {
                version = empty;
                return false;
            }
            if (Version.TryParse(text, out version))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For major 10 the name comes from the minor number, so 10.14.6 gives "Mojave". Major 11
        /// gives "Big Sur" whatever its minor number is. Any other major, such as 12, gives null,
        /// which the constructor turns into an empty string.
        /// </summary>
        private static string GetMacOSVersionName(Version version)
        {
            int major = version.Major;
            if (major == 10)
            {
                switch (version.Minor)
                {
                    case 15:
                        return "Catalina";
                    case 14:
                        return "Mojave";
                    case 13:
                        return "High Sierra";
                    case 12:
                        return "Sierra";
                    case 11:
                        return "El Capitan";
                    case 10:
                        return "Yosemite";
                    case 9:
                        return "Mavericks";
                    case 8:
                        return "Mountain Lion";
                    case 7:
                        return "Lion";
                    case 6:
                        return "Snow Leopard";
                    case 5:
                        return "Leopard";
                    case 4:
                        return "Tiger";
                    case 3:
                        return "Panther";
                    case 2:
                        return "Jaguar";
                    case 1:
                        return "Puma";
                    case 0:
                        return "Cheetah";
                    default:
                        return null;
                }
            }
            if (major == 11)
            {
                return "Big Sur";
            }
            return null;
        }

        private static string GetWindowsVersionName(Version version)
        {
            return null;
        }

        /// <summary>
        /// num is zero, so the test only checks that the string is non-empty. An empty string goes
        /// to ToUpperInvariant and comes back empty. "openSUSE" becomes "Opensuse".
        /// </summary>
        private static string Capitalize(string value)
        {
            int length = value.Length;
            int num = 0;
            if (num < length)
            {
                char c = char.ToUpperInvariant(value[0]);
                return c.ToString() + value.Substring(1).ToLowerInvariant();
            }
            return value.ToUpperInvariant();
        }

        /// <summary>
        /// The process is started directly, not through the shell, with standard output redirected.
        /// Output is read to the end before WaitForExit, so a full pipe buffer cannot stall the
        /// child while the caller waits. An exception thrown by Start is not caught here.
        /// </summary>
        private static string RunCommand(string fileName, string arguments)
        {
            using (Process process = new Process
            {
                StartInfo =
                {
                    FileName = fileName,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    UseShellExecute = false
                }
            })
            {
                if (process.Start())
                {
                    string result = process.StandardOutput.ReadToEnd().TrimEnd();
                    process.WaitForExit();
                    return result;
                }
            }
            // Reached only when Start returns false. Callers treat the empty string as "no
            // output".
            return string.Empty;
        }
    }
}
