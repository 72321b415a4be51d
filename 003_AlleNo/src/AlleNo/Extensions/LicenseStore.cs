/*
 * Keeps license records as JSON files in one directory shared by all license types, under names
 * built from a key, an optional folder, LicenseName and LicenseExtension. Static members use the
 * self-referencing TLicense parameter to read class attributes and to deserialize the concrete
 * subclass, while instance members save or delete one record. Loading goes from LoadFromFile
 * through ReadText or ReadBinary to Deserialize, then rejects expired records, and Load and
 * LoadAll also drop unsupported ones. Saving stamps LastCheck and Checksum, serializes, and writes
 * as text or as bytes depending on LicenseFormatAttribute. Failures are logged and give a null or
 * default result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;
using Newtonsoft.Json;
namespace AlleNo.Extensions
{
    internal abstract class LicenseStore<TLicense> where TLicense : LicenseStore<TLicense>
    {
        public static readonly string LicenseExtension = "license";
        public static readonly string PathSeparator = "\\";
        public static readonly string VendorPrefix = "Iron";
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        private string filePath;
        private string folder = "";
        /// <summary>
        /// Subclasses decide this; Load and LoadAll discard records where it is false, but
        /// LoadFromFile on its own does not check it.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsSupported { get; }
        /// <summary>
        /// Called by SaveTo after LastCheck is refreshed, so the stored checksum is computed over
        /// the new timestamp.
        /// </summary>
        public abstract string ComputeChecksum();
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get { return licenseKey; } set { licenseKey = value; } }
        [JsonProperty("ProductName")]
        public string ProductName { get { return productName; } set { productName = value; } }
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get { return expirationDate; } set { expirationDate = value; } }
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get { return lastCheck; } set { lastCheck = value; } }
        [JsonProperty("Checksum")]
        public string Checksum { get { return checksum; } set { checksum = value; } }
        [JsonIgnore]
        public string FilePath { get { return filePath; } private set { filePath = value; } }
        [JsonIgnore]
        public virtual string Folder { get { return folder; } set { folder = value; } }
        [JsonIgnore]
        public static bool UsesBinaryFile
        {
            get
            {
                // The attribute lookup includes inherited attributes, and when several are found
                // only the first one is used.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(LicenseFormatAttribute), true);
                if (attributes.Length > 0) return ((LicenseFormatAttribute)attributes.First()).IsBinary;
                return false;
            }
        }
        [JsonIgnore]
        public static string LicenseName
        {
            get
            {
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(LicenseNameAttribute), true);
                if (attributes.Length > 0) return ((LicenseNameAttribute)attributes.First()).Name;
                // Without a LicenseName attribute the type name is used with every "Iron" removed,
                // so a type named AlleNo yields "Excel". This name is part of every file name,
                // so changing it orphans existing files.
                return typeof(TLicense).Name.Replace("Iron", "");
            }
        }
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A record without an ExpirationDate never expires, and the comparison is done in
                // UTC.
                var expiration = ExpirationDate;
                var now = DateTime.UtcNow;
                return expiration.HasValue ? expiration < now : false;
            }
        }
        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                var lastChecked = LastCheck;
                var now = DateTime.UtcNow;
                // The limit is the current UTC time plus a day count from NumericConstants, so any
                // past or near-future LastCheck counts as due, while a missing LastCheck gives
                // false.
                var limit = now.AddDays(NumericConstants.GetDouble(6));
                return lastChecked.HasValue ? lastChecked < limit : false;
            }
        }
        public static List<TLicense> LoadAll()
        {
            var directory = GetLicenseDirectory();
            // A missing directory yields an empty list instead of an exception, so callers can
            // always iterate the result.
            if (!Directory.Exists(directory))
            {
                Logger.Log("Directory " + directory + " not found.", ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }
            var licenses = new List<TLicense>();
            var files = Directory.GetFiles(directory);
            // Only files directly in the directory whose names end with the product suffix are
            // read, and any subfolders are not searched.
            var licenseFiles = files.Where(file => file.EndsWith(LicenseName + "." + LicenseExtension)).ToList();
            foreach (var file in licenseFiles)
            {
                var license = LoadFromFile(file);
                // LoadFromFile has already logged missing, unreadable, invalid or expired files
                // and returned null for them, so this skips them without failing.
                if (license != null && license.IsSupported)
                {
                    licenses.Add(license);
                }
            }
            return licenses;
        }
        public static TLicense Load(string key, string folder = "")
        {
            // The key is used as the file name, so it has to match the ProductName the record was
            // saved under.
            var path = BuildFilePath(key, folder);
            var license = LoadFromFile(path);
            if (license == null) return default(TLicense);
            if (!license.IsSupported)
            {
                Logger.Log("Your " + LicenseName + " license key is " + "not a supported version on this" + " project", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            return license;
        }
        public static TLicense LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log("The " + LicenseName + " license file does not exist.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            // A read failure gives null content, which Deserialize logs and turns into a null
            // result.
            var content = UsesBinaryFile ? ReadBinary(path) : ReadText(path);
            // Held through the base type so the private FilePath setter can be used; the cast back
            // below is always valid because Deserialize created a TLicense.
            LicenseStore<TLicense> license = Deserialize(content);
            if (license == null) return default(TLicense);
            if (license.IsExpired)
            {
                Logger.Log("The " + LicenseName + " license has expired, please check out" + " https://vendor.example/prod-info/authentication/licensing-keys for furthe" + "r information.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            // FilePath is only set on success, which lets DeleteFile remove the exact file this
            // record came from.
            license.FilePath = path;
            return (TLicense)license;
        }
        public void Save()
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("Cannot save the " + LicenseName + " license, the product name is not set.", ConsoleColor.DarkYellow);
                return;
            }
            // For example, ProductName "ABC" with an empty Folder gives the license directory
            // combined with "ABC\" + LicenseName + "\license".
            var path = BuildFilePath(ProductName, Folder); SaveTo(path);
        }
        public void SaveTo(string path)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("License with name for " + LicenseName + " not found. Please check " + "for your license key with provider.", ConsoleColor.DarkYellow);
                return;
            }
            // Both stamps are written before Serialize so that the saved file carries them, and
            // the in-memory record keeps them even if the write fails.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            var content = Serialize();
            if (string.IsNullOrEmpty(content))
            {
                Logger.Log("The " + LicenseName + " License Key is null or empty please check for your" + " license key with provider.", ConsoleColor.DarkYellow);
                return;
            }
            // Write errors are logged inside the writers and not thrown, so FilePath is set after
            // either write call returns.
            if (UsesBinaryFile)
            {
                WriteBinary(content, path);
                FilePath = path;
                return;
            }
            WriteText(content, path);
            FilePath = path;
        }
        public static TLicense Deserialize(string json)
        {
            if (json == null)
            {
                Logger.Log("License Key is invalid for " + LicenseName + ", the license data is empty.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            try
            {
                // Properties marked JsonIgnore, such as FilePath and Folder, come back with their
                // defaults.
                return JsonConvert.DeserializeObject<TLicense>(json);
            }
            catch (Exception exception)
            {
                // A malformed document is logged with the parser message and yields null, so
                // callers only have to check for null.
                Logger.Log("License Key is invalid for " + LicenseName + ", please check again with" + " your key provider for valid license keys. " + exception.Message + " Please contact developers@vendor." + "example for more info", ConsoleColor.DarkYellow);
            }
            return default(TLicense);
        }
        public string Serialize()
        {
            // Produces compact single-line JSON holding only the JsonProperty members plus
            // whatever the subclass adds.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }
        /// <summary>
        /// Removes every file in the shared license directory, including other products' files; a
        /// failure on one file is logged and the loop goes on to the next.
        /// </summary>
        public static void DeleteAll()
        {
            var directory = GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                Logger.Log("Directory " + directory + " not found.", ConsoleColor.DarkYellow); return;
            }
            var files = Directory.GetFiles(directory);
            for (var index = 0; index < files.Length; index++)
            {
                var file = files[index];
                try
                {
                    File.Delete(file);
                }
                catch (Exception exception)
                {
                    Logger.Log("Error occurred when trying to delete File: " + file + " | " + exception.Message + " | " + "Please make sure you have enough permission to delete fi" + "le/folders.", ConsoleColor.DarkYellow);
                }
            }
        }
        public static void DeleteProductFiles()
        {
            var directory = GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                var message = "Directory " + directory + " not found.";
                Logger.Log(message, ConsoleColor.DarkYellow);
                return;
            }
            var files = Directory.GetFiles(directory);
            for (var index = 0; index < files.Length; index++)
            {
                var file = files[index];
                try
                {
                    // The suffix check limits deletion to this product's files, leaving other
                    // license types in the same directory alone.
                    if (File.Exists(file) && file.EndsWith(LicenseName + "." + LicenseExtension))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception exception)
                {
                    var message = "Error occurred when trying to delete File: " + file + " | " + exception.Message + " | " + "Please make sure you have enough permission to delete fi" + "le/folders.";
                    Logger.Log(message, ConsoleColor.DarkYellow);
                }
            }
        }
        public static void Delete(string key, string folder = "")
        {
            if (string.IsNullOrEmpty(key))
            {
                Logger.Log("Please provide " + LicenseName + " license key to remove, refer" + " to https://vendor.example/prod-info/authentication/licen" + "sing-keys/#2-key-calculation for more details. ", ConsoleColor.DarkYellow);
                return;
            }
            // Builds the same path as Save and Load, so the key must be the ProductName used when
            // the record was saved.
            var path = BuildFilePath(key, folder);
            if (!File.Exists(path))
            {
                Logger.Log("License file not found, " + path + " file does not exists. P" + "lease check the license key with provider." + "For activation: see https://vendor.example/excel/cho" + "sing-license/installation/#license-key-activation For t" + "rial keys: see https://vendor.example/excel/chosing-l" + "icense/#evaluation-license-trial-key", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(path);
            }
            catch (Exception exception)
            {
                Logger.Log("Failed to remove License " + path + " | " + exception.Message + " | " + "Please make sure you have enough permission to delete fi" + "le/folders.", ConsoleColor.DarkYellow);
            }
        }
        public void DeleteFile()
        {
            // FilePath is empty unless this instance came from LoadFromFile or has been through
            // SaveTo.
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("License path is not set, Please use SetLicenseKey(key, licenseFilePath) to store the da" + "ta in your specified location", ConsoleColor.DarkYellow); return;
            }
            if (!File.Exists(FilePath))
            {
                Logger.Log("License file not found, " + FilePath + " file does not exists. Please che" + "ck the license key with provider.", ConsoleColor.DarkYellow); return;
            }
            try
            {
                File.Delete(FilePath);
            }
            catch (Exception exception)
            {
                Logger.Log("Failed to remove License " + FilePath + " | " + exception.Message + " | " + "Please make sure you have enough permission to delete fi" + "le/folders.", ConsoleColor.DarkYellow);
            }
        }
        private static string GetLicenseDirectory()
        {
            // Every license type resolves to this same directory, so file names alone tell the
            // products apart.
            return LicenseStorageHelper.GetDirectory("license.Iron");
        }
        private static string BuildFileName(string name, string folder)
        {
            // Order of parts: optional folder plus a backslash, the name or "license.key" when the
            // name is null, then a backslash, LicenseName, a backslash and LicenseExtension.
            string[] parts = { string.IsNullOrEmpty(folder) ? "" : folder + "\\", name ?? "license.key", "\\", LicenseName, "\\", LicenseExtension };
            return string.Concat(parts);
        }
        public string GetFilePath()
        {
            return BuildFilePath(ProductName, Folder);
        }
        private static string BuildFilePath(string name, string folder)
        {
            var directory = GetLicenseDirectory();
            var fileName = BuildFileName(name, folder);
            // The resulting name contains backslashes, so it becomes nested subdirectories under
            // the license directory.
            var path = Path.Combine(directory, fileName);
            return path;
        }
        private static string ReadBinary(string path)
        {
            try
            {
                using (var fileStream = new FileStream(path, FileMode.Open))
                {
                    // The buffer is sized to the whole file so that one Read call can fill it.
                    var buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    // Bytes are turned back into a string with Encode, the opposite direction of
                    // the Decode used in WriteBinary.
                    return LicenseStorageHelper.Encode(buffer);
                }
            }
            catch (Exception exception)
            {
                Logger.Log("Cannot read license file " + LicenseName + " " + exception.Message + " contact developers@vendor." + "example", ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static string ReadText(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception exception)
            {
                var message = "Cannot read license file" + LicenseName + " " + exception.Message + " contact developers@vendor." + "example";
                Logger.Log(message, ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static void WriteBinary(string content, string path)
        {
            // Decode runs before the try block, so an exception thrown by Decode reaches the
            // caller instead of being logged.
            var bytes = LicenseStorageHelper.Decode(content);
            try
            {
                // FileMode.Create replaces an existing file, so every save overwrites the earlier
                // record.
                using (var fileStream = new FileStream(path, FileMode.Create))
                {
                    fileStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception exception)
            {
                Logger.Log("Cannot write to file, " + path + ". Please check for acce" + "ss" + exception.Message + "contact developers@vendor.example", ConsoleColor.DarkYellow);
            }
        }
        private void WriteText(string content, string path)
        {
            try
            {
                // The parent directory is created first because the built file name holds nested
                // directories that may not exist yet.
                var directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(path, content);
            }
            catch (Exception exception)
            {
                Logger.Log("Cannot write to file, " + path + " Please check for acce" + "ss" + exception.Message + "contact support@vendor.example", ConsoleColor.DarkYellow);
            }
        }
    }
}
