/*
 * Builds a record of the running operating system: a lowercase id, a display name, a parsed
 * Version and an extra string. Three static factories fill it. wlsrkc reads a key-value text file
 * and keeps the first name line and the first version line. wlsrkd and wlsrke take the version
 * from Environment.OSVersion and map it through switch tables. Each factory returns null when it
 * cannot get a version, which lets koirke.rjntal try another source or fall back. Private helpers
 * capitalise the name and run an external process, returning its trimmed standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using JObject = Newtonsoft.Json.Linq.hlm;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Immutable holder: each field is set once in the constructor and exposed through a read-only
    /// property.
    /// </summary>
    internal class koirkd
    {
        private readonly string platformName;
        private readonly string rid;
        private readonly Version platformVersion;
        /// <summary>
        /// Never null: the constructor turns a missing argument into an empty string, so callers
        /// can test or concatenate it without a null check.
        /// </summary>
        private readonly string platformVersionStr;

        public string igmtgp
        {
            get { return this.platformName; }
        }

        public string igmtgq
        {
            get { return this.rid; }
        }

        public Version igmtgr
        {
            get { return this.platformVersion; }
        }

        public string igmtgs
        {
            get { return this.platformVersionStr; }
        }

        /// <summary>
        /// The id comes first and the display name second; wlsrkc passes the lowercased name as the
        /// id and the original-case name as platformName.
        /// </summary>
        internal koirkd(string rid, string platformName, Version platformVersion, string platformVersionStr = null)
        {
            this.platformName = platformName;
            this.rid = rid;
            this.platformVersion = platformVersion;
            this.platformVersionStr = platformVersionStr ?? String.Empty;
        }

        public override string ToString()
        {
            // The format pattern receives eight arguments, a label then a value for each of name,
            // id, version and extra string, in that order.
            return string.Format(koirlz.kqgmhs(20665), koirlz.kqgmhs(20491), igmtgp, koirlz.kqgmhs(20517), igmtgq, koirlz.kqgmhs(20534), igmtgr, koirlz.kqgmhs(20581), igmtgs);
        }

        public static koirkd wlsrkc()
        {
            // A true result means Version.TryParse succeeded, so osName and osVersion are both
            // set; on false a null record is returned rather than a partial one.
            bool success = wlsrkg(out string osName, out Version osVersion);
            // GetOperatingSysRid returns null for unmapped names or majors, and the constructor
            // stores that as an empty string.
            return success ? new koirkd(osName.ToLowerInvariant(), osName, osVersion, GetOperatingSysRid(osName, osVersion)) : null;
        }

        public static koirkd wlsrkd()
        {
            var osVersion = wlsrki();
            // Returns null only when the runtime reports no version; an unmapped version still
            // yields a record, with an empty extra string.
            return osVersion != null ? new koirkd(koirlz.kqgmhs(20593), koirlz.kqgmhs(20877), osVersion, GetOperatingSysRidOld(osVersion)) : null;
        }
        public static koirkd wlsrke()
        {
            var osVersion = wlsrkf();
            // GetOperatingSysRidOldAlt returns null for every input, so records from this path
            // always have an empty igmtgs.
            return osVersion != null ? new koirkd(koirlz.kqgmhs(20871), koirlz.kqgmhs(20865), osVersion, GetOperatingSysRidOldAlt(osVersion)) : null;
        }

        internal static Version wlsrkf()
        {
            return Environment.OSVersion.Version;
        }

        /// <summary>
        /// Returns false when the file is missing, when either line is absent, or when the version
        /// text does not parse. osName can already be set on a false return, while osVersion is
        /// then null, so callers must check the result before using either.
        /// </summary>
        internal static bool wlsrkg(out string osName, out Version osVersion)
        {
            osName = null;
            osVersion = null;

            var etcOsRelease = koirlz.kqgmhs(20950);

            if (File.Exists(etcOsRelease))
            {
                string[] osReleaseLines = File.ReadAllLines(etcOsRelease);

                string versionPrefix = null;
                string versionId = null;

                foreach (var line in osReleaseLines)
                {
                    // The versionPrefix == null guard makes the first matching line win; later
                    // lines with the same prefix are ignored.
                    if (versionPrefix == null && line.StartsWith(koirlz.kqgmhs(20782), StringComparison.OrdinalIgnoreCase))
                    {
                        // The value starts at a fixed offset of three characters, which does not
                        // depend on the length of the prefix tested above.
                        string osNameFromFile = line.Substring(3);
                        // Trim strips the two given characters only at the ends, while Replace
                        // removes every occurrence of the substring anywhere in the value.
                        osNameFromFile = osNameFromFile.Trim((char)koirma.kqgmhv(689), (char)koirma.kqgmhv(38)).Replace(koirlz.kqgmhs(20776), string.Empty);
                        versionPrefix = UppercaseFirstCharacter(osNameFromFile);
                    }
                    if (versionId == null && line.StartsWith(koirlz.kqgmhs(20774), StringComparison.OrdinalIgnoreCase))
                    {
                        // Unlike the name, the version offset comes from koirma.kqgmhv(22) rather
                        // than a literal.
                        string osVersionFromFile = line.Substring(koirma.kqgmhv(22));
                        versionId = osVersionFromFile.Trim((char)koirma.kqgmhv(689), (char)koirma.kqgmhv(38)).Replace(koirlz.kqgmhs(20776), string.Empty);
                    }

                    if (versionPrefix != null && versionId != null)
                    {
                        // An empty name, for example a value made only of trimmed characters,
                        // falls back to a fixed default, so osName is never empty when the method
                        // returns true.
                        osName = String.IsNullOrEmpty(versionPrefix) ? koirlz.kqgmhs(20829) : versionPrefix;

                        versionId = String.IsNullOrEmpty(versionId) ? koirlz.kqgmhs(20819) : versionId;

                        // The fixed suffix is added only when the text lacks the searched
                        // substring (case-insensitive), so the text reaching Version.TryParse is
                        // adjusted first.
                        if (versionId.IndexOf(koirlz.kqgmhs(20848), StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            versionId += koirlz.kqgmhs(11916);
                        }

                        if (Version.TryParse(versionId, out osVersion))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Compares the lowercased name with two fixed strings and chooses by major version; any
        /// other name or major gives null. Example: a name matching the first string with major 9
        /// returns the second entry of that switch.
        /// </summary>
        private static string GetOperatingSysRid(string osName, Version osVersion)
        {
            string lowerName = osName.ToLowerInvariant();

            if (lowerName == koirlz.kqgmhs(11973))
            {
                switch (osVersion.Major)
                {
                    case 10:
                        return koirlz.kqgmhs(11795);

                    case 9:
                        return koirlz.kqgmhs(11820);

                    case 8:
                        return koirlz.kqgmhs(11812);

                    default:
                        return null;
                }
            }

            if (lowerName == koirlz.kqgmhs(12024))
            {
                // Switches on the major minus an offset from koirma.kqgmhv(31), so only
                // differences of 0, 2 and 4 map to a value. Example: a major two above the offset
                // takes case 2; odd and negative differences give null.
                switch (osVersion.Major - koirma.kqgmhv(31))
                {
                    case 0:
                        return koirlz.kqgmhs(11837);

                    case 2:
                        return koirlz.kqgmhs(11830);

                    case 4:
                        return koirlz.kqgmhs(11855);

                    default:
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Same source as wlsrkf; wlsrkd uses this one.
        /// </summary>
        internal static Version wlsrki()
        {
            return Environment.OSVersion.Version;
        }
        /// <summary>
        /// Runs a command and parses its output with JObject (aliased to hlm). It takes the first
        /// element of one property, then a field of that element. RunCommand errors are swallowed,
        /// but JObject.Parse sits outside the try, so output that is not valid JSON throws instead
        /// of returning false.
        /// </summary>
        private static bool TryGetMacOSVersionFromPlist(out Version version)
        {
            version = null;
            string plistText = null;
            try
            {
                plistText = RunCommand(koirlz.kqgmhs(11849), koirlz.kqgmhs(11892));
            }
            catch { }

            if (String.IsNullOrEmpty(plistText))
            {
                return false;
            }

            var plist = JObject.Parse(plistText);
            var versions = plist[koirlz.kqgmhs(12202)]?.FirstOrDefault();
            var productVersionToken = versions?[koirlz.kqgmhs(12265)];

            string productVersionStr = productVersionToken?.ToString();
            if (String.IsNullOrEmpty(productVersionStr))
            {
                return false;
            }

            // ElementAtOrDefault(1) keeps the second non-empty piece. With fewer than two pieces
            // it is null and the method returns false.
            string versionNr = productVersionStr.Split(new[] { (char)koirma.kqgmhv(25) }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);
            if (!String.IsNullOrEmpty(versionNr))
            {
                return Version.TryParse(versionNr, out version);
            }

            return false;
        }
        /// <summary>
        /// When the process fails to start, RunCommand returns String.Empty rather than null, so
        /// the text still reaches TryParse, which fails and gives false.
        /// </summary>
        private static bool TryGetMacOSVersionFromCommandLine(out Version version)
        {
            version = null;
            string versionStr = null;

            try
            {
                versionStr = RunCommand(koirlz.kqgmhs(11395), koirlz.kqgmhs(11419));
            }
            catch { }

            return versionStr != null ? Version.TryParse(versionStr, out version) : false;
        }
        /// <summary>
        /// When the major equals koirma.kqgmhv(19), each minor from 0 to 15 has its own string and
        /// any other minor gives null. When the major equals koirma.kqgmhv(22), one string is
        /// returned whatever the minor.
        /// </summary>
        private static string GetOperatingSysRidOld(Version osVersion)
        {
            if (osVersion.Major == koirma.kqgmhv(19))
            {
                switch (osVersion.Minor)
                {
                    case 15:
                        return koirlz.kqgmhs(11479);

                    case 14:
                        return koirlz.kqgmhs(11499);

                    case 13:
                        return koirlz.kqgmhs(11507);

                    case 12:
                        return koirlz.kqgmhs(11324);

                    case 11:
                        return koirlz.kqgmhs(11313);

                    case 10:
                        return koirlz.kqgmhs(11669);

                    case 9:
                        return koirlz.kqgmhs(11773);

                    case 8:
                        return koirlz.kqgmhs(11537);

                    case 7:
                        return koirlz.kqgmhs(11556);

                    case 6:
                        return koirlz.kqgmhs(11583);

                    case 5:
                        return koirlz.kqgmhs(11571);

                    case 4:
                        return koirlz.kqgmhs(11595);

                    case 3:
                        return koirlz.kqgmhs(11589);

                    case 2:
                        return koirlz.kqgmhs(11613);

                    case 1:
                        return koirlz.kqgmhs(11606);

                    case 0:
                        return koirlz.kqgmhs(11601);

                    default:
                        return null;
                }
            }
            else if (osVersion.Major == koirma.kqgmhv(22))
            {
                return koirlz.kqgmhs(11435);
            }

            return null;
        }

        private static string GetOperatingSysRidOldAlt(Version osVersion)
        {
            return null;
        }
        /// <summary>
        /// Example: "aBC" becomes "Abc". A one-character string is simply uppercased and an empty
        /// string stays empty; null throws.
        /// </summary>
        private static string UppercaseFirstCharacter(string str)
        {
            if (str.Length > 1)
            {
                return char.ToUpperInvariant(str[0]) + str.Substring(1).ToLowerInvariant();
            }
            else
            {
                return str.ToUpperInvariant();
            }
        }
        /// <summary>
        /// UseShellExecute must be false for RedirectStandardOutput to work. Process.Start throws
        /// when the file cannot be run, which is why callers wrap this in try/catch.
        /// </summary>
        private static string RunCommand(string fileName, string arguments)
        {
            var p = new Process();
            p.StartInfo = new ProcessStartInfo
            {
                FileName = fileName,
                Arguments = arguments,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };

            // The using disposes the Process on both return paths.
            using (var process = p)
            {
                if (process.Start())
                {
                    // Waits at most koirma.kqgmhv(690) milliseconds. ReadToEnd then blocks until
                    // the output stream closes, and trailing whitespace such as a final newline is
                    // removed.
                    process.WaitForExit(koirma.kqgmhv(690));
                    string output = process.StandardOutput.ReadToEnd();
                    return output.TrimEnd();
                }
            }

            return String.Empty;
        }

    }
}
