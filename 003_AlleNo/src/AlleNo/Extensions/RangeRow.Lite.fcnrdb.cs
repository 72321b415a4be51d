using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Generic base class for license-protected objects.
    /// Provides JSON serialization, file persistence, and license validation.
    /// </summary>
    /// <typeparam name="T">The derived license class (must inherit from TortaNor&lt;T&gt;)</typeparam>
    internal abstract class TortaNor<T> where T : TortaNor<T>
    {
        /// <summary>
        /// File extension for license files.
        /// </summary>
        public static readonly string FileExtension = "txt";

        public static readonly string AuxiliaryFileTag = "";

        public static readonly string AuxiliaryFileLabel = "";

        /// <summary>
        /// Gets the generated ToString function.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual string ToStringFunction { get; set; } = "";

        /// <summary>
        /// License key for JSON serialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Product name for JSON serialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Expiration date for JSON serialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Last online check timestamp for JSON serialization.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// Checksum for license validation.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Checksum")]
        public string Checksum { get; set; }

        /// <summary>
        /// File path where this license instance was loaded from.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FilePath { get; private set; }

        /// <summary>
        /// Indicates if this is a valid, non-trial license.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public abstract bool IsValidLicense { get; }

        /// <summary>
        /// Indicates if this is a machine-specific trial license.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static bool IsMachineSpecificTrial
        {
            get
            {
                var attributes = typeof(T).GetCustomAttributes(typeof(TortaNorAttribute), inherit: true);
                // Only the first attribute is consulted. Without the attribute the license is
                // stored as plain text.
                return attributes.Length > 0 && ((TortaNorAttribute)attributes.First()).IsLicenseMachineSpecific;
            }
        }

        /// <summary>
        /// Extracts the license prefix from the class name or attribute.
        /// Removes "LicenseKey" suffix from class name if attribute not found.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static string LicensePrefix
        {
            get
            {
                var attributes = typeof(T).GetCustomAttributes(typeof(TortaNorNameAttribute), inherit: true);
                if (attributes.Length == 0)
                    return typeof(T).Name.Replace("LicenseKey", "");

                return ((TortaNorNameAttribute)attributes.First()).LicensePrefix;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is expired.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var now = DateTime.UtcNow;
                // The comparison is strict, so a license is still unexpired at the exact instant
                // of its ExpirationDate.
                return ExpirationDate != null && ExpirationDate < now;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance needs revalidation.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool NeedsRevalidation
        {
            get
            {
                // If never checked, always needs validation
                if (LastCheck == null) return true;

                // Revalidate weekly
                var now = DateTime.UtcNow;
                // Example: at noon on the 10th the threshold is noon on the 3rd. Because the
                // comparison is strict, a check made exactly seven days ago does not yet need
                // revalidation.
                var lastCheckWeekAgo = now.AddDays(-7);
                return LastCheck < lastCheckWeekAgo;
            }
        }

        /// <summary>
        /// Implemented in inheriting classes to provide custom checksum calculation.
        /// </summary>
        /// <returns>Checksum string</returns>
        public abstract string GenerateChecksum();

        #region Find and Load Methods

        /// <summary>
        /// Finds all valid license files in the Cache folder.
        /// </summary>
        /// <returns>List of valid user licenses</returns>
        public static List<T> Find()
        {
            Logger.Log($"Finding {LicensePrefix} Licenses", ConsoleColor.DarkYellow);
            var repository = GetCachePath();

            if (!Directory.Exists(repository))
            {
                Logger.Log($"User license repository does not exist at: {repository}", ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var licenses = new List<T>();
            // Files are matched only on the suffix "<prefix>.txt", so every file named by
            // GetLicenseFileName for this type is found, whatever its product or ToString part.
            var licenseFiles = Directory.GetFiles(repository).Where(n => n.EndsWith(LicensePrefix + "." + FileExtension)).ToList();

            foreach (var file in licenseFiles)
            {
                var license = Load(file);
                // Trial and invalid licenses are left out. The log line below compares the kept
                // count with the number of matching files.
                if (license != null && license.IsValidLicense)
                {
                    licenses.Add(license);
                }
            }

            Logger.Log($"Found {licenses.Count} valid {LicensePrefix} Licenses in {licenseFiles.Count} files", ConsoleColor.DarkYellow);
            return licenses;
        }

        /// <summary>
        /// Loads the default license file from the Cache path.
        /// </summary>
        /// <param name="productName">The product name used to build the default path</param>
        /// <param name="toStringFunction">Optional suffix used to build the default path</param>
        /// <returns>Loaded license or null</returns>
        public static T Load(string productName, string toStringFunction = "")
        {
            Logger.Log($"Loading default {LicensePrefix} License", ConsoleColor.DarkYellow);

            string licensePath = GetLicensePath(productName, toStringFunction);
            var license = Load(licensePath);
            if (license == null)
            {
                // Null here covers a file that is missing, unreadable, unparseable or expired.
                return default;
            }

            if (!license.IsValidLicense)
            {
                Logger.Log($"{LicensePrefix} License is Trial/Expired", ConsoleColor.DarkYellow);
                return default;
            }

            Logger.Log($"{LicensePrefix} License was a valid, Non-Trial license", ConsoleColor.DarkYellow);
            return license;
        }

        public static T Load(string licenseFile)
        {
            if (File.Exists(licenseFile) == false)
            {
                Logger.Log($"{LicensePrefix} License file does not exist", ConsoleColor.DarkYellow);
                return default;
            }

            // Whether the file is decrypted or read as plain text depends on the attribute on T,
            // not on the file itself. A file is read back correctly only while that attribute
            // keeps the setting it had when the file was saved. A failed read yields null, which
            // Deserialize then returns as null.
            var licenseKeyJson = IsMachineSpecificTrial ? ReadEncryptedString(licenseFile) : ReadFile(licenseFile);
            // Deserialize returns T. The cast to the base type gives access to the private
            // FilePath setter below.
            var license = (TortaNor<T>)Deserialize(licenseKeyJson);
            if (license == null)
            {
                return null;
            }

            // Expired licenses are rejected here, so Find and both Load overloads never return
            // one. A null ExpirationDate counts as never expiring.
            if (license.IsExpired)
            {
                Logger.Log($"{LicensePrefix} License has expired", ConsoleColor.DarkYellow);
                return null;
            }

            // FilePath is set only when loading succeeds, so Delete can remove the file this
            // instance came from.
            license.FilePath = licenseFile;
            return (T)license;
        }
        #endregion

        #region Save and Delete Methods

        /// <summary>
        /// Saves the license in the default cache location.
        /// </summary>
        public void Save()
        {
            Logger.Log($"Saving {LicensePrefix} License", ConsoleColor.DarkYellow);
            // Checked here as well as in Save(string), because the ProductName is needed to build
            // the default path before that overload runs.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"License ProductName is null or empty - {LicensePrefix} license is invalid", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot save {LicensePrefix} license without ProductName");
            }

            var path = GetLicensePath(ProductName, ToStringFunction);
            Save(path);
        }

        /// <summary>
        /// Saves the license to the specified file path.
        /// </summary>
        /// <param name="filePath">File path to save to</param>
        public void Save(string filePath)
        {
            Logger.Log($"Saving {LicensePrefix} License to file", ConsoleColor.DarkYellow);
            // Repeated because this overload is public and can be called directly with any path.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("License ProductName is null or empty - license is invalid", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot save {LicensePrefix} license without ProductName");
            }

            // LastCheck is stamped before the checksum is generated. If GenerateChecksum covers
            // LastCheck, the stored checksum then matches the stored timestamp; swapping these two
            // lines would checksum the previous value.
            LastCheck = DateTime.UtcNow; // Always update LastCheck when saving
            Checksum = GenerateChecksum(); // Always regenerate checksum when saving
            // The JSON is built only after both assignments, so the file carries the new LastCheck
            // and Checksum.
            var licenseKeyJson = ToJson();

            if (IsMachineSpecificTrial)
                SaveWithEncryptedString(licenseKeyJson, filePath);
            else
                WriteFile(path: filePath, content: licenseKeyJson);

            // The write helpers log errors instead of throwing, so FilePath is set here whether or
            // not the write succeeded.
            FilePath = filePath;
        }

        /// <summary>
        /// Deletes the file this license was loaded from or saved to.
        /// </summary>
        public void Delete()
        {
            Logger.Log($"Deleting {LicensePrefix} License at {FilePath}", ConsoleColor.DarkYellow);

            // An instance that was never loaded or saved has no FilePath, so there is nothing to
            // delete.
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("License FilePath is null or empty - Cannot delete license without FilePath", ConsoleColor.DarkYellow);
                return;
            }

            if (File.Exists(FilePath) == false)
            {
                Logger.Log($"File at {FilePath} was not deleted - file does not exist", ConsoleColor.DarkYellow);
                return;
            }

            // Delete failures are logged, not thrown, so callers cannot tell whether the file was
            // removed.
            try
            {
                File.Delete(FilePath);
                Logger.Log($"{FilePath} was deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error deleting file at {FilePath} - {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Deletes the default cached license
        /// </summary>
        public static void DeleteCachedLicense(string ProductName, string ToStringFunction = "")
        {
            Logger.Log($"Deleting Default {LicensePrefix} License for {ProductName}", ConsoleColor.DarkYellow);

            // Without a ProductName the default path cannot be built, so the method returns
            // without deleting anything.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"Parameter ProductName is null or empty - Cannot delete cached {LicensePrefix} license without ProductName", ConsoleColor.DarkYellow);
                return;
            }

            string path = GetLicensePath(ProductName, ToStringFunction);
            if (File.Exists(path) == false)
            {
                Logger.Log($"License {path} does not exist", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);
                Logger.Log($"{path} was deleted", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error deleting file at {path} - {ex.Message}", ConsoleColor.DarkYellow);
            }
        }
        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Builds the file name of a license file.
        /// </summary>
        private static string GetLicenseFileName(string productName, string toStringFunction)
        {
            // With toStringFunction "Abc", productName "Excel" and prefix "Foo", the name is
            // "Abc.Excel.Foo.txt". An empty toStringFunction gives "Excel.Foo.txt", and a null
            // productName gives "Default.Foo.txt".
            var prefix = string.IsNullOrEmpty(toStringFunction) ? "" : toStringFunction + ".";
            return $"{prefix}{productName ?? "Default"}.{LicensePrefix}.{FileExtension}";
        }

        /// <summary>
        /// Gets the path to the cached file of this license.
        /// </summary>
        /// <returns>Path to the license file</returns>
        public string GetCachedLicensePath()
        {
            return GetLicensePath(ProductName, ToStringFunction);
        }

        /// <summary>
        /// Gets the path to the license file.
        /// </summary>
        /// <param name="ProductName">Product name</param>
        /// <param name="toStringFunction">Optional suffix</param>
        /// <returns>Path to the license file</returns>
        private static string GetLicensePath(string ProductName, string toStringFunction = "")
        {
            Logger.Log($"Getting {LicensePrefix} License path for {ProductName}", ConsoleColor.DarkYellow);
            var cachePath = GetCachePath();
            string filename = GetLicenseFileName(ProductName, toStringFunction);
            var path = Path.Combine(cachePath, filename);
            Logger.Log($"{LicensePrefix} License path is {path}", ConsoleColor.DarkYellow);
            return path;
        }

        /// <summary>
        /// Deserializes a license from a string.
        /// </summary>
        /// <param name="str">Input string</param>
        /// <returns>License or null</returns>
        public static T Deserialize(string str)
        {
            Logger.Log($"Deserializing {LicensePrefix} License", ConsoleColor.DarkYellow);

            if (str == null)
            {
                Logger.Log($"Error Deserializing {LicensePrefix} License - input was null", ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                // Parse errors are caught below, so malformed content yields null instead of an
                // exception.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(str);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error Deserializing {LicensePrefix} License - {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// Serializes the license to JSON.
        /// </summary>
        /// <returns>JSON string representation of the license</returns>
        public string ToJson()
        {
            Logger.Log($"Generating JSON for {LicensePrefix} License", ConsoleColor.DarkYellow);
            // Members marked JsonIgnore, such as FilePath and ToStringFunction, are left out of
            // the output.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Deletes all license files from the Cache folder.
        /// </summary>
        public static void DeleteAllLicenses()
        {
            Logger.Log("Deleting all Licenses", ConsoleColor.DarkYellow);

            var repository = GetCachePath();
            if (!Directory.Exists(repository))
            {
                Logger.Log($"User license repository does not exist at: {repository}", ConsoleColor.DarkYellow);
                return;
            }

            // Every file in the cache folder is removed, not only license files of this type.
            var licenseFiles = Directory.GetFiles(repository);
            foreach (var file in licenseFiles)
            {
                try
                {
                    File.Delete(file);
                    Logger.Log($"Deleted {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Error deleting {file} - {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Deletes all license files of this license type from the Cache folder.
        /// </summary>
        public static void DeleteAllLicensesWithPrefix()
        {
            Logger.Log($"Deleting all {LicensePrefix} Licenses", ConsoleColor.DarkYellow);

            var repository = GetCachePath();
            if (!Directory.Exists(repository))
            {
                Logger.Log($"User license repository does not exist at: {repository}", ConsoleColor.DarkYellow);
                return;
            }

            var licenseFiles = Directory.GetFiles(repository);
            foreach (var file in licenseFiles)
            {
                try
                {
                    // The existence check covers files removed between listing and deletion. Files
                    // of other license types are skipped.
                    if (!File.Exists(file) || !file.EndsWith(LicensePrefix + "." + FileExtension))
                        continue;

                    File.Delete(file);
                    Logger.Log($"Deleted {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Error deleting {file} - {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Gets the user license repository path.
        /// </summary>
        /// <returns>Cache directory path</returns>
        private static string GetCachePath()
        {
            // All license types share this one folder; the prefix in each file name keeps the
            // types apart.
            return IronPathing.LocalAppDataPath("IronSoftware");
        }

        /// <summary>
        /// Reads and decrypts the content of an encrypted license file.
        /// </summary>
        private static string ReadEncryptedString(string licenseFile)
        {
            Logger.Log($"Reading encrypted {LicensePrefix} License", ConsoleColor.DarkYellow);
            try
            {
                // FileMode.Open throws when the file is missing; the catch below turns that into a
                // null result.
                using (var stream = new FileStream(licenseFile, FileMode.Open))
                {
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return IronPathing.DecryptToString(bytes);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error reading encrypted {LicensePrefix} License - {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// Reads the content of a plain license file.
        /// </summary>
        private static string ReadFile(string licenseFile)
        {
            Logger.Log($"Reading {LicensePrefix} License", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(licenseFile);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error reading {LicensePrefix} License - {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// Encrypts the content and writes it to the specified file.
        /// </summary>
        private static void SaveWithEncryptedString(string content, string path)
        {
            Logger.Log($"Saving encrypted license to {path}", ConsoleColor.DarkYellow);
            // Encryption runs outside the try, so an exception from EncryptToBytes reaches the
            // caller of Save, while file errors are only logged.
            var bytes = IronPathing.EncryptToBytes(content);
            try
            {
                // FileMode.Create truncates an existing file, so a shorter payload leaves no old
                // bytes behind.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(bytes, 0, bytes.Length);
                    Logger.Log($"Saved encrypted {LicensePrefix} License", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Error saving encrypted license to {path} - {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Writes the content as plain text to the specified file.
        /// </summary>
        private void WriteFile(string content, string path)
        {
            try
            {
                File.WriteAllText(path, content);
                Logger.Log($"Saved {LicensePrefix} License", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error saving license to {path} - {ex.Message}", ConsoleColor.DarkYellow);
            }
        }
        #endregion
    }
}
