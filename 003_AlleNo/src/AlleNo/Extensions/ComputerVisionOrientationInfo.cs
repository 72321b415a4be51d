/*
 * Stores configuration objects of a self-referencing type T as JSON files in a shared storage
 * folder, and an attribute on T decides whether the files are encrypted. Loading runs
 * LoadConfiguration, then ReadEncryptedFile or ReadPlainFile, then DeserializeConfiguration, and
 * rejects expired results; GenerateConfiguration and LoadAllConfigurations also apply the derived
 * IsConfigValid check. Saving runs UpdateConfiguration, which stamps LastCheck, recomputes
 * Checksum through the derived CalculateChecksum, serializes, and writes through the matching
 * writer. File paths come from the storage folder plus a name built from product name, notes and
 * the per-type FileExtension. Most failures are logged and become a null result or a silent return
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace AlleNo.Extensions {
    /// <summary>
    /// The constraint lets static members return T and read attributes of T, and each closed T gets
    /// its own copy of the static fields and static constructor.
    /// </summary>
    internal abstract class ComputerVisionOrientationInfo<T> where T : ComputerVisionOrientationInfo<T> {
        protected ComputerVisionOrientationInfo() {}
        public static readonly string ConfigFileName;
        public static readonly string EncryptedConfigFileName;
        public static readonly string SecureConfigFileName;

        /// <summary>
        /// Runs once per closed T before its first static use; ConfigFileName is the last part of
        /// every file name built or matched below.
        /// </summary>
        static ComputerVisionOrientationInfo() {
            ConfigFileName = "json";
            SecureConfigFileName = "dat";
            EncryptedConfigFileName = "enc";
        }

        /// <summary>
        /// Derived types decide validity; GenerateConfiguration and LoadAllConfigurations drop
        /// configurations for which it is false, but LoadConfiguration on its own does not check
        /// it.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsConfigValid {
            get;
        }
        /// <summary>
        /// Called by UpdateConfiguration after LastCheck is refreshed and before serializing, so
        /// the stored checksum can cover the new LastCheck.
        /// </summary>
        public abstract string CalculateChecksum ();
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }
        [JsonProperty("Checksum")]
        public string Checksum { get; set; }
        /// <summary>
        /// Set after LoadConfiguration succeeds or after UpdateConfiguration attempts a write; the
        /// instance DeleteConfiguration relies on it, and it is never written to the file.
        /// </summary>
        [JsonIgnore]
        public string ConfigPath { get; private set; }
        /// <summary>
        /// Notes is the file name prefix for GetConfigurationFilePath and UpdateConfiguration(),
        /// but it is JsonIgnore, so a freshly deserialized instance has empty Notes and rebuilds a
        /// path without a prefix.
        /// </summary>
        [JsonIgnore]
        public virtual string Notes {
            get {
                return notes;
            }
            set {
                notes = value;
            }
        }
        string notes = "";
        /// <summary>
        /// Reflects over T, inherited attributes included, on every read; with no
        /// ConfigurationEncryptionAttribute the files are read and written as plain text.
        /// </summary>
        [JsonIgnore]
        public static bool UsesEncryption {
            get {
                var attrs = typeof(T).GetCustomAttributes(typeof(ConfigurationEncryptionAttribute), true);
                if (attrs.Length > 0) {
                    return ((ConfigurationEncryptionAttribute)attrs.First()).EnableEncryption;
                }
                return false;
            }
        }
        /// <summary>
        /// Without ConfigurationFileAttribute, the type name with every "Info" removed is used, so
        /// a T named ProductInfo gives Product.
        /// </summary>
        [JsonIgnore]
        public static string FileExtension {
            get {
                var attrs = typeof(T).GetCustomAttributes(typeof(ConfigurationFileAttribute), true);
                if (attrs.Length == 0) {
                    return typeof(T).Name.Replace("Info", "");
                }
                return ((ConfigurationFileAttribute)attrs.First()).FileExtension;
            }
        }
        /// <summary>
        /// A missing ExpirationDate never expires; otherwise an expiry one second before UtcNow
        /// gives true. DateTime comparison ignores Kind, so a stored local time is compared as if
        /// it were UTC.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired {
            get {
                var expiry = this.ExpirationDate;
                var now = DateTime.UtcNow;
                if (!expiry.HasValue) {
                    return false;
                }
                return expiry.GetValueOrDefault() < now;
            }
        }
        /// <summary>
        /// Returns false when LastCheck was never set; virtual so derived types can replace the
        /// rule.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsVerification {
            get {
                var last = LastCheck;
                var now = DateTime.UtcNow;
                var later = now.AddDays(5);
                if (!last.HasValue) {
                    return false;
                }
                return last.GetValueOrDefault() < later;
            }
        }
        /// <summary>
        /// Scans only the top level of the storage folder and keeps files that load, are not
        /// expired and are valid; a missing folder gives an empty list, not null.
        /// </summary>
        public static List<T> LoadAllConfigurations() {
            string folderPath = GetDefaultStorageFolder();
            if (!Directory.Exists(folderPath)) {
                IronSoftware.Logger.Log("Storage directory '" + folderPath + "' does not exists!", ConsoleColor.DarkYellow);
                return new List<T>();
            }
            var ConfigurationFileInfos = new List<T>();
            var FileList = Directory.GetFiles(folderPath).Where((path) => path.EndsWith(FileExtension + "_config." + ConfigFileName)).ToList();
            foreach (string File in FileList) {
                T ConfigurationFileInfo = LoadConfiguration(File);
                if (ConfigurationFileInfo!=null) {
                    if (ConfigurationFileInfo.IsConfigValid) {
                        ConfigurationFileInfos.Add(ConfigurationFileInfo);
                    }
                }
            }
            return ConfigurationFileInfos;
        }
        /// <summary>
        /// Creates nothing: it loads the file built from productName and notes and adds the
        /// IsConfigValid check, returning null on any failure because T is always a class.
        /// </summary>
        public static T GenerateConfiguration(string productName, string notes = "") {
            string filePath = BuildConfigurationFilePath(productName, notes);
            T configuration = LoadConfiguration(filePath);
            if (configuration == null) {
                return default(T);
            }
            if (!configuration.IsConfigValid) {
                IronSoftware.Logger.Log("Configuration file '" + FileExtension + "' is invalid", ConsoleColor.DarkYellow);
                return default(T);
            }
            return configuration;
        }
        /// <summary>
        /// Steps run in order: existence, read or decrypt, deserialize, expiry. ConfigPath is
        /// assigned only when all of them pass, so a returned instance always knows its file. A
        /// read failure gives null content, which DeserializeConfiguration turns into null.
        /// </summary>
        public static T LoadConfiguration(string filePath) {
            if (!File.Exists(filePath)) {
                IronSoftware.Logger.Log("Configuration file '" + FileExtension + "' does not exist.", ConsoleColor.DarkYellow);
                return default(T);
            }
            string content = UsesEncryption ? ReadEncryptedFile(filePath) : ReadPlainFile(filePath);
            ComputerVisionOrientationInfo<T> configuration = DeserializeConfiguration(content);
            if (configuration == null) {
                return default(T);
            }
            if (configuration.IsExpired) {
                IronSoftware.Logger.Log("Configuration file '" + FileExtension + "' is expired", ConsoleColor.DarkYellow);
                return default(T);
            }
            configuration.ConfigPath = filePath;
            return (T)configuration;
        }
        /// <summary>
        /// Rebuilds the path from ProductName and the current Notes instead of reusing ConfigPath,
        /// so a configuration loaded from another path is saved to the derived one.
        /// </summary>
        public void UpdateConfiguration() {
            if (string.IsNullOrEmpty(ProductName)) {
                throw new InvalidOperationException("UpdateConfiguration of '" + FileExtension + "' invoked without a product name.");
            }
            string filePath = BuildConfigurationFilePath(ProductName, Notes);
            UpdateConfiguration(filePath);
        }
        /// <summary>
        /// LastCheck, Checksum and ConfigPath change in memory even if the write fails, because
        /// both writers only log file errors.
        /// </summary>
        public void UpdateConfiguration(string filePath) {
            if (string.IsNullOrEmpty(ProductName)) {
                IronSoftware.Logger.Log("UpdateConfiguration failed. No valid configuration loaded. Please load a valid configuration first.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("UpdateConfiguration of '" + FileExtension + "' invoked before LoadConfiguration or GenerateConfiguration.");
            }
            // LastCheck must be set before CalculateChecksum and serialization so both see the new
            // time.
            LastCheck = new System.Nullable<System.DateTime>(System.DateTime.UtcNow);
            Checksum = CalculateChecksum();
            string content = SerializeConfiguration();
            if (UsesEncryption) {
                WriteEncryptedFile(content, filePath);
            } else {
                WritePlainFile(content, filePath);
            }
            ConfigPath = filePath;
        }
        /// <summary>
        /// Null content and malformed JSON are both logged and give null, so a bad file reaches
        /// callers as null, not as an exception.
        /// </summary>
        public static T DeserializeConfiguration(string content) {
            if (content == null) {
                IronSoftware.Logger.Log("Deserialization of configuration '" + FileExtension + "' failed: content is null.", ConsoleColor.DarkYellow);
                return default(T);
            }
            try {
                return JsonConvert.DeserializeObject<T>(content);
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("Deserialization of configuration '" + FileExtension + "' failed: " + ex.Message + ". Configuration is ignored", ConsoleColor.DarkYellow);
            }
            return default(T);
        }
        /// <summary>
        /// Produces compact single-line JSON, leaving out the JsonIgnore members.
        /// </summary>
        public string SerializeConfiguration() {
            return JsonConvert.SerializeObject((object)this, Formatting.None);
        }
        /// <summary>
        /// Deletes every top-level file in the storage folder whatever its name, so files of all T
        /// go too; a file that fails to delete is logged and the loop moves on.
        /// </summary>
        public static void DeleteAllLocallyStoredConfiguration() {
            string text = GetDefaultStorageFolder();
            if (!Directory.Exists(text))
            {
                IronSoftware.Logger.Log("Storage directory '" + text + "' does not exist.", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(text);
            int i = 0;
            while (i < files.Length)
            {
                string text2 = files[i];
                try {
                    File.Delete(text2);
                }
                catch (Exception ex) {
                    IronSoftware.Logger.Log("Exception while deleting file '" + text2 + "' " + ex.Message + "Deletion failed but method will carry on", ConsoleColor.DarkYellow);
                }
                i++;
            }
        }
        /// <summary>
        /// Deletes every file ending with the suffix LoadAllConfigurations looks for, without
        /// reading or validating its content; per-file errors are logged and skipped.
        /// </summary>
        public static void CleanUpInvalidConfigurationsFiles()
        {
            string text = GetDefaultStorageFolder();
            if (!Directory.Exists(text))
            {
                IronSoftware.Logger.Log("Storage directory '" + text + "' does not exist.", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(text);
            int i = 0;
            while (i < files.Length) {
                string text2 = files[i];
                try {
                    if (File.Exists(text2) && text2.EndsWith(FileExtension + "_config." + ConfigFileName)) {
                        File.Delete(text2);
                    }
                }
                catch (Exception ex) {
                    IronSoftware.Logger.Log("Cleanup of invalid configuration file '" + text2 + "' failed: " + ex.Message + "Deletion of older file version failed", ConsoleColor.DarkYellow);
                }
                i++;
            }
        }
        /// <summary>
        /// Builds the path exactly as BuildConfigurationFilePath does; an empty name, a missing
        /// file or a delete error is logged and returns without throwing.
        /// </summary>
        public static void DeleteConfiguration(string text, string text2 = "")
        {
            if (string.IsNullOrEmpty(text))
            {
                IronSoftware.Logger.Log("DeleteConfiguration of '" + FileExtension + "' failed. Input key is null or empty.", ConsoleColor.DarkYellow);
                return;
            }
            string text3 = BuildConfigurationFilePath(text, text2);
            if (!File.Exists(text3))
            {
                IronSoftware.Logger.Log("DeleteConfiguration failed. File '" + text3 + "' does not exist.", ConsoleColor.DarkYellow);
                return;
            }
            try {
                File.Delete(text3);
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("DeleteConfiguration failed. Exception while deleting file '" + text3 + "' " + ex.Message + "Deletion incomplete", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Works only after LoadConfiguration or UpdateConfiguration has set ConfigPath, and
        /// ConfigPath is left unchanged after the file is deleted.
        /// </summary>
        public void DeleteConfiguration() {
            if (string.IsNullOrEmpty(ConfigPath)) {
                IronSoftware.Logger.Log("DeleteConfiguration failed. No configuration file loaded.", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(ConfigPath)) {
                IronSoftware.Logger.Log("DeleteConfiguration failed. File '" + ConfigPath + "' does not exist.", ConsoleColor.DarkYellow);
                return;
            }
            try {
                File.Delete(ConfigPath);
            }
            catch (Exception box) {
                IronSoftware.Logger.Log("Failed to delete configuration '" + ConfigPath + "' - " + box.Message + "Deletion incomplete", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Every T shares this one subfolder and is told apart only by file name.
        /// </summary>
        private static string GetDefaultStorageFolder() {
            return SecureStorage.GetStorageFolder("Configurations");
        }
        /// <summary>
        /// Example: name "Tool", prefix "beta", FileExtension "Product" gives
        /// beta_Tool_Product_json; a null name becomes "default", and an empty prefix drops the
        /// leading part, giving Tool_Product_json.
        /// </summary>
        private static string BuildFileName(string name, string prefix) {
            string start = string.IsNullOrEmpty(prefix) ? "" : prefix + "_";
            string key = name ?? "default";
            return start + key + "_" + FileExtension + "_" + ConfigFileName;
        }
        public string GetConfigurationFilePath() {
            return BuildConfigurationFilePath(ProductName, Notes);
        }
        private static string BuildConfigurationFilePath(string name, string prefix) {
            string folder = GetDefaultStorageFolder();
            string fileName = BuildFileName(name, prefix);
            return Path.Combine(folder, fileName);
        }
        /// <summary>
        /// Reads the file into a buffer sized to its length and passes the bytes to SecureStorage
        /// for decryption; any exception is logged and gives null, which LoadConfiguration treats
        /// as no configuration.
        /// </summary>
        private static string ReadEncryptedFile(string filePath) {
            try {
                using (FileStream stream = new FileStream(filePath, FileMode.Open)) {
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    return SecureStorage.DecryptToString(data);
                }
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("Reading encrypted configuration '" + FileExtension + "' failed: " + ex.Message + ". Configuration is ignored", ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static string ReadPlainFile(string filePath) {
            try {
                return File.ReadAllText(filePath);
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("Reading configuration '" + FileExtension + "' failed: " + ex.Message + ". Configuration is ignored", ConsoleColor.DarkYellow);
            }
            return null;
        }
        /// <summary>
        /// Encryption runs outside the try, so an exception from EncryptString reaches the caller
        /// while file errors are only logged; FileMode.Create overwrites an existing file.
        /// </summary>
        private static void WriteEncryptedFile(string content, string filePath) {
            byte[] data = SecureStorage.EncryptString(content);
            try {
                using (FileStream stream = new FileStream(filePath, FileMode.Create)) {
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("Writing encrypted configuration file '" + filePath + "' failed: " + ex.Message + ". Configuration is not saved", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// WriteAllText replaces any existing file; failures are logged, not thrown, so
        /// UpdateConfiguration still records the path.
        /// </summary>
        private void WritePlainFile(string content, string filePath) {
            try {
                File.WriteAllText(filePath, content);
            }
            catch (Exception ex) {
                IronSoftware.Logger.Log("Writing configuration file '" + filePath + "' failed: " + ex.Message + ". Configuration is not saved", ConsoleColor.DarkYellow);
            }
        }
    }
}
