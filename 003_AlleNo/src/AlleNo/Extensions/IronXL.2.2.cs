/*
 * Locates and reads configuration values, unpacks zip archives into a destination folder, and
 * describes where native package deployments come from. SettingLocator wraps a ConfigReader and
 * tries its own lookups: the reader's assembly search, JSON files next to the assembly, a custom
 * file, and environment variables. ConfigReader dispatches by file type to JSON or XML parsers and
 * can search app.config settings and recursive file scans. ZipExtractor writes archive entries to
 * disk, checks each target against the destination and skips files that already have the expected
 * length. Most user-facing text and file names come from StringResources, which loads an indexed
 * string table once from an embedded resource.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Xml;
using System.Linq;
using Microsoft.Extensions.Configuration;
using System.IO.Compression;
using System.Runtime.InteropServices;
using IronSoftware.Deployment;
using System.Collections;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Supplies the deployments to try for one package name and version, using the current runtime
    /// platform to pick a platform-specific variant.
    /// </summary>
    internal class NuGetDeploymentProvider : IDeploymentProvider
    {
        private readonly string _packageName;
        private readonly string _packageVersion;

        public NuGetDeploymentProvider(string packageName, string packageVersion)
        {
            _packageName = packageName;
            _packageVersion = packageVersion;
        }

        /// <summary>
        /// This is an iterator, so the destination check, the platform lookup and the logging all
        /// run only when a caller starts enumerating, not when the method is called. It yields the
        /// base package first and then the package whose name is the base name, a resource
        /// separator and the platform name. Each log line is written just before its item, so a
        /// consumer that stops after the first item never sees the second message.
        /// </summary>
        public IEnumerable<IDeployment> GetDeployments(string destination, Assembly assembly)
        {
            if (string.IsNullOrWhiteSpace(destination))
            {
                throw new ArgumentException(StringResources.Get(7112), StringResources.Get(6916));
            }
            // Read once per enumeration so both log lines and the second package name use the same
            // platform value.
            var platform = RuntimeInfo.GetPlatformName();
            Logger.Log($"{StringResources.Get(6923)}{_packageName}", ConsoleColor.DarkYellow);
            yield return new NuGetDeployment(destination, _packageName, _packageVersion);
            Logger.Log($"{StringResources.Get(6923)}{_packageName}{StringResources.Get(7019)}{platform}", ConsoleColor.DarkYellow);
            yield return new NuGetDeployment(destination, $"{_packageName}{StringResources.Get(7019)}{platform}", _packageVersion);
        }
    }

    /// <summary>
    /// Treats an existing local directory as an already-present deployment: there is nothing to
    /// deploy or clean up, and no assembly is loaded from it.
    /// </summary>
    internal class LocalDeployment : IDeployment
    {
        /// <summary>
        /// Both fields get the same constructor argument, so OriginalPath, Path, Name and
        /// ActualPath all report the same string unless a subclass overrides ActualPath.
        /// </summary>
        private readonly string _originalPath;
        private readonly string _path;

        public Assembly Assembly => null;

        public string OriginalPath => _originalPath;

        public virtual string ActualPath => Path;

        /// <summary>
        /// Depends only on the directory existing at the moment of the call, so the answer can
        /// change between calls if the directory is created or removed.
        /// </summary>
        public bool IsDeployed => Directory.Exists(Path);

        public string Name => Path;

        public string Path => _path;

        public LocalDeployment(string path)
        {
            _originalPath = path;
            _path = path;
        }

        public void Cleanup()
        {
        }

        public void Deploy()
        {
        }

        /// <summary>
        /// Builds the message from the path, the exception's own message and resource text, then
        /// hands it to MessageFormatter along with two more resource strings.
        /// </summary>
        public string GetErrorMessage(Exception exception)
        {
            return MessageFormatter.Format(StringResources.Get(6910) + Path + StringResources.Get(6679) + exception.Message + StringResources.Get(6674), StringResources.Get(6738), StringResources.Get(5631), null);
        }

        public override string ToString()
        {
            if (Path == null)
            {
                return StringResources.Get(5427);
            }
            return Path ?? "";
        }
    }

    /// <summary>
    /// Unpacks zip archives either from a file path or from an open stream; the two methods follow
    /// the same per-entry steps and wrap any failure in a DeploymentException.
    /// </summary>
    internal class ZipExtractor
    {
        public static void ExtractFile(string zipPath, string destination)
        {
            // Takes a monitor on the destination string object for the whole extraction, so calls
            // that pass that same instance run one after another.
            lock (destination)
            {
                try
                {
                    using (var fileStream = new FileStream(zipPath, FileMode.Open, FileAccess.Read))
                    {
                        using (var archive = new ZipArchive(fileStream))
                        {
                            var entries = archive.Entries;
                            foreach (var entry in entries)
                            {
                                // GetFullPath resolves any relative segments in the entry name
                                // before the containment check, so an entry such as "../x" is
                                // judged by where it would really land.
                                var targetPath = Path.GetFullPath(Path.Combine(destination, entry.FullName));
                                EnsureWithinDestination(targetPath, destination);
                                // The parent directory is created for every entry, including
                                // directory entries and empty files that are skipped just below,
                                // so empty folders from the archive still appear on disk.
                                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                                // Entries with zero length or an empty Name (directory entries end
                                // with a separator, giving an empty Name) are not written as
                                // files.
                                if (entry.Length != 0 && !string.IsNullOrEmpty(entry.Name))
                                {
                                    if (File.Exists(targetPath))
                                    {
                                        var existingLength = new FileInfo(targetPath).Length;
                                        // Length is the only check: a 1,024-byte file already on
                                        // disk is kept for a 1,024-byte entry even if its bytes
                                        // differ, while a 900-byte file is overwritten.
                                        if (existingLength == entry.Length)
                                        {
                                            continue;
                                        }
                                    }
                                    entry.ExtractToFile(targetPath, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure inside the try, including a failed containment check, reaches
                    // the caller as a DeploymentException carrying the original exception as its
                    // inner exception.
                    throw new DeploymentException(StringResources.Get(5502), ex);
                }
            }
        }

        /// <summary>
        /// Same steps as ExtractFile, but the caller owns the stream's position; ZipArchive is
        /// disposed here, which by default also disposes the stream passed in.
        /// </summary>
        public static void ExtractStream(Stream zipStream, string destination)
        {
            lock (destination)
            {
                try
                {
                    using (var archive = new ZipArchive(zipStream))
                    {
                        var entries = archive.Entries;
                        foreach (var entry in entries)
                        {
                            var targetPath = Path.GetFullPath(Path.Combine(destination, entry.FullName));
                            // On non-Windows platforms one resource string in the resolved path is
                            // replaced with another before the containment check and the write.
                            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                            {
                                targetPath = targetPath.Replace(StringResources.Get(5283), StringResources.Get(5281));
                            }
                            EnsureWithinDestination(targetPath, destination);
                            Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                            if (entry.Length != 0 && !string.IsNullOrEmpty(entry.Name))
                            {
                                if (File.Exists(targetPath))
                                {
                                    var existingLength = new FileInfo(targetPath).Length;
                                    if (existingLength == entry.Length)
                                    {
                                        continue;
                                    }
                                }
                                entry.ExtractToFile(targetPath, true);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new DeploymentException(StringResources.Get(5295), ex);
                }
            }
        }

        /// <summary>
        /// Accepts a target that is the destination itself or lies beneath it, and throws
        /// IOException for anything else. Paths compare case-insensitively on Windows and
        /// case-sensitively elsewhere.
        /// </summary>
        private static void EnsureWithinDestination(string targetPath, string destination)
        {
            var comparison = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // Trailing separators are trimmed so "/tmp/out/" and "/tmp/out" give the same base.
            var basePath = Path.GetFullPath(destination).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var fullTarget = Path.GetFullPath(targetPath);
            // The separator appended to the base stops sibling folders from matching: with base
            // "/tmp/out", "/tmp/out/a.dll" passes, while "/tmp/outer/a.dll" and "/tmp/a.dll"
            // throw.
            if (!string.Equals(fullTarget.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), basePath, comparison)
                && !fullTarget.StartsWith(basePath + Path.DirectorySeparatorChar, comparison))
            {
                throw new IOException("Archive entry resolves outside of the destination directory: " + targetPath);
            }
        }
    }

    /// <summary>
    /// Looks up one setting by key from several sources; the optional custom file is used only when
    /// both its path and type were supplied to the second constructor.
    /// </summary>
    internal class SettingLocator
    {
        private readonly IConfigReader _reader;
        private readonly string _customFilePath;
        private readonly ConfigFileType? _customFileType;

        public SettingLocator()
        {
            _reader = new ConfigReader();
        }

        public SettingLocator(string customFilePath, ConfigFileType customFileType) : this()
        {
            _customFilePath = customFilePath;
            _customFileType = customFileType;
        }

        /// <summary>
        /// Checks the known file names in the directory above the assembly's folder first, then the
        /// same names in the assembly's own folder, and returns the first non-empty value. Each
        /// file is parsed as JSON whatever its name, and an empty string comes back when nothing
        /// matches.
        /// </summary>
        public string ReadFromNearbyFiles(string key, Assembly assembly)
        {
            var assemblyDirectory = new DirectoryInfo(Path.GetDirectoryName(assembly.Location));
            var parentDirectory = assemblyDirectory.Parent.FullName;
            var value = "";
            foreach (var fileName in ConfigFiles.KnownFileNames)
            {
                if (TryReadFile(key, parentDirectory, fileName, out value))
                {
                    return value;
                }
            }
            foreach (var fileName in ConfigFiles.KnownFileNames)
            {
                if (TryReadFile(key, assemblyDirectory.FullName, fileName, out value))
                {
                    return value;
                }
            }
            return value;
        }

        /// <summary>
        /// The out value starts as an empty string, so a missing file gives false without touching
        /// the reader.
        /// </summary>
        private bool TryReadFile(string key, string directory, string fileName, out string value)
        {
            value = "";
            if (File.Exists(Path.Combine(directory, fileName)))
            {
                value = _reader.ReadValue(key, Path.Combine(directory, fileName), ConfigFileType.Json);
            }
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The reader's own FindValue search has priority, and the nearby-file search runs only
        /// when it returns null or empty.
        /// </summary>
        private bool TryReadFromAssembly(string key, Assembly assembly, out string value)
        {
            value = _reader.FindValue(key, assembly);
            if (string.IsNullOrEmpty(value))
            {
                value = ReadFromNearbyFiles(key, assembly);
            }
            return !string.IsNullOrEmpty(value);
        }

        private bool TryReadFromCustomFile(string key, out string value)
        {
            value = "";
            if (_customFilePath != null && _customFileType != null)
            {
                value = _reader.ReadValue(key, _customFilePath, _customFileType.Value);
            }
            return !string.IsNullOrEmpty(value);
        }

        private bool TryReadFromEnvironment(string key, out string value)
        {
            value = "";
            if (string.IsNullOrWhiteSpace(value))
            {
                value = Environment.GetEnvironmentVariable(key);
            }
            return !string.IsNullOrEmpty(value);
        }
    }

    /// <summary>
    /// Reads a single key from JSON or XML configuration files and can search several sets of
    /// locations, each returning on the first non-blank hit.
    /// </summary>
    internal class ConfigReader : IConfigReader
    {
        /// <summary>
        /// Any file type other than Json or Xml yields an empty string rather than an error.
        /// </summary>
        public string ReadValue(string key, string filePath, ConfigFileType fileType)
        {
            switch (fileType)
            {
                case ConfigFileType.Json:
                    return ReadJsonValue(key, filePath);
                case ConfigFileType.Xml:
                    return ReadXmlValue(key, filePath);
                default:
                    return "";
            }
        }

        /// <summary>
        /// The known file names are relative, so they resolve against the process's current working
        /// directory, and the first file holding a non-blank value wins.
        /// </summary>
        private bool TryReadFromKnownFiles(string key, out string value)
        {
            value = null;
            foreach (var fileName in ConfigFiles.KnownFileNames)
            {
                if (File.Exists(fileName))
                {
                    value = ReadValue(key, fileName, ConfigFileType.Json);
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return true;
                    }
                }
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Tries three sources in order: the typed appSettings entry from the opened configuration,
        /// a raw XML scan of that configuration's file, and finally the process-wide
        /// ConfigurationManager.AppSettings. Exceptions are logged rather than thrown, and a value
        /// that is only whitespace counts as not found.
        /// </summary>
        private bool TryReadFromAppSettings(string key, Assembly assembly, ConfigurationUserLevel userLevel, out string value)
        {
            value = null;
            try
            {
                // The configuration is opened from the assembly's location only when an assembly
                // is given and the user level is None; otherwise the configuration for the
                // requested user level is opened.
                var configuration = assembly != null && userLevel == ConfigurationUserLevel.None ? ConfigurationManager.OpenExeConfiguration(assembly.Location) : ConfigurationManager.OpenExeConfiguration(userLevel);
                if (configuration == null)
                {
                    return false;
                }
                var appSettings = configuration?.AppSettings;
                if (appSettings == null)
                {
                    return false;
                }
                // SingleOrDefault throws if the key is defined more than once; the catch below
                // logs that and the method returns false because value is still null.
                value = appSettings?.Settings?.OfType<KeyValueConfigurationElement>()?.SingleOrDefault(setting => setting.Key == key)?.Value;
                if (!string.IsNullOrEmpty(value))
                {
                    return true;
                }
                value = ReadXmlValue(key, configuration?.FilePath);
                if (string.IsNullOrEmpty(value))
                {
                    value = ConfigurationManager.AppSettings[key];
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{StringResources.Get(5241)}{key}{StringResources.Get(6123)}{ex.Message}", ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Scans every XML file found by FindConfigFiles in order and stops at the first non-blank
        /// value; scan or read errors are logged and give false.
        /// </summary>
        private bool TryReadFromXmlFiles(string key, Assembly assembly, out string value)
        {
            value = "";
            try
            {
                List<string> files;
                if (!FindConfigFiles(ConfigFileType.Xml, assembly, out files))
                {
                    return false;
                }
                foreach (var file in files)
                {
                    value = ReadXmlValue(key, file);
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{StringResources.Get(5934)}{key}{StringResources.Get(5889)}{ex.Message}", ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// The JSON counterpart of TryReadFromXmlFiles, with the same first-match order and error
        /// handling.
        /// </summary>
        private bool TryReadFromJsonFiles(string key, Assembly assembly, out string value)
        {
            value = "";
            try
            {
                List<string> files;
                if (!FindConfigFiles(ConfigFileType.Json, assembly, out files))
                {
                    return false;
                }
                foreach (var file in files)
                {
                    value = ReadJsonValue(key, file);
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{StringResources.Get(5913)}{key}{StringResources.Get(6003)}{ex.Message}", ConsoleColor.DarkYellow);
            }
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Collects matching files recursively from three roots: the assembly's folder, the current
        /// directory and the application base directory. When these roots overlap, the same file is
        /// listed more than once and is read more than once by callers. The search pattern is a
        /// resource prefix followed by the extension for the file type.
        /// </summary>
        private static bool FindConfigFiles(ConfigFileType fileType, Assembly assembly, out List<string> files)
        {
            files = new List<string>();
            files.AddRange(Directory.EnumerateFiles(Path.GetDirectoryName(assembly.Location), StringResources.Get(5971) + ConfigFiles.FileExtensions.GetExtension(fileType), SearchOption.AllDirectories));
            files.AddRange(Directory.EnumerateFiles(Directory.GetCurrentDirectory(), StringResources.Get(5971) + ConfigFiles.FileExtensions.GetExtension(fileType), SearchOption.AllDirectories));
            files.AddRange(Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, StringResources.Get(5971) + ConfigFiles.FileExtensions.GetExtension(fileType), SearchOption.AllDirectories));
            return files?.Count() > 0;
        }

        /// <summary>
        /// Builds a fresh configuration from the file on each call, so changes on disk are seen on
        /// the next lookup. A missing key makes GetValue return null, so callers may receive null
        /// as well as an empty string.
        /// </summary>
        private static string ReadJsonValue(string key, string filePath)
        {
            var value = "";
            try
            {
                if (File.Exists(filePath))
                {
                    var builder = new Microsoft.Extensions.Configuration.ConfigurationBuilder().AddJsonFile(filePath);
                    var root = builder.Build();
                    value = root.GetValue<string>(key);
                }
            }
            catch (Exception ex)
            {
                // Parse errors are reported only when the logging mode equals a value from
                // NumberTable; otherwise they are swallowed and the empty result is returned.
                if ((int)Logger.LoggingMode == NumberTable.Get(11))
                {
                    Logger.Log(StringResources.Get(5982) + key + StringResources.Get(5792) + filePath + StringResources.Get(5766) + ex.Message, (ConsoleColor)NumberTable.Get(33));
                }
            }
            return value;
        }

        /// <summary>
        /// Walks every node of the document and reads the key and value attributes from elements
        /// with one resource name. Because the loop never stops early, a key that appears twice
        /// yields the value of its last occurrence.
        /// </summary>
        private static string ReadXmlValue(string key, string filePath)
        {
            var value = "";
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return value;
            }
            try
            {
                using var reader = XmlReader.Create(filePath);
                while (reader.Read())
                {
                    if (reader.Name.Equals(StringResources.Get(5762)))
                    {
                        var settingKey = reader.GetAttribute(StringResources.Get(5774));
                        if (settingKey == key)
                        {
                            value = reader.GetAttribute(StringResources.Get(5857));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if ((int)Logger.LoggingMode == NumberTable.Get(11))
                {
                    Logger.Log(StringResources.Get(5826) + key + StringResources.Get(5851) + filePath + StringResources.Get(5689) + ex.Message, (ConsoleColor)NumberTable.Get(33));
                }
            }
            return value;
        }

        /// <summary>
        /// Maps the input to a fixed integer: the input is first offset by a constant, the listed
        /// offsets return their own values, and every other offset takes the default branch.
        /// </summary>
        internal static int SelectCode(int value)
        {
            switch (value - unchecked((-1028015547 ^ -307300404) - 434486266 + -355570017))
            {
                case 13:
                    return ~(unchecked(~(-238412209 + -267861693) - -63692801) ^ 569966713);
                case 8:
                    return unchecked(638928419 - 348570916 + 158335382 - 448692907);
                case 0:
                    return unchecked(-(908044949) - -684211571 + 223833375);
                case 14:
                    return unchecked(((385813098 ^ 163224217) - 389359263 ^ 416501031) + -281225077);
                case 5:
                    return 108782813 ^ -108782788;
                case 10:
                    return unchecked(-(~-65 >> 1));
                case 7:
                    return unchecked(-(64)) >> 6;
                case 11:
                    return ~unchecked(675420336 + -675420313) >> 2;
                case 4:
                    return unchecked((321122111 ^ 34510832) - 288192775) >> 3;
                case 6:
                    return (unchecked(-792896547 + 410190854) ^ 382705683) >> 1;
                case 1:
                    return unchecked((~(945708204 ^ -172771694) ^ -623771636) + -82423531) ^ 472488192;
                case 24:
                    return ~(-944118483 ^ -571486101) ^ 441857349;
                case 22:
                    return unchecked(-(40)) >> 3;
                case 18:
                    return unchecked(-763523145 + 572759044 - -190755909) >> 6;
                default:
                    return unchecked((~(~233675374 - 384045672) >> 1) - 308860524);
            }
        }
    }

    /// <summary>
    /// Holds the known configuration file names and the mapping from file type to extension.
    /// </summary>
    internal static class ConfigFiles
    {
        /// <summary>
        /// Returns the shared list itself, not a copy, so a caller that changes it changes the
        /// names used by every later search.
        /// </summary>
        public static List<string> KnownFileNames => knownFileNames;

        private static readonly List<string> knownFileNames = new List<string>() { StringResources.Get(5715), StringResources.Get(4526), StringResources.Get(4481), StringResources.Get(4581) };

        public static class FileExtensions
        {
            public const string Config = "config";
            public const string Json = "json";

            /// <summary>
            /// Returns resource-table strings for Json and Xml and null for any other type.
            /// </summary>
            public static string GetExtension(ConfigFileType fileType)
            {
                switch (fileType)
                {
                    case ConfigFileType.Json:
                        return StringResources.Get(4606);
                    case ConfigFileType.Xml:
                        return StringResources.Get(4545);
                    default:
                        return null;
                }
            }
        }
    }

    /// <summary>
    /// Serves text by integer id from a table built on first use from an embedded resource.
    /// </summary>
    internal sealed class StringResources
    {
        /// <summary>
        /// The first call triggers Table's static constructor. An id with no entry makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public static string Get(int id) => Table.Instance.Lookup(id);

        /// <summary>
        /// Builds the embedded resource name by XOR-ing characters of a fixed array with a constant
        /// and the seed, working from the end of the array down to a computed lower bound.
        /// </summary>
        public static string GetResourceName(int seed)
        {
            var chars = "Õ÷ëÓÁ".ToCharArray();
            var index = chars.Length;
            while ((index -= unchecked(-(262931501 ^ -262931502))) >= (~unchecked(-(631072141 ^ 600556971)) ^ 106340389) >> 5)
            {
                chars[index] = (char)(chars[index] ^ ~unchecked(-~-460586475 + 460586340) ^ seed);
            }
            return new string(chars);
        }

        private sealed class Table
        {
            private static readonly ResourceNameProvider resourceNameProvider;
            public static readonly Table Instance;
            private Dictionary<int, string> strings;

            /// <summary>
            /// The order is required: the private constructor calls resourceNameProvider, so
            /// assigning Instance first would invoke a null delegate.
            /// </summary>
            static Table()
            {
                resourceNameProvider = GetResourceName;
                Instance = new Table();
            }

            /// <summary>
            /// Opens the manifest resource named by the provider and passes its stream through
            /// ResourceStreams.Unpack before the table is read.
            /// </summary>
            private Table() : this(ResourceStreams.Unpack(typeof(Table).GetTypeInfo().Assembly.GetManifestResourceStream(resourceNameProvider.Invoke(unchecked(~-112487053 - 112487052)))))
            {
            }

            /// <summary>
            /// Reads length-prefixed strings until the end of the stream. Each key is derived from
            /// the stream position just before its string is read, adjusted by a fixed expression,
            /// so ids follow the byte offsets in the resource. A repeated key would make Add throw.
            /// </summary>
            private Table(Stream stream)
            {
                var length = stream.Length;
                strings = new Dictionary<int, string>();
                var reader = new BinaryReader(stream);
                while (stream.Position < length)
                {
                    strings.Add(unchecked(unchecked((int)stream.Position + ~-(639799012 + -639799000 << 2)) ^ ~(558382651 - -6118424) + 564533243), reader.ReadString());
                }
            }

            public string Lookup(int id)
            {
                return strings[id];
            }
        }

        private delegate string ResourceNameProvider(int seed);
    }
}
