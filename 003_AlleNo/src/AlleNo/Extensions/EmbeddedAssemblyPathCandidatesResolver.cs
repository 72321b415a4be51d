/*
 * Resolves a configuration value by key through a fixed chain of sources, returning the first
 * non-empty hit. The chain starts with a JSON read of each existing path in
 * LibraryPaths.SearchScope. It then checks the exe configuration at the None, PerUserRoaming and
 * PerUserRoamingAndLocal levels, then the given assembly's own configuration. Last come JSON and
 * then XML files found beneath the assembly's folder or the current directory. Most read failures
 * are logged through IronSoftware.Logger and treated as no value, so a missing key ends as
 * whatever the XML search leaves, an empty string or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using AlleNo.Extensions.Paths;
using IronSoftware;



namespace AlleNo.Extensions
{
    internal sealed class EmbeddedAssemblyPathCandidatesResolver : PathCandidatesResolver
    {
        /// <summary>
        /// Dispatches on the file type; any type other than Json or Xml gives an empty string
        /// without touching the file.
        /// </summary>
        public string GetSetting(string key, string path, ConfigFileType type)
        {
            string result;

            if (type == ConfigFileType.Json)
                result = ReadJsonSetting(key, path);
            else if (type == ConfigFileType.Xml)
                result = ReadXmlSetting(key, path);
            else
                result = "";

            return result;
        }

        /// <summary>
        /// Earlier sources win, so a key in a SearchScope file overrides the same key in any exe
        /// configuration or discovered file. The last step's result is returned whether or not it
        /// succeeded.
        /// </summary>
        public override string GetPathFromConfig(string configName, Assembly assembly)
        {
            string resolved;

            if (this.GetPathFromConfig(configName, out resolved))
                return resolved;

            if (this.TryGetFromExeConfiguration(configName, null, ConfigurationUserLevel.None, out resolved))
                return resolved;

            if (this.TryGetFromExeConfiguration(configName, null, ConfigurationUserLevel.PerUserRoaming, out resolved))
                return resolved;

            if (this.TryGetFromExeConfiguration(configName, null, ConfigurationUserLevel.PerUserRoamingAndLocal, out resolved))
                return resolved;

            if (this.TryGetFromExeConfiguration(configName, assembly, ConfigurationUserLevel.None, out resolved))
                return resolved;

            if (this.TryGetFromJsonFiles(configName, assembly, out resolved))
                return resolved;

            this.TryGetFromXmlFiles(configName, assembly, out resolved);

            return resolved;
        }

        /// <summary>
        /// Reads every existing SearchScope path as JSON, in list order, stopping at the first
        /// non-empty value; paths that don't exist are skipped.
        /// </summary>
        private bool GetPathFromConfig(string key, out string result)
        {
            result = "";
            foreach (var scope in LibraryPaths.SearchScope)
            {
                if (File.Exists(scope))
                {
                    result = GetSetting(key, scope, ConfigFileType.Json);
                    if (!string.IsNullOrEmpty(result))
                        return true;
                }
            }

            return !string.IsNullOrWhiteSpace(result);
        }

        private bool TryGetFromExeConfiguration(string key, Assembly assembly, ConfigurationUserLevel userLevel, out string result)
        {
            Configuration configuration;

            result = "";

            // A supplied assembly is used only at the None level, opening the configuration beside
            // that assembly's location; otherwise the level alone picks the file. This open
            // happens outside the try block, so its exceptions reach the caller.
            if (assembly != null && userLevel == ConfigurationUserLevel.None)
                configuration = ConfigurationManager.OpenExeConfiguration(assembly.Location);
            else
                configuration = ConfigurationManager.OpenExeConfiguration(userLevel);

            try
            {
                var appSettings = configuration.AppSettings;
                // SingleOrDefault throws when the key appears more than once; that exception is
                // caught and logged, and the method falls through to the raw XML read below.
                var value = appSettings == null
                    ? null
                    : appSettings.Settings.OfType<KeyValueConfigurationElement>().SingleOrDefault(x => x.Key == key)?.Value;

                result = value;
                if (!string.IsNullOrEmpty(result))
                    return true;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(string.Concat(
                    "An error occurred fetching '", key,
                    "' with assembly = '", assembly?.Location,
                    "' and user level ", string.Format("'{0}'", userLevel)), ex, ConsoleColor.DarkRed);
            }

            // ReadXmlSetting returns an empty string when the key is absent and null only when a
            // matching add element has no value attribute, so only then is the process-wide
            // ConfigurationManager.AppSettings consulted.
            var resolved = ReadXmlSetting(key, configuration.FilePath);
            if (resolved == null)
                resolved = ConfigurationManager.AppSettings[key];

            result = resolved;

            return !string.IsNullOrWhiteSpace(result);
        }

        /// <summary>
        /// Returns false with an empty result when no files match; otherwise scans them in
        /// enumeration order and keeps the first non-whitespace value. Any exception, including one
        /// from the file search, is logged and swallowed.
        /// </summary>
        private bool TryGetFromXmlFiles(string key, Assembly assembly, out string result)
        {
            result = "";
            try
            {
                List<string> files;

                if (!TryFindConfigFiles(ConfigFileType.Xml, assembly, out files))
                    return false;

                foreach (var file in files)
                {
                    result = ReadXmlSetting(key, file);
                    if (!string.IsNullOrWhiteSpace(result))
                        return true;
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("An error occurred searching xml configuration files", ex, ConsoleColor.DarkRed);
            }

            return !string.IsNullOrWhiteSpace(result);
        }

        /// <summary>
        /// Same search as TryGetFromXmlFiles, but over JSON files read through ReadJsonSetting.
        /// </summary>
        private bool TryGetFromJsonFiles(string key, Assembly assembly, out string result)
        {
            result = "";
            try
            {
                List<string> files;

                if (!TryFindConfigFiles(ConfigFileType.Json, assembly, out files))
                    return false;

                foreach (var file in files)
                {
                    result = ReadJsonSetting(key, file);
                    if (!string.IsNullOrWhiteSpace(result))
                        return true;
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("An error occurred searching json configuration files", ex, ConsoleColor.DarkRed);
            }

            return !string.IsNullOrWhiteSpace(result);
        }

        /// <summary>
        /// Searches the assembly's folder and all subfolders for names ending in the type's suffix,
        /// e.g. "*json" for Json and "*config" for Xml, so a name like app.exe.config matches. Only
        /// if none are found does it search the current directory tree. assembly.Location is read
        /// unconditionally, so both file searches need a non-null assembly.
        /// </summary>
        private static bool TryFindConfigFiles(ConfigFileType type, Assembly assembly, out List<string> files)
        {
            files = Directory.EnumerateFiles(Path.GetDirectoryName(assembly.Location),
                "*" + LibraryPaths.Config.AddExtension(type), SearchOption.AllDirectories).ToList();

            if (files == null || files.Count == 0)
                files = Directory.EnumerateFiles(Directory.GetCurrentDirectory(),
                    "*" + LibraryPaths.Config.AddExtension(type), SearchOption.AllDirectories).ToList();

            return files != null && files.Count > 0;
        }

        /// <summary>
        /// Builds a one-off configuration from a single JSON file and reads the key as a string,
        /// with nested keys given as colon-separated paths. A missing file leaves the empty string,
        /// and read or parse errors are logged as warnings rather than thrown.
        /// </summary>
        private static string ReadJsonSetting(string key, string path)
        {
            IConfigurationBuilder builder;
            IConfigurationRoot configuration;
            var result = "";

            try
            {
                if (File.Exists(path))
                {
                    builder = JsonConfigurationExtensions.AddJsonFile(new ConfigurationBuilder(), path);
                    configuration = builder.Build();
                    result = ConfigurationBinder.GetValue<string>(configuration, key);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Could not read '" + path + "': " + ex.Message, ConsoleColor.DarkYellow);
            }

            return result;
        }

        /// <summary>
        /// Streams the whole document and checks every element named add at any depth, so when
        /// several carry the same key the last one's value wins. An unreadable file is logged and
        /// yields the empty string.
        /// </summary>
        private static string ReadXmlSetting(string key, string path)
        {
            var result = "";

            try
            {
                using (var reader = XmlReader.Create(path))
                {
                    while (reader.Read())
                    {
                        if (reader.Name.Equals("add"))
                        {
                            var settingKey = reader.GetAttribute("key");
                            if (settingKey == key)
                                result = reader.GetAttribute("value");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Could not read '" + path + "': " + ex.Message, ConsoleColor.DarkYellow);
            }

            return result;
        }
    }
}
