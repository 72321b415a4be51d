namespace AlleNo.Extensions
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The OS name and version, eg. "Windows", "macOS", "Linux", together with helpers
    /// to read the details of the current environment for support and error checking.
    /// </summary>
    internal sealed class OSDetails
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OSDetails"/> class.
        /// Here, <paramref name="identifier"/> can be "Linux", "macOS", or "Windows"
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="identifier">identifier</param>
        /// <param name="version">version</param>
        /// <param name="versionName">Version name</param>
        internal OSDetails(string identifier, string name, Version version, string versionName = null)
        {
            this.Name = name;
            this.Identifier = identifier;
            this.Version = version;
            // VersionName is never null, so an unknown release prints as name:'' in ToString.
            this.VersionName = versionName ?? string.Empty;
        }

        /// <summary>
        /// The OS name, eg. "Windows", "macOS", "Linux".
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The OS identifier, eg. "windows", "macos", "linux".
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// The OS version number.
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// The OS version name, eg. "Buster" or "Yosemite".
        /// </summary>
        public string VersionName { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"{this.Name} version {this.Version} (identifier: '{this.Identifier}';name:'{this.VersionName}')";
        }

        /// <summary>
        /// Gets information for the current Linux OS, or null if this isn't a Linux environment
        /// </summary>
        /// <returns>Returns the OS details or null.</returns>
        public static OSDetails GetLinuxDetails()
        {
            // The identifier is the normalized ID in lowercase, e.g. ID=ubuntu gives name "Ubuntu"
            // and identifier "ubuntu".
            return TryGetLinuxOSVersion(out string name, out Version version)
                ? new OSDetails(name.ToLowerInvariant(), name, version, GetKnownLinuxVersionName(name, version))
                : null;
        }

        /// <summary>
        /// Gets information for the current macOS version, or null if no version is available.
        /// </summary>
        /// <returns>Returns the output or null.</returns>
        public static OSDetails GetMacOSDetails()
        {
            // The pattern only matches a non-null version, so null here yields null details.
            if (TryGetMacOSVersion() is Version version)
            {
                return new OSDetails(identifier: "macos", name: "macOS", version: version, versionName: GetKnownMacVersionName(version));
            }

            // unknown
            return null;
        }

        /// <summary>
        /// Gets information for the current Windows version, or null if no version is available.
        /// </summary>
        /// <returns>Returns the Details or null.</returns>
        public static OSDetails GetWindowsDetails()
        {
            if (TryGetWindowsOSVersion() is Version version)
            {
                return new OSDetails(identifier: "windows", name: "Windows", version: version, versionName: GetKnownWindowsVersionName(version));
            }

            return null;
        }

        /// <summary>
        /// Gets the OS version reported by the runtime.
        /// </summary>
        internal static Version TryGetWindowsOSVersion()
        {
            // This is the same runtime value TryGetMacOSVersion returns; nothing here checks which
            // platform is running.
            return System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Gets the Linux details from /etc/os-release
        /// </summary>
        /// <param name="name">Outbound string for the name of the OS System</param>
        /// <param name="version">Outbound Value for the System version</param>
        /// <returns>Returns true if the name and version were found</returns>
        internal static bool TryGetLinuxOSVersion(out string name, out Version version)
        {
            // Out parameters must be assigned on every path; version is assigned by TryParse or
            // before the final return.
            name = null;

            // read /etc/os-release
            const string etcOSReleasePath = "/etc/os-release";
            if (File.Exists(etcOSReleasePath))
            {
                var lines = File.ReadAllLines(etcOSReleasePath);
                string nameRaw = null;
                string versionRaw = null;

                // The loop returns as soon as both keys are found and the version parses;
                // otherwise it keeps scanning to the end.
                for (int i = 0, n = lines.Length; i < n; i++)
                {
                    string line = lines[i];
                    // Only the first ID= line counts. A line that starts with VERSION_ID= or
                    // ID_LIKE= does not start with "ID=", so it never matches here.
                    if (nameRaw == null && line.StartsWith("ID=", StringComparison.OrdinalIgnoreCase))
                    {
                        // Quotes and spaces are trimmed, e.g. ID="opensuse-leap" becomes
                        // opensuse-leap, then leap, then "Leap".
                        nameRaw = line.Substring(3).Trim('\"', '\'', ' ');
                        nameRaw = nameRaw.Replace("opensuse-", string.Empty);
                        nameRaw = NormalizeName(nameRaw);
                    }

                    if (versionRaw == null && line.StartsWith("VERSION_ID=", StringComparison.OrdinalIgnoreCase))
                    {
                        // 11 is the length of "VERSION_ID=".
                        versionRaw = line.Substring(11).Trim('\"', '\'', ' ').Replace("opensuse-", string.Empty);
                    }

                    if (nameRaw != null && versionRaw != null)
                    {
                        name = string.IsNullOrEmpty(nameRaw) ? "Linux" : nameRaw;
                        // An empty VERSION_ID becomes "0.0". A version with no dot gets ".0",
                        // because Version.TryParse needs at least major and minor, e.g. "10"
                        // becomes "10.0".
                        versionRaw = string.IsNullOrEmpty(versionRaw) ? "0.0" : versionRaw;
                        if (versionRaw.IndexOf('.') < 0)
                            versionRaw += ".0";
                        if (Version.TryParse(versionRaw, out version)) return true;
                    }
                }
            }

            // unknown
            version = null;
            return false;
        }

        /// <summary>
        /// Takes the Version and name of the system as an input and attempts to translate the OS/Family name
        /// to a proper string version
        /// </summary>
        /// <param name="name">System Family (or name) Not Null</param>
        /// <param name="version">System Version Not Null</param>
        /// <returns>Returns the release name of the system, or null if unknown</returns>
        static string GetKnownLinuxVersionName(string name, Version version)
        {
            // Lowercasing lets the normalized "Debian" or "Ubuntu" match the cases below.
            name = name.ToLowerInvariant();

            // resolved by /etc/os-release
            switch (name)
            {
                //Debian
                case "debian":
                    // Only the major number is compared, so any 10.x maps to "Buster".
                    switch (version.Major)
                    {
                        case 8: return "Jessie";
                        case 9: return "Stretch";
                        case 10: return "Buster";
                        default: return null;
                    }

                case "ubuntu":
                    switch (version.Major)
                    {
                        case 16: return "Xenial Xerus";
                        case 18: return "Bionic Beaver";
                        case 20: return "Focal Fossa";
                        default: return null;
                    }

                default: return null;
            }
        }

        /// <summary>
        /// Gets the OS version reported by the runtime.
        /// </summary>
        /// <returns>Returns the OS version</returns>
        internal static Version TryGetMacOSVersion()
        {
            return System.Environment.OSVersion.Version;
        }

        /// <summary>
        /// Gets the mac OS version using the System files and directories within MAC.
        /// </summary>
        /// <param name="version">Outbound Value for the System version</param>
        /// <returns>Returns true or false as to whether or not the value existed</returns>
        static bool TryGetMacOSVersionFromSystemFiles(out Version version)
        {
            version = null;
            string xml = null;

            try
            {
                // A failure to start the process is swallowed, and the method then returns false.
                xml = LoadCredential("/bin/cat", "/System/Library/CoreServices/SystemVersion.plist");
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrEmpty(xml))
            {
                return false;
            }

            // Each lookup is null-conditional, so a missing key or empty entry leads to the false
            // return below.
            var plist = PlistCS.readString(xml);
            var productMetadataVersion = plist["ProductMetadataVersion"];
            var productEntry = productMetadataVersion?.FirstOrDefault();
            var productVersionValue = productEntry?["ProductVersion"];
            string productVersion = productVersionValue?.ToString();

            if (string.IsNullOrEmpty(productVersion))
            {
                return false;
            }

            string[] versionSplit = productVersion.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            string parsed = versionSplit.ElementAtOrDefault(1);

            if (string.IsNullOrEmpty(parsed))
            {
                return false;
            }

            return Version.TryParse(parsed, out version);
        }

        /// <summary>
        /// Fetches the os details from mac operating system version
        /// </summary>
        /// <param name="version">Outbound Value for the System version</param>
        /// <returns>Returns true or false as to whether or not the value existed</returns>
        static bool TryGetMacOSVersionFromSysctl(out Version version)
        {
            version = null;
            string output = null;

            try
            {
                // The whole trimmed output must parse as a Version, so a value with no dot fails.
                output = LoadCredential("/usr/sbin/sysctl", "kern.osrevision");
            }
            catch
            {
                // ignored
            }

            if (!string.IsNullOrEmpty(output))
            {
                return Version.TryParse(output, out version);
            }

            // unknown
            return false;
        }

        /// <summary>
        /// Gets the known macOS release name for the given version
        /// </summary>
        /// <param name="version">system input</param>
        /// <returns>returns the release name of the mac os variant, or null if unknown</returns>
        static string GetKnownMacVersionName(Version version)
        {
            // 10.x is named by its minor number, and every 11.x is "Big Sur". Any other major
            // gives null.
            switch (version.Major)
            {
                // v10.x
                case 10:
                    switch (version.Minor)
                    {
                        case 15: return "Catalina";
                        case 14: return "Mojave";
                        case 13: return "High Sierra";
                        case 12: return "Sierra";
                        case 11: return "El Capitan";
                        case 10: return "Yosemite";
                        case 9: return "Mavericks";
                        case 8: return "Mountain Lion";
                        case 7: return "Lion";
                        case 6: return "Snow Leopard";
                        case 5: return "Leopard";
                        case 4: return "Tiger";
                        case 3: return "Panther";
                        case 2: return "Jaguar";
                        case 1: return "Puma";
                        case 0: return "Cheetah";
                        default: return null;
                    }

                case 11:
                    return "Big Sur";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the release name of the Windows version; no names are known.
        /// </summary>
        /// <param name="version">The machine's version of the OS</param>
        /// <returns>Always returns null</returns>
        static string GetKnownWindowsVersionName(Version version)
        {
            return null;
        }

        /// <summary>
        /// Capitalizes the first letter of the name and lowercases the rest.
        /// </summary>
        /// <param name="name">Name of the OS</param>
        /// <returns>Returns the normalized name</returns>
        static string NormalizeName(string name)
        {
            // An empty name is returned as it is, since upper-casing an empty string leaves it
            // empty.
            if (name.Length > 0)
            {
                // For example "UBUNTU" becomes "Ubuntu".
                return char.ToUpperInvariant(name[0]) + name.Substring(1).ToLowerInvariant();
            }

            return name.ToUpperInvariant();
        }

        /// <summary>
        /// Runs "<paramref name="fileName"/>" with the given <paramref name="arguments"/>, waits for it to exit
        /// and returns its standard output.
        /// </summary>
        /// <param name="fileName">Program to run</param>
        /// <param name="arguments">Arguments passed to <paramref name="fileName"/></param>
        /// <returns>Returns the output of the program, or an empty string if it could not be started</returns>
        static string LoadCredential(string fileName, string arguments)
        {
            // UseShellExecute must be false for standard output to be redirected.
            using (Process process = new Process()
            {
                StartInfo =
                {
                    FileName = fileName,
                    Arguments = arguments,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                },
            })
            {
                if (process.Start())
                {
                    // The wait is bounded at five seconds, but ReadToEnd still reads until the
                    // output stream closes.
                    process.WaitForExit(milliseconds: 5000);
                    string output = process.StandardOutput.ReadToEnd();
                    // TrimEnd with an empty array trims trailing whitespace, such as the final
                    // newline.
                    return output.TrimEnd(Array.Empty<char>());
                }
            }

            // Reached when Start reports that no new process was started.
            return string.Empty;
        }
    }
}
