using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base class for license keys that are cached as files per product.
    /// </summary>
    internal abstract class IronSoftwareBase<T> where T : IronSoftwareBase<T>
    {
        /// <summary>
        /// Volatile license path file name project directory .lic file
        /// </summary>
        public static readonly string VolatileAppKeyFilename = $"{Environment.UserName}_{LicenseKeyFolder}.lic";
        /// <summary>
        /// Static initializers run once for each closed generic type, so each T gets its own name
        /// from its own folder value. The user name is read when the type is first initialized, not
        /// on each use.
        /// </summary>
        public static readonly string VolatileKeyFilename = $"{Environment.UserName}_{LicenseKeyFolder}.lic";

        /// <summary>
        /// Non-volatile license path file name project directory .lic file
        /// </summary>  
        static public readonly string PermanentKeyFilename = $"{LicenseKeyFolder}.lic";

        /// <summary>
        /// license key property
        /// </summary>
        [JsonIgnore]
        public abstract bool IsLicensed { get; }
        public abstract string GetChecksum();

        #region JSON Properties

        /// <summary>
        /// The license key string value
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string? LicenseKey { get; set; }

        /// <summary>
        /// The type of product license key for Core assembly.
        /// </summary>
        [JsonProperty("ProductName")]
        public string? ProductName { get; set; }

        /// <summary>
        /// This license key has an expiration  date, after which the license key is invalid.
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get;set; }

        /// <summary>
        /// Last epoch time this license key last validated with targeted server
        /// </summary>        
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// Last checksum provided by the server. The entire object must match this value.
        /// </summary>
        [JsonProperty("Checksum")]
        public string? Checksum { get; set; }

        #endregion

        /// <summary>
        /// Prefix used in the names of this license's cache files.
        /// </summary>
        [JsonIgnore]
        public virtual string SpecificExtension { get; set; } = "";

        [JsonIgnore]
        static public bool IsAppKey
        {
            get 
            {
                // Inherited attributes count, and when several are present only the first one
                // returned is used.
                var props = typeof(T).GetCustomAttributes(typeof(IsAppKeyAttribute), true);
                return (props.Length == 0 ? false : ((IsAppKeyAttribute)props.First()).IsAppKey);
            }
        }

        /// <summary>
        /// Name used for this license type's cache files, taken from the
        /// <see cref="LicenseKeyFolderAttribute"/> or else from the type name.
        /// </summary>
        [JsonIgnore]
        static public string LicenseKeyFolder
        {
            get
            {
                var props = typeof(T).GetCustomAttributes(typeof(LicenseKeyFolderAttribute), true);
                // Replace removes every occurrence of "License", not just a suffix, so
                // ExcelLicense becomes "Excel".
                return (props.Length == 0 ? typeof(T).Name.Replace("License", "") : ((LicenseKeyFolderAttribute)props.First()).LicenseKeyFolder);
            }
        }

        /// <summary>
        /// Whether the expiration date lies before the current UTC time.
        /// </summary>
        [JsonIgnore]
        public bool HasExpired
        {
            get
            {
                // A license with no expiration date never counts as expired.
                return (ExpirationDate == null ? false : ExpirationDate < DateTime.UtcNow);
            }
        }

        /// <summary>
        /// Whether the last check lies before one day from now.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsExpiring
        {
            get
            {
                var lastCheck = LastCheck;
                var epoch2 = DateTime.UtcNow;
                var epoch3 = epoch2.AddDays(1);

                // A license that has never been checked is never reported as expiring.
                if (lastCheck == null) return false;

                // Any LastCheck earlier than one day ahead of now, including any time in the past,
                // yields true.
                return lastCheck < epoch3;
            }
        }

        /// <summary>
        /// Looks for the cached license key file that belongs to the given license key
        /// and returns it when it is found, not expired and licensed.
        /// </summary>
        /// <param name="licenseKey">The license key to look up</param>
        /// <param name="specificExtension">Prefix of the cache file name</param>
        static public T? TryFindLicenseKeyFile(string licenseKey, string specificExtension = "")
        {
            Logger.Log($"Finding the License Key File associated with {IronSoftwareBase<T>.LicenseKeyFolder}.", ConsoleColor.DarkYellow);

            var path = GetCacheFilenamePath(licenseKey, specificExtension);

            var license = FindLicenseKeyFile(path);

            // Null covers a missing file, an unreadable file, JSON that does not parse, and an
            // expired license.
            if (license is null)
            {
                return null;
            }

            // if no valid license found, fail.
            if (!license.IsLicensed)
            {
                Logger.Log($"No valid License Key File found for {IronSoftwareBase<T>.LicenseKeyFolder}.", ConsoleColor.DarkYellow);
                return null;
            }

            // license found and valid, return that license.
            Logger.Log($"Found a valid License Key File for {IronSoftwareBase<T>.LicenseKeyFolder}.", ConsoleColor.DarkYellow);

            return license;
        }


        /// <summary>
        /// Reads and parses the license key file at the given path. Returns null when the
        /// file does not exist or the license in it has expired.
        /// </summary>
        static public T? FindLicenseKeyFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Logger.Log($"Attempting to find {IronSoftwareBase<T>.LicenseKeyFolder} license key file {{FAILED TO FIND}}.", ConsoleColor.DarkYellow);
                return default(T);
            }

            // The read format is chosen by the same IsAppKey flag that picks the write format in
            // SaveLicenseFile, so both must see the same attribute or saved files will not parse.
            var data = IronSoftwareBase<T>.IsAppKey
                ? CacheReadBytes(filePath)
                : CacheReadText(filePath);

            var licenseKey = data;

            var license = TryParseJson(licenseKey);

            // An expired license is not returned
            if (license != null && license.HasExpired)
            {
                Logger.Log($"Attempting to find {IronSoftwareBase<T>.LicenseKeyFolder} license key file {{EXPIRED}}.", ConsoleColor.DarkYellow);
                return null;
            }
            // The JSON is parsed a second time, so the caller gets a new instance rather than the
            // one checked for expiry.
            return TryParseJson(licenseKey);
        }

        /// <summary>
        /// Save the license file location of cache assets.
        /// </summary>
        public void SaveLicenseFile()
        {
            Logger.Log($"Saving License File for {LicenseKeyFolder}.", ConsoleColor.DarkYellow);

            // The check happens before any path is built, so a missing product name never creates
            // a "default" file.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"Cannot save the license. No target location and {LicenseKeyFolder} was empty.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot save the license. No target location and {LicenseKeyFolder} was empty.");
            }

            // The file name is built from ProductName, so a later TryFindLicenseKeyFile or
            // RemoveLicenseFile must pass the same value as its key to reach this file.
            var path = GetCacheFilenamePath(ProductName, SpecificExtension);

            SaveLicenseFile(path);
        }

        /// <summary>
        /// Save the license at the file path.
        /// </summary>
        /// <param name="path">Location at which file is saved.</param>
        public void SaveLicenseFile(string path)
        {
            Logger.Log($"Saving License File for {LicenseKeyFolder}.", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("Cannot save the license. Product Name was empty.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot save the license. Invalid {LicenseKeyFolder} object or Product Name was empty.");
            }

            // LastCheck is stamped before the checksum and the JSON are produced, so both saved
            // values reflect this save.
            LastCheck = DateTime.UtcNow;

            Checksum = GetChecksum();

            var data = this.ToJson();

            // Write errors are only logged, so this method returns normally even when nothing was
            // written.
            if (IsAppKey)
            {
                WriteFileAsBytes(data, path);
            }
            else
            {
                WriteFileAsText(data, path);
            }
        }

        /// <summary>
        /// Parse a license from its JSON text. Returns null when the text is null or cannot be parsed.
        /// </summary>
        /// <param name="json">JSON text of the license.</param>
        public static T? TryParseJson(string? json)
        {
            Logger.Log($"Parsing {LicenseKeyFolder} license from JSON.", ConsoleColor.DarkYellow);

            // Only null is rejected here. Empty or malformed text goes to the deserializer, and
            // any exception it throws is logged and turned into null.
            if (json == null)
            {
                Logger.Log($"Failed to parse {LicenseKeyFolder} license: JSON was empty.", ConsoleColor.DarkYellow);
                return default(T);
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to parse {LicenseKeyFolder} license due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }

            return default(T);
        }

        /// <summary>
        /// Serialize this license to JSON.
        /// </summary>
        public string ToJson()
        {
            Logger.Log($"Serializing {LicenseKeyFolder} license to JSON.", ConsoleColor.DarkYellow);

            // Properties marked JsonIgnore, such as SpecificExtension and the computed flags, are
            // left out of the saved JSON.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Delete every file in the cache folder.
        /// </summary>
        public static void CacheDeleteAllFiles()
        {
            Logger.Log("Deleting all license cache files.", ConsoleColor.DarkYellow);

            var folder = CacheFolder();
            // A missing cache folder is not an error; there is simply nothing to delete.
            if (!Directory.Exists(folder))
            {
                Logger.Log($"No cache folder found at {folder}.", ConsoleColor.DarkYellow);
                return;
            }

            // One failed delete is logged and the loop moves on to the remaining files.
            foreach (var file in Directory.GetFiles(folder))
            {
                try
                {
                    File.Delete(file);
                    Logger.Log($"Deleted cache file {file}.", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Failed to delete cache file {file} due to: {ex.Message}.", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Delete the cache files that belong to this license type.
        /// </summary>
        public static void CacheDeleteFiles()
        {
            Logger.Log($"Deleting {LicenseKeyFolder} license cache files.", ConsoleColor.DarkYellow);

            var folder = CacheFolder();
            if (!Directory.Exists(folder))
            {
                Logger.Log($"No cache folder found at {folder}.", ConsoleColor.DarkYellow);
                return;
            }

            foreach (var file in Directory.GetFiles(folder))
            {
                try
                {
                    // Only names ending in folder name, "_" and the volatile file name are
                    // deleted. For the example above that suffix is "Excel_bob_Excel.lic", which
                    // matches this type's files for any key or prefix created by the current user.
                    if (!File.Exists(file) || !file.EndsWith(LicenseKeyFolder + "_" + VolatileAppKeyFilename))
                    {
                        continue;
                    }

                    File.Delete(file);
                    Logger.Log($"Deleted cache file {file}.", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Failed to delete cache file {file} due to: {ex.Message}.", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Remove any existing license key cached file assets that match this Product and Type combination if Exist.
        /// </summary>
        public void RemoveLicenseFile()
        {
            RemoveLicenseFile(ProductName, SpecificExtension);
        }

        private static string CacheFolder()
        {
            // All license types share this one folder, which is why CacheDeleteAllFiles removes
            // every type's files.
            return Storage.GetLocalApplicationFolder("LicenseCache");
        }

        private static string GetCacheFilename(string? licenseKey, string specificExtension)
        {
            // The name is prefix, key, folder name and the volatile file name joined in that
            // order. For a type named ExcelLicense with no folder attribute, user "bob", key "ABC"
            // and no prefix this gives "ABC_Excel_bob_Excel.lic", and with prefix "x" it gives
            // "x_ABC_Excel_bob_Excel.lic". A null key becomes "default".
            string[] cacheParameters = { (string.IsNullOrEmpty(specificExtension) ? "" : specificExtension + "_"), licenseKey ?? "default", "_", IronSoftwareBase<T>.LicenseKeyFolder, "_", IronSoftwareBase<T>.VolatileAppKeyFilename };
            return $"{cacheParameters[0]}{cacheParameters[1]}{cacheParameters[2]}{cacheParameters[3]}{cacheParameters[4]}{cacheParameters[5]}";
        }

        /// <summary>
        /// Retrieve the value cache file path location.
        /// </summary>
        /// <param name="licenseKey">Value of license key.</param>
        /// <param name="specificExtension">Prefix of the cache file name.</param>
        /// <returns>Full path of the cache file</returns>
        private static string GetCacheFilenamePath(string? licenseKey, string specificExtension)
        {
            Logger.Log($"Getting {LicenseKeyFolder} Cache File Name Path.", ConsoleColor.DarkYellow);

            var filename = GetCacheFilename(licenseKey, specificExtension);

            var filepath = Path.Combine(CacheFolder(), filename);

            Logger.Log($"Path to {LicenseKeyFolder} Cache File is: {filepath}.", ConsoleColor.DarkYellow);

            return filepath;
        }

        private static string? CacheReadBytes(string filePath)
        {
            Logger.Log($"Reading {LicenseKeyFolder} license key file as bytes.", ConsoleColor.DarkYellow);

            try
            {
                using (var stream = new FileStream(filePath, FileMode.Open))
                {
                    // The whole file is read in a single call into a buffer sized from the stream
                    // length.
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return Storage.FromBytes(bytes);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to read {LicenseKeyFolder} license key file due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static string? CacheReadText(string filePath)
        {
            Logger.Log($"Reading {LicenseKeyFolder} license key file as text.", ConsoleColor.DarkYellow);

            try
            {
                return File.ReadAllText(filePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to read {LicenseKeyFolder} license key file due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void WriteFileAsBytes(string data, string path)
        {
            Logger.Log($"Writing license key file to {path}.", ConsoleColor.DarkYellow);

            var bytes = Storage.ToBytes(data);

            try
            {
                // FileMode.Create overwrites any existing file, so a save always replaces the
                // earlier cached key.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(bytes, 0, bytes.Length);
                    Logger.Log($"Saved {LicenseKeyFolder} license key file.", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to write license key file to {path} due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }
        }

        private void WriteFileAsText(string data, string path)
        {
            try
            {
                // WriteAllText also replaces an existing file.
                File.WriteAllText(path, data);
                Logger.Log($"Saved {LicenseKeyFolder} license key file.", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to write license key file to {path} due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Remove license file.
        /// </summary>
        /// <param name="licenseKey">Value of license key.</param>
        /// <param name="specificExtension">Prefix of the cache file name.</param>
        public static void RemoveLicenseFile(string? licenseKey, string specificExtension = "")
        {
            Logger.Log($"Attempting to remove {IronSoftwareBase<T>.LicenseKeyFolder} license key.", ConsoleColor.DarkYellow);

            // An empty or null key returns early, so the "default" name that GetCacheFilename
            // gives a null key is never removed through this method.
            if (string.IsNullOrEmpty(licenseKey))
            {
                Logger.Log($"Cannot remove {IronSoftwareBase<T>.LicenseKeyFolder} license key: license key is empty.", ConsoleColor.DarkYellow);
                return;
            }

            var path = GetCacheFilenamePath(licenseKey, specificExtension);
            // A missing file is logged and treated as already removed.
            if (!File.Exists(path))
            {
                Logger.Log($"No license key found at {path}.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);
                Logger.Log($"Removed license key at location {path}.", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed To remove license key at location {path} due to: {ex.Message}.", ConsoleColor.DarkYellow);
            }
        }
    }
}
