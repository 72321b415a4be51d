using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IronSoftware;
using Microsoft.Extensions.Configuration;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Reads a setting from appsettings files.
    /// </summary>
    internal sealed class AppSettingsLicenseLocator
    {
        private pymolg reader;

        private string appSettingsPath;

        private pymolf locations;

        /// <summary>
        /// Instantiates a new locator with default values.
        /// </summary>
        public AppSettingsLicenseLocator()
        {
            
            this.reader = new AppSettingsReader();
        }

        /// <summary>
        /// Instantiates a new locator for a given settings file.
        /// </summary>
        public AppSettingsLicenseLocator(string pathToAppSettings, pymolf locations)
        {
            
            this.reader = new AppSettingsReader();
            this.appSettingsPath = pathToAppSettings;
            this.locations = locations;

        }

        /// <summary>
        /// Reads the setting from the configured file, otherwise from the default appsettings files.
        /// </summary>
        public string GetLicenseKey(string settingKey, Assembly ownershipAssembly)
        {
            var license = "";
            // With no configured path, the current folder's files are read first, then those in
            // the folder above the assembly.
            if (string.IsNullOrEmpty(this.appSettingsPath))
            {
                license = reader.xckumd(settingKey, ownershipAssembly);
                if (string.IsNullOrEmpty(license))
                {
                    license = FindLicenseKeyNearAssembly(settingKey, ownershipAssembly);
                }
            }
            else
            {
                // With a configured path, only that file is read and there is no fallback.
                license = reader.xckumd(settingKey, ownershipAssembly, this.appSettingsPath, this.locations);
                
            }

            return license;
        }

        /// <summary>
        /// Reads the setting from the appsettings files in the parent directory of the assembly.
        /// </summary>
        /// <param name="ownershipAssembly">Assembly needed to read configurations from <c>appsettings.json</c>.</param>
        public string FindLicenseKeyNearAssembly(string settingKey, Assembly ownershipAssembly)
        {
            var license = "";

            // Looks in the parent of the assembly's folder, not the assembly's folder itself.
            var executionDirectory = new DirectoryInfo(Path.GetDirectoryName(ownershipAssembly.Location))
                .Parent.FullName;
            // Files are tried in this order, and an empty value moves on to the next file.
            if (File.Exists(Path.Combine(executionDirectory, @"appsettings.json")))
            {
                license = reader.xckumd(settingKey, ownershipAssembly, Path.Combine(executionDirectory, @"appsettings.json"), default(pymolf));
                if (!string.IsNullOrEmpty(license))
                {
                    return license;
                }
            }

            if (File.Exists(Path.Combine(executionDirectory, @"appsettings.sample.json")))
            {
                license = reader.xckumd(settingKey, ownershipAssembly, Path.Combine(executionDirectory, @"appsettings.sample.json"), default(pymolf));
                if (!string.IsNullOrEmpty(license))
                {
                    return license;
                }
            }
            
            if (File.Exists(Path.Combine(executionDirectory, @"appsettings.tutorial.json")))
            {
                license = reader.xckumd(settingKey, ownershipAssembly, Path.Combine(executionDirectory, @"appsettings.tutorial.json"), default(pymolf));
                if (!string.IsNullOrEmpty(license))
                {
                    return license;
                }
            }            
            
            if (File.Exists(Path.Combine(executionDirectory, @"appsettings.github.json")))
            {
                license = reader.xckumd(settingKey, ownershipAssembly, Path.Combine(executionDirectory, @"appsettings.github.json"), default(pymolf));
                if (!string.IsNullOrEmpty(license))
                {
                    return license;
                }
            }

            return license;
        }
        
    }
    /// <summary>
    /// Reads settings from appsettings files in the current directory.
    /// </summary>
    internal sealed class AppSettingsReader : pymolg
    {
        /// <summary>
        /// Reads the setting from the first appsettings file found in the current directory.
        /// </summary>
        public string xckumd(string settingKey, Assembly ownershipAssembly)
        {
            var license = "";
            
            // The first file that exists decides the result, even if its value is empty; later
            // files are not read.
            if (File.Exists("appsettings.github.json"))
            {
                license = xckumd(settingKey, ownershipAssembly, "appsettings.github.json", default(pymolf));
                return license;
            }
            if (File.Exists("appsettings.sample.json"))
            {
                license = xckumd(settingKey, ownershipAssembly, "appsettings.sample.json", default(pymolf));
                return license;
            }
            if (File.Exists("appsettings.tutorial.json"))
            {
                license = xckumd(settingKey, ownershipAssembly, "appsettings.tutorial.json", default(pymolf));
                return license;
            }
            if (File.Exists("appsettings.json"))
            {
                license = xckumd(settingKey, ownershipAssembly, "appsettings.json", default(pymolf));
                return license;
            }
            return license;

        }


        /// <summary>
        /// Reads the setting from the given appsettings file.
        /// </summary>
        /// <param name="settingKey">Key of the setting to read.</param>
        /// <param name="ownershipAssembly">Assembly needed to read configurations from <c>appsettings.json</c>.</param>
        /// <param name="appSettingsJsonFile">Path of the settings file.</param>
        /// <param name="locations">Locations to lookup.</param>
        public string xckumd(string settingKey,
                Assembly ownershipAssembly, string appSettingsJsonFile, pymolf locations)
        {
            var license = ""; 
            try
            {
                // A missing file or key gives an empty string or null; a bad file is logged and
                // gives an empty string.
                if (File.Exists(appSettingsJsonFile))
                {
                    license = new ConfigurationBuilder().AddJsonFile(appSettingsJsonFile).Build().GetValue<string>(settingKey);
                }
            }
            catch (Exception e)
            {
                var errorMessage = e.Message ?? "";
                Logger.Log(errorMessage, ConsoleColor.Yellow);
            }
            return license;
        }
    }
}
