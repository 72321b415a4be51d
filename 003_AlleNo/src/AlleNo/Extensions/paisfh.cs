/*
 * Reads one string setting by key, either from a JSON file through
 * Microsoft.Extensions.Configuration or by scanning an XML config file for matching elements.
 * sqoiav picks the reader by paisfj file type. Each private Try helper applies one search: the
 * paisfi file list, ConfigurationManager app settings, the exe configuration, or files found
 * recursively near the assembly. A helper reports success only for a non-blank out value.
 * Exceptions are caught and logged, not rethrown, so a failed lookup looks like a missing key.
 */
using IronSoftware;
using Microsoft.Extensions.Configuration;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace AlleNo.Extensions;

internal class paisfh : paisfk {
    /// <summary>
    /// A missing JSON key yields null and an unknown file type yields an empty string; the callers
    /// here test with IsNullOrEmpty or IsNullOrWhiteSpace, which treat both as a miss.
    /// </summary>
    public string sqoiav(string key, string path, paisfj fileType) {
        var file = fileType switch {
            paisfj.kuiqtm => ReadJsonValue(key, path),
            paisfj.lkehrn => ReadXmlAppSetting(key, path),
            _ => "",
        };
        return file;
    }

    private bool TryReadFromStandardConfigFiles(string key, out string value) {
        value = null;
        foreach (var configFile in paisfi.hyxxmv) {
            // File.Exists resolves a relative name against the current directory. The first file
            // giving a non-blank value wins, in paisfi list order.
            if (File.Exists(configFile)) {
                value = sqoiav(key, configFile, paisfj.kuiqtm);
                if (!string.IsNullOrWhiteSpace(value)) {
                    return true;
                }
            }
        }

        return string.IsNullOrWhiteSpace(value) == false;
    }

    private bool TryReadFromAppSettings(string key, out string value) {
        value = null;
        try {
            // The AppSettings indexer returns null for a missing key, and failures reading the
            // configuration are logged and end as false.
            value = System.Configuration.ConfigurationManager.AppSettings[key];
            if (!string.IsNullOrWhiteSpace(value)) {
                return true;
            }
        } catch (Exception ex) {
            Logger.Log(paisfl.wxhjsy(208)
                + key
                + paisfl.wxhjsy(234)
                + ex.Message, ConsoleColor.DarkYellow);
        }

        return string.IsNullOrWhiteSpace(value) == false;
    }

    private bool TryReadFromExeConfiguration(string key, Assembly assembly, ConfigurationUserLevel userLevel, out string value) {
        value = null;
        try {
            // The assembly's own config file is opened only for ConfigurationUserLevel.None with a
            // non-null assembly; otherwise the configuration for userLevel is opened.
            Configuration config = (assembly != null && userLevel == ConfigurationUserLevel.None)
                ? System.Configuration.ConfigurationManager.OpenExeConfiguration(assembly.Location)
                : System.Configuration.ConfigurationManager.OpenExeConfiguration(userLevel);

            if (config == null) {
                return false;
            }

            var appSettings = config?.AppSettings;
            if (appSettings == null) {
                return false;
            }

            // SingleOrDefault throws if the key occurs twice. That exception lands in the catch
            // below and is logged, and the method returns false.
            var kv = appSettings?.Settings?.OfType<KeyValueConfigurationElement>().SingleOrDefault(e => e.Key == key)?.Value;
            value = kv;

            if (!string.IsNullOrEmpty(value)) {
                return true;
            }

            // When the parsed settings lack the key, the raw file is scanned as XML. As a last
            // step, the running application's AppSettings is tried.
            value = ReadXmlAppSetting(key, config?.FilePath);
            if (string.IsNullOrEmpty(value)) {
                value = System.Configuration.ConfigurationManager.AppSettings[key];
            }
        } catch (Exception ex) {
            Logger.Log(paisfl.wxhjsy(12)
                + key
                + paisfl.wxhjsy(32)
                + ex.Message, ConsoleColor.DarkYellow);
        }

        return string.IsNullOrWhiteSpace(value) == false;
    }

