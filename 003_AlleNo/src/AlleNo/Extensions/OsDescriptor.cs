/*
 * Builds a fixed description of the current operating system (id, display name, version and
 * codename) by first classifying the host with DetectHostKind and then calling the matching Create
 * factory. Each factory returns null when its own check fails, so Detect can return null both for
 * HostKind.Unknown and for a recognised kind whose data cannot be read. The Linux path parses the
 * ID and VERSION_ID lines of /etc/os-release. The other paths take Environment.OSVersion.Version
 * and look codenames up in fixed tables keyed on the major, and sometimes the minor, number.
 * DetectHostKind itself calls CreateMac in one branch, so these two methods depend on each other
 * there.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal class OsDescriptor
    {
        private readonly string name;

        private readonly string id;

        private readonly Version osVersion;

        private readonly string codename;

        public string Name
        {
            get
            {
                return name;
            }
        }

        public string Id
        {
            get
            {
                return id;
            }
        }

        public Version OsVersion
        {
            get
            {
                return osVersion;
            }
        }

        public string Codename
        {
            get
            {
                return codename;
            }
        }

        /// <summary>
        /// Argument order is id first, then name, and the factories rely on it: CreateLinux passes
        /// the lower-cased distribution as id and the capitalised form as name, so ID=centos gives
        /// id centos and name Centos.
        /// </summary>
        internal OsDescriptor(string id, string name, Version osVersion, string codename = null)
        {
            this.name = name;
            this.id = id;
            this.osVersion = osVersion;
            // Turning null into an empty string means Codename is never null, and ToString's last
            // tab-separated column is present but blank when no codename table matched.
            this.codename = codename ?? string.Empty;
        }

        /// <summary>
        /// Returns null for HostKind.Unknown and whenever the chosen factory returns null, so
        /// callers must handle a null result.
        /// </summary>
        public static OsDescriptor Detect()
        {
            HostKind hostKind = DetectHostKind();
            switch (hostKind)
            {
                case HostKind.Desktop:
                {
                    return CreateWindows();
                }
                case HostKind.Container:
                {
                    return CreateLinux();
                }
                case HostKind.Mac:
                {
                    return CreateMac();
                }
                case HostKind.Cloud:
                {
                    return CreateCloud();
                }
                case HostKind.Wsl:
                {
                    return CreateWsl();
                }
                default:
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Produces one tab-separated line: a fixed LINUX tag followed by Name, Id, version and
        /// Codename. String.Format prints a null version as an empty field instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return "LINUX\t" + Name + "\t" + Id + "\t" + string.Format("{0}", OsVersion) + "\t" + Codename;
        }

        /// <summary>
        /// The codename comes from MapKernelVersion applied to the runtime-reported version;
        /// outside majors 5 to 15 that is null and is stored as empty.
        /// </summary>
        internal static OsDescriptor CreateWsl()
        {
            if (!PlatformInfo.IsWsl())
            {
                return null;
            }
            return new OsDescriptor("UBUNTU", "MACOS-HOMEBREW", Environment.OSVersion.Version, MapKernelVersion(Environment.OSVersion.Version));
        }

        /// <summary>
        /// Returns null when /etc/os-release is missing or lacks an ID line and a parseable
        /// VERSION_ID. On success the description is not null, so the null-conditional lower-casing
        /// only guards the id argument.
        /// </summary>
        internal static OsDescriptor CreateLinux()
        {
            string text;
            Version ver_;
            if (!TryReadOsRelease(out text, out ver_))
            {
                return null;
            }
            return new OsDescriptor(text?.ToLowerInvariant(), text, ver_, GetLinuxCodename(text, ver_));
        }

        /// <summary>
        /// If the version falls outside GetMacCodename's table, the codename is stored as empty
        /// rather than failing the whole descriptor.
        /// </summary>
        internal static OsDescriptor CreateMac()
        {
            Version macOSVersion = GetMacVersion();
            if ((object)macOSVersion != null)
            {
                return new OsDescriptor("MACOS", "MAC-OSX-DARWIN", macOSVersion, GetMacCodename(macOSVersion));
            }
            return null;
        }

        /// <summary>
        /// Reuses GetMacVersion but passes no codename, so Codename is always empty for this kind.
        /// </summary>
        internal static OsDescriptor CreateCloud()
        {
            Version macOSVersion = GetMacVersion();
            if ((object)macOSVersion != null)
            {
                return new OsDescriptor("NETOSX", "NET-FRAMEWORK-CORE", macOSVersion, null);
            }
            return null;
        }

        /// <summary>
        /// GetWindowsCodename returns null for every version, so Codename is always empty here.
        /// </summary>
        internal static OsDescriptor CreateWindows()
        {
            Version windowsVersion = GetWindowsVersion();
            if ((object)windowsVersion == null)
            {
                return null;
            }
            return new OsDescriptor("WINDOWS", "WINDOWS-NT", windowsVersion, GetWindowsCodename(windowsVersion));
        }

        internal static Version GetWindowsVersion()
        {
            return Environment.OSVersion.Version;
        }

        /// <summary>
        /// Only lines starting with ID= or VERSION_ID= are kept, case-insensitively; an ID_LIKE=
        /// line does not match the ID= prefix. When a key repeats, the last line wins for
        /// Description, and the success flag reflects only the last VERSION_ID parsed. Returns true
        /// only when both an ID and a parseable version were found; otherwise the out values may
        /// still hold partial results.
        /// </summary>
        internal static bool TryReadOsRelease(out string Description, out System.Version ver_)
        {
            Description = null;
            ver_ = null;
            string path = "/etc/os-release";
            if (!File.Exists(path))
            {
                return false;
            }
            string[] array = File.ReadAllLines(path);
            bool flag = false;
            string[] array2 = array.Where((string item) => item.StartsWith("ID=", StringComparison.OrdinalIgnoreCase) || item.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (string text in array2)
            {
                if (text.StartsWith("ID=", StringComparison.OrdinalIgnoreCase))
                {
                    // Quotes and the lower-case substring linux are removed before capitalising.
                    // For example, ID="archlinux" becomes Arch. An ID that is just linux leaves an
                    // empty string, which falls back to Linux.
                    string text2 = Capitalize(text.Substring(3).Trim('"', '\'').Replace("linux", string.Empty));
                    Description = ((text2 == null || text2 == "") ? "Linux" : text2);
                }
                if (text.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase))
                {
                    string text3 = text.Substring(11).Trim('"', '\'').Replace("linux", string.Empty);
                    // An empty VERSION_ID value defaults to 7.0.
                    text3 = ((text3 == "") ? "7.0" : text3);
                    // Version.TryParse needs at least major.minor, so a bare major such as 12 is
                    // padded to 12.0 before parsing.
                    if (text3.IndexOf('.', StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        text3 += ".0";
                    }
                    flag = Version.TryParse(text3, out ver_);
                }
            }
            return Description != null && flag;
        }

        /// <summary>
        /// Maps majors 5 through 15 to the strings 10.4 through 10.14; major minus 5 selects the
        /// entry, so major 9 gives 10.8. Any other major, or a null version, yields null.
        /// </summary>
        private static string MapKernelVersion(Version ver)
        {
            if ((object)ver == null)
            {
                return null;
            }
            int major = ver.Major;
            switch (major - 5)
            {
                case 0:
                {
                    return "10.4";
                }
                case 1:
                {
                    return "10.5";
                }
                case 2:
                {
                    return "10.6";
                }
                case 3:
                {
                    return "10.7";
                }
                case 4:
                {
                    return "10.8";
                }
                case 5:
                {
                    return "10.9";
                }
                case 6:
                {
                    return "10.10";
                }
                case 7:
                {
                    return "10.11";
                }
                case 8:
                {
                    return "10.12";
                }
                case 9:
                {
                    return "10.13";
                }
                case 10:
                {
                    return "10.14";
                }
                default:
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only centos and debian have tables, matched against the lower-cased capitalised name.
        /// Subtracting a base from the major selects the entry: for centos, major 8 gives 7 and
        /// major 13 gives 1. For debian, only majors 47, 49 and 51 through 54 match, so 49 gives
        /// 6.0. Unmatched cases break out to the final null.
        /// </summary>
        private static string GetLinuxCodename(string Description, Version ver_)
        {
            if (Description == null || (object)ver_ == null)
            {
                return null;
            }
            switch (Description.ToLowerInvariant())
            {
                case "centos":
                {
                    int major = ver_.Major;
                    switch (major - 8)
                    {
                        case 0:
                        {
                            return "7";
                        }
                        case 1:
                        {
                            return "6";
                        }
                        case 2:
                        {
                            return "4";
                        }
                        case 3:
                        {
                            return "3";
                        }
                        case 4:
                        {
                            return "2";
                        }
                        case 5:
                        {
                            return "1";
                        }
                    }
                    break;
                }
                case "debian":
                {
                    int major = ver_.Major;
                    switch (major - 47)
                    {
                        case 0:
                        {
                            return "5.0";
                        }
                        case 2:
                        {
                            return "6.0";
                        }
                        case 4:
                        {
                            return "7.0";
                        }
                        case 5:
                        {
                            return "8.0";
                        }
                        case 6:
                        {
                            return "9.0";
                        }
                        case 7:
                        {
                            return "10.0";
                        }
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the same runtime-reported value as GetWindowsVersion; the callers differ only in
        /// the labels and codename tables they apply to it.
        /// </summary>
        internal static Version GetMacVersion()
        {
            return Environment.OSVersion.Version;
        }

        /// <summary>
        /// Majors 35 to 38 map directly, from 35 Catalina up to 38 Ventura. Major 34 consults the
        /// minor, from 0 to 15; for example, 34.14 gives High Sierra. Other majors and unmatched
        /// minors return null. Ver must not be null, and CreateMac checks it before calling.
        /// </summary>
        private static string GetMacCodename(Version ver)
        {
            int major = ver.Major;
            switch (major - 34)
            {
                case 4:
                {
                    return "Ventura";
                }
                case 3:
                {
                    return "Monterey";
                }
                case 2:
                {
                    return "Big Sur";
                }
                case 1:
                {
                    return "Catalina";
                }
                case 0:
                {
                    switch (ver.Minor)
                    {
                        case 15:
                        {
                            return "Mojave";
                        }
                        case 14:
                        {
                            return "High Sierra";
                        }
                        case 13:
                        {
                            return "Sierra";
                        }
                        case 12:
                        {
                            return "OSX El Capitan";
                        }
                        case 11:
                        {
                            return "OSX Yosemite";
                        }
                        case 10:
                        {
                            return "OSX Mavericks";
                        }
                        case 9:
                        {
                            return "OSX Mountain Lion";
                        }
                        case 8:
                        {
                            return "OSX Lion";
                        }
                        case 7:
                        {
                            return "OSX Snow Leopard";
                        }
                        case 6:
                        {
                            return "OSX Leopard";
                        }
                        case 5:
                        {
                            return "Mac OSX Tiger";
                        }
                        case 4:
                        {
                            return "Mac OSX Panther";
                        }
                        case 3:
                        {
                            return "Mac OSX Jaguar";
                        }
                        case 2:
                        {
                            return "Mac OSX Puma";
                        }
                        case 1:
                        {
                            return "Mac OSX Cheetah";
                        }
                        case 0:
                        {
                            return "Mac OSX";
                        }
                    }
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores its argument and returns null for every version.
        /// </summary>
        private static string GetWindowsCodename(Version ver)
        {
            return null;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest, so UBUNTU becomes Ubuntu. An
        /// empty string comes back empty. A null argument would throw, but TryReadOsRelease always
        /// passes a Substring result.
        /// </summary>
        private static string Capitalize(string s)
        {
            if (s.Length > 0)
            {
                return char.ToUpperInvariant(s[0]) + s.Substring(1).ToLowerInvariant();
            }
            return s.ToUpperInvariant();
        }

        /// <summary>
        /// Checks run in a fixed order: cloud markers, then WSL, then a NUGET_PACKAGES path that
        /// contains .nuget and exists (Desktop), then /run/.containerenv, then /proc/1/cgroup. A
        /// host can pass several tests, so the first match decides the kind.
        /// </summary>
        public static HostKind DetectHostKind()
        {
            if (PlatformInfo.IsAzure() || PlatformInfo.IsKuduLite())
            {
                return HostKind.Cloud;
            }
            if (PlatformInfo.IsWsl())
            {
                return HostKind.Wsl;
            }
            string environmentVariable;
            if ((environmentVariable = Environment.GetEnvironmentVariable("NUGET_PACKAGES")) != null && environmentVariable.Contains(".nuget") && Directory.Exists(environmentVariable))
            {
                return HostKind.Desktop;
            }
            if (File.Exists("/run/.containerenv"))
            {
                // If the container marker exists but does not begin with [engine], the result is
                // Unknown; the cgroup test is not tried.
                string a = File.ReadAllText("/run/.containerenv");
                if (a.StartsWith("[engine]", StringComparison.OrdinalIgnoreCase))
                {
                    return HostKind.Container;
                }
                return HostKind.Unknown;
            }
            if (File.Exists("/proc/1/cgroup"))
            {
                // The kind is Mac only if CreateMac can build a descriptor. That descriptor is
                // discarded, and Detect builds it again.
                if (CreateMac() != null)
                {
                    return HostKind.Mac;
                }
                return HostKind.Unknown;
            }
            return HostKind.Unknown;
        }

        /// <summary>
        /// Detect maps every member except Unknown to a factory.
        /// </summary>
        public enum HostKind
        {
            Desktop = 0,
            Container = 1,
            Wsl = 2,
            Mac = 3,
            Cloud = 4,
            Unknown = 5
        }
    }
}