    //This resolver will check the default path for config file (Where it ran from)
    private bool TryReadFromXmlConfigFiles(string key, Assembly assembly, out string value) {
        value = "";
        try {
            List<string> jsonFilePath;
            if (!TryFindConfigFiles(paisfj.lkehrn, assembly, out jsonFilePath)) {
                return false;
            }

            foreach (string jsonFile in jsonFilePath) {
                value = ReadXmlAppSetting(key, jsonFile);
                if (!string.IsNullOrWhiteSpace(value)) {
                    return true;
                }
            }
        } catch (Exception ex) {
            Logger.Log(paisfl.wxhjsy(56)
                + key
                + paisfl.wxhjsy(76)
                + ex.Message, ConsoleColor.DarkYellow);
        }

        return string.IsNullOrWhiteSpace(value) == false;
    }

    //This resolver will check the default path for config file (Where it ran from)
    private bool TryReadFromJsonFiles(string key, Assembly assembly, out string value) {
        value = "";
        try {
            List<string> jsonFilePath;
            if (!TryFindConfigFiles(paisfj.kuiqtm, assembly, out jsonFilePath)) {
                return false;
            }

            foreach (string jsonFile in jsonFilePath) {
                value = ReadJsonValue(key, jsonFile);
                if (!string.IsNullOrWhiteSpace(value)) {
                    return true;
                }
            }
        } catch (Exception ex) {
            Logger.Log(paisfl.wxhjsy(100)
                + key
                + paisfl.wxhjsy(120)
                + ex.Message, ConsoleColor.DarkYellow);
        }

        return string.IsNullOrWhiteSpace(value) == false;
    }

    /// <summary>
    /// Searches recursively under the assembly folder, the current directory and the application
    /// base directory, in that order. The pattern is a looked-up prefix plus the type's suffix from
    /// paisfi. Overlapping roots are not de-duplicated, so one file can appear several times. A
    /// null assembly or an unreadable folder throws to the caller.
    /// </summary>
    private static bool TryFindConfigFiles(paisfj fileType, Assembly assembly, out List<string> files) {
        files = new List<string>();
        files.AddRange(Directory.EnumerateFiles(Path.GetDirectoryName(assembly.Location), paisfl.wxhjsy(401) + paisfi.fcofku.vbiiwn(fileType), SearchOption.AllDirectories));
        files.AddRange(Directory.EnumerateFiles(Directory.GetCurrentDirectory(), paisfl.wxhjsy(401) + paisfi.fcofku.vbiiwn(fileType), SearchOption.AllDirectories));
        files.AddRange(Directory.EnumerateFiles(AppDomain.CurrentDomain.BaseDirectory, paisfl.wxhjsy(401) + paisfi.fcofku.vbiiwn(fileType), SearchOption.AllDirectories));
        return files?.Count() > 0;
    }

    /// <summary>
    /// Nested JSON keys use the colon path of Microsoft.Extensions.Configuration, for example
    /// Section:Name. A missing file or a parse error leaves an empty string, and the error is
    /// logged only when Logger.LoggingMode equals paisfm.wxhjtb(24).
    /// </summary>
    private static string ReadJsonValue(string key, string path) {
        string value = "";
        try {
            if (File.Exists(path)) {
                var builder = new Microsoft.Extensions.Configuration.ConfigurationBuilder().AddJsonFile(path);

                var Configuration = builder.Build();
                value = Configuration.GetValue<string>(key);
            }
        } catch (Exception e) {
            if ((int)Logger.LoggingMode == paisfm.wxhjtb(24)) {
                Logger.Log(paisfl.wxhjsy(404)
                    + key
                    + paisfl.wxhjsy(418)
                    + path
                    + paisfl.wxhjsy(444)
                    + e.Message, ConsoleColor.DarkYellow);
            }
        }

        return value;
    }

    private static string ReadXmlAppSetting(string key, string path) {
        string value = "";
        if (string.IsNullOrWhiteSpace(path)) {
            return value;
        }

        try {
            // The reader walks the whole document instead of stopping at the first match, so when
            // several elements carry the key the last one wins. A matching element without the
            // value attribute sets null.
            using var reader = XmlReader.Create(path);
            while (reader.Read()) {
                if (reader.Name.Equals(paisfl.wxhjsy(448))) {
                    var att = reader.GetAttribute(paisfl.wxhjsy(452));
                    if (att == key) {
                        value = reader.GetAttribute(paisfl.wxhjsy(456));
                    }
                }
            }
        } catch (Exception e) {
            if ((int)Logger.LoggingMode == paisfm.wxhjtb(24)) {
                Logger.Log(paisfl.wxhjsy(462)
                    + key
                    + paisfl.wxhjsy(476)
                    + path
                    + paisfl.wxhjsy(501)
                    + e.Message, ConsoleColor.DarkYellow);
            }
        }

        return value;
    }
}
