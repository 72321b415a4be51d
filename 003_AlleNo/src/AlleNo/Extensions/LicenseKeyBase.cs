/*
 * Keeps license keys as JSON files in a folder named by a setting, with one file per product,
 * optional prefix and license type. Load and LoadAll build or scan paths, then LoadFromFile reads
 * the file either as plain text or through a byte conversion (chosen by an attribute on TLicense),
 * deserializes it and rejects expired keys. Load and LoadAll also drop keys that fail the
 * subclass's IsValid. Save stamps LastCheck, recomputes Checksum, serializes and writes the file,
 * then records FileName. The delete helpers remove files by type suffix, by computed path or by
 * the recorded FileName.
 */
using System.IO;
using IronSoftware;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets static members return the concrete subclass and read
    /// attributes from it; each closed type, such as LicenseKeyBase&lt;ProLicense&gt;, has its own
    /// static members.
    /// </summary>
    internal abstract class LicenseKeyBase<TLicense> where TLicense : LicenseKeyBase<TLicense>
    {
        /// <summary>
        /// Combined with LicenseType to form the ".&lt;LicenseType&gt;.key" suffix used both to
        /// name files and to filter them in LoadAll and DeleteAllLicenseFiles.
        /// </summary>
        public static readonly string KeyExtension = "key";
        /// <summary>
        /// Setting key passed to LicenseUtils.GetSetting; every path built here depends on the
        /// folder it returns.
        /// </summary>
        public static readonly string LicenseFolderSetting = "LicenseCollection";
        public static readonly string NotRegistered = "Not registered";

        private string licenseKey;
        /// <summary>
        /// The JsonProperty names fix the keys written to and read from the file; only these five
        /// properties carry JsonProperty, while FilePrefix and FileName are JsonIgnore and never
        /// stored.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
            set
            {
                licenseKey = value;
            }
        }
        private string productName;
        [JsonProperty("ProductName")]
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }
        /// <summary>
        /// A null value means the key never expires, because IsExpired requires HasValue.
        /// </summary>
        private DateTime? expirationDate;
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get
            {
                return expirationDate;
            }
            set
            {
                expirationDate = value;
            }
        }
        /// <summary>
        /// Overwritten with UtcNow on each Save(path), and IsLastCheckExpired measures its 30-day
        /// window from it.
        /// </summary>
        private DateTime? lastCheck;
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get
            {
                return lastCheck;
            }
            set
            {
                lastCheck = value;
            }
        }
        /// <summary>
        /// Recomputed by Save(path) just before serializing, so the stored value always comes from
        /// ComputeChecksum at save time.
        /// </summary>
        private string checksum;
        [JsonProperty("Checksum")]
        public string Checksum
        {
            get
            {
                return checksum;
            }
            set
            {
                checksum = value;
            }
        }
        /// <summary>
        /// An empty prefix adds no segment to the file name; this value is not stored in the JSON,
        /// so a loaded key keeps the default until it is set again.
        /// </summary>
        private string filePrefix = "";
        [JsonIgnore]
        public virtual string FilePrefix
        {
            get
            {
                return filePrefix;
            }
            set
            {
                filePrefix = value;
            }
        }

        private string fileName;
        /// <summary>
        /// Null until LoadFromFile or Save(path) sets it; DeleteFile uses it to find the file to
        /// remove.
        /// </summary>
        [JsonIgnore]
        public string FileName
        {
            get
            {
                return fileName;
            }
            private set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// LoadAll and Load use this to drop keys; LoadFromFile itself checks only expiry.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Called by Save(path) after LastCheck is updated, so the new timestamp is already in
        /// place when the checksum is computed.
        /// </summary>
        public abstract string ComputeChecksum();

        [JsonIgnore]
        public static bool IsB64
        {
            get
            {
                // Passing inherit as true lets the attribute come from a base class of TLicense;
                // if several are found, the first is used, and none means plain-text files.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(IsB64Attribute), true);
                if (attributes.Length > 0)
                {
                    return ((IsB64Attribute)attributes.First()).IsB64;
                }
                return false;
            }
        }

        [JsonIgnore]
        public static string LicenseType
        {
            get
            {
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(LicenseTypeAttribute), true);
                if (attributes.Length == 0)
                {
                    // Without the attribute, the class name minus every "License" is used, so a
                    // class named AppLicense gives "App" and files ending ".App.key".
                    return typeof(TLicense).Name.Replace("License", "");
                }
                return ((LicenseTypeAttribute)attributes.First()).LicenseType;
            }
        }

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // Check if the license has expired
                var localKeyExpirationDate = ExpirationDate;
                var currentDate = DateTime.UtcNow;
                // Compared against UtcNow; a date equal to now does not count as expired yet.
                return (localKeyExpirationDate.HasValue && localKeyExpirationDate < currentDate);
            }
        }

        [JsonIgnore]
        public virtual bool IsLastCheckExpired
        {
            get
            {
                // Check if the local key has expired
                var localKeyLastCheck = LastCheck;
                var localKeyMaxExpirationDays = 30;
                var currentDate = DateTime.UtcNow;
                // Example: a last check at day 0 gives a limit at day 30, so the key is stale only
                // after day 30 has passed. With no LastCheck the result is false.
                var localKeyCheckExpirationDate = localKeyLastCheck?.AddDays(localKeyMaxExpirationDays);
                return (localKeyLastCheck.HasValue && (localKeyCheckExpirationDate < currentDate));
            }
        }

        public static List<TLicense> LoadAll()
        {
            var directory = LicenseKeyBase<TLicense>.GetDirectory();
            // Make sure directory exists
            if (!Directory.Exists(directory))
            {
                Logger.Log($"Licensing - Path doesn't exists: {directory}", ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var licenses = new List<TLicense>();
            // Lists only the top level of the folder and matches by suffix alone, so every product
            // and prefix of this type is picked up.
            var licenseFiles = Directory.GetFiles(directory)
                .Where(file => file.EndsWith(LicenseType + "." + KeyExtension))
                .ToList();

            foreach (var licenseFile in licenseFiles)
            {
                // LoadFromFile returns null for files that are missing, unreadable, unparsable or
                // expired, so those are skipped along with invalid keys.
                var licenseFromFile = LoadFromFile(licenseFile);
                if (licenseFromFile is not null && licenseFromFile.IsValid)
                {
                    licenses.Add(licenseFromFile);
                }
            }
            return licenses;
        }

        /// <summary>
        /// Load the license key stored on disk
        /// </summary>
        /// <param name="productName">It is the product name that is used to determine the name of the license key in a folder</param>
        /// <param name="prefix">Optional prefix of the license key file name</param>
        /// <returns>License key</returns>
        public static TLicense Load(string productName, string prefix = "")
        {
            // The path has the form folder/[prefix.]productName.LicenseType.key, as built by
            // GetFileName.
            string path = LicenseKeyBase<TLicense>.BuildFilePath(productName, prefix);
            var licenseKey = LicenseKeyBase<TLicense>.LoadFromFile(path);
            if (licenseKey == null)
            { return default(TLicense); }

            // Check if the license is valid - null indicates invalid license.
            if (!licenseKey.IsValid)
            {
                Logger.Log($"{LicenseType} Licensing - License key is not valid", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            return licenseKey;
        }

        public static TLicense LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log($"{LicenseType} Licensing - License key file not found", ConsoleColor.DarkYellow);
                return default(TLicense);
            }

            // A mismatch between the attribute and the file's actual format shows up as a parse
            // failure in Deserialize.
            var content = IsB64
                ? ReadB64File(path)
                : ReadTextFile(path);

            var license = Deserialize(content) as LicenseKeyBase<TLicense>;
            if (license == null)
            { return default(TLicense); }

            // check for expiration
            if (license.IsExpired)
            {
                Logger.Log($"{LicenseType} Licensing - License has expired", ConsoleColor.DarkYellow);
                return default(TLicense);
            }

            // Update FileName
            license.FileName = path;
            return (TLicense)license;
        }

        /// <summary>
        /// Save the license key to local disk
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"{LicenseType} Licensing - License key have no product name", ConsoleColor.DarkYellow);
                return;
            }

            // The path comes from the key's own ProductName and FilePrefix; Save(path) repeats the
            // product-name check for direct callers.
            string filepath = LicenseKeyBase<TLicense>.BuildFilePath(ProductName, FilePrefix);
            Save(filepath);
        }

        /// <summary>
        /// Save the license key to local disk
        /// </summary>
        /// <param name="path">Full path of the license key file</param>
        public void Save(string path)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"{LicenseType} Licensing - License key have no product name. Unable to save key.", ConsoleColor.DarkYellow);
                return;
            }

            // Order matters: LastCheck is set first so ComputeChecksum sees it, and both values
            // are set before Serialize so the written JSON holds them.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            var content = Serialize();

            if (string.IsNullOrEmpty(content))
            {
                Logger.Log($"{LicenseType} Licensing - Content was not ready to save.", ConsoleColor.DarkYellow);
                return;
            }

            if (IsB64)
            {
                WriteB64File(content, path);
                // FileName is set in both branches to record the destination path.
                FileName = path;
            }
            else
            {
                WriteTextFile(content, path);
                FileName = path;
            }
        }

        public static TLicense Deserialize(string content)
        {
            // Null arrives here when ReadB64File or ReadTextFile caught an error.
            if (content == null)
            {
                Logger.Log($"{LicenseType} Licensing - License key content is empty", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            try
            {
                // Malformed JSON throws, and the exception is logged and turned into a null
                // result.
                return JsonConvert.DeserializeObject<TLicense>(content);
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseType} Licensing - Unable to read license key: {ex.Message}. Is format base64?", ConsoleColor.DarkYellow);
            }
            return default(TLicense);
        }

        public string Serialize()
        {
            // Serializes the runtime subclass on one line with no indentation; JsonIgnore members
            // are left out.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Unlike DeleteAllLicenseFiles, this removes every file in the folder whatever its type. A
        /// failure on one file is logged and the loop goes on.
        /// </summary>
        public static void DeleteAllFiles()
        {
            var directory = LicenseKeyBase<TLicense>.GetDirectory();
            // Make sure directory exists
            if (!Directory.Exists(directory))
            {
                Logger.Log($"Licensing - Path doesn't exists: {directory}", ConsoleColor.DarkYellow);
                return;
            }

            // remove all files in folder
            var files = Directory.GetFiles(directory);
            for (var i = 0; i < files.Length; i++)
            {
                var file = files[i];
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Licensing - Unable to delete file {file}: {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        public static void DeleteAllLicenseFiles()
        {
            var directory = LicenseKeyBase<TLicense>.GetDirectory();
            // Make sure directory exists
            if (!Directory.Exists(directory))
            {
                Logger.Log($"Licensing - Path doesn't exists: {directory}", ConsoleColor.DarkYellow);
                return;
            }

            // remove the license key files of this type in folder
            var files = Directory.GetFiles(directory);
            for (var i = 0; i < files.Length; i++)
            {
                var file = files[i];
                try
                {
                    // Skips files that no longer exist or whose names do not end with this type's
                    // suffix, so keys of other types are kept.
                    if (!File.Exists(file) || !file.EndsWith(LicenseType + "." + KeyExtension))
                    { continue; }
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Licensing - Unable to delete file {file}: {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        public static void DeleteLicense(string productName, string prefix = "")
        {
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log($"{LicenseType} Licensing - Missing product name", ConsoleColor.DarkYellow);
                return;
            }
            // Deletes by the computed path, not by any loaded key's FileName, so a key loaded from
            // elsewhere is not affected.
            var filepath = LicenseKeyBase<TLicense>.BuildFilePath(productName, prefix);
            if (!File.Exists(filepath))
            {
                Logger.Log($"Licensing - License key file not found {filepath}.", ConsoleColor.DarkYellow);
                return;
            }

            // remove the file
            try
            {
                File.Delete(filepath);
            }
            catch (Exception ex)
            {
                Logger.Log($"Licensing - Unable to delete file {filepath}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        public void DeleteFile()
        {
            // Needs a prior load or save, since only those set FileName.
            if (string.IsNullOrEmpty(FileName))
            {
                Logger.Log($"License Key have no file", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(FileName))
            {
                Logger.Log($" License key file not found {FileName}.", ConsoleColor.DarkYellow);
                return;
            }

            // remove the file
            try
            {
                File.Delete(FileName);
            }
            catch (Exception ex)
            {
                Logger.Log($"Licensing - Unable to delete file {FileName}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetDirectory()
        {
            return LicenseUtils.GetSetting(LicenseKeyBase<TLicense>.LicenseFolderSetting);
        }

        private static string GetFileName(string productName, string prefix)
        {
            // Example: prefix "beta", product "App" and type "Pro" give "beta.App.Pro.key"; an
            // empty prefix gives "App.Pro.key"; a null product gives "Not registered.Pro.key".
            var filename = $"{(string.IsNullOrEmpty(prefix) ? "" : $"{prefix}.")}{productName ?? "Not registered"}.{LicenseType}.{KeyExtension}";
            return filename;
        }

        public string GetFilePath()
        {
            // Built from the current ProductName and FilePrefix, so it can differ from FileName
            // when the key was loaded from another path.
            return LicenseKeyBase<TLicense>.BuildFilePath(ProductName, FilePrefix);
        }

        private static string BuildFilePath(string productName, string prefix)
        {
            var directory = LicenseKeyBase<TLicense>.GetDirectory();
            var filename = LicenseKeyBase<TLicense>.GetFileName(productName, prefix);
            var fullpath = Path.Combine(directory, filename);
            return fullpath;
        }

        private static string ReadB64File(string path)
        {
            // Read B64 license key
            try
            {
                // Reads the whole file into a buffer sized to its length, then converts it with
                // LicenseUtils.BytesToString. Errors are logged and give null.
                using (var file = new System.IO.FileStream(path, FileMode.Open))
                {
                    byte[] bytes = new byte[file.Length];
                    file.Read(bytes, 0, (int)bytes.Length);
                    return LicenseUtils.BytesToString(bytes);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseType} Licensing - Unable to read license key: {ex.Message}", ConsoleColor.DarkYellow);
            }
            return null;
        }

        private static string ReadTextFile(string path)
        {
            try
            {
                // Returns null on error, which Deserialize then logs as empty content.
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                Logger.Log($"{LicenseType} Licensing - Unable to read license key: {ex.Message}", ConsoleColor.DarkYellow);
            }
            return null;
        }

        private static void WriteB64File(string content, string path)
        {
            // The conversion runs outside the try block, so any exception it throws reaches the
            // caller of Save.
            var @byte = LicenseUtils.StringToBytes(content);
            try
            {
                // FileMode.Create overwrites any existing file at the path.
                using (var file = new System.IO.FileStream(path, FileMode.Create))
                {
                    file.Write(@byte, 0, @byte.Length);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Licensing - Unable to write license key to {path}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private void WriteTextFile(string content, string path)
        {
            try
            {
                var directory = Path.GetDirectoryName(path);
                // The loop runs at most once and acts as an if: it creates a missing parent
                // folder, and skips this when the path has no folder part.
                while (!(string.IsNullOrEmpty(directory) || Directory.Exists(directory)))
                {
                    Directory.CreateDirectory(directory);
                    break;
                }
                // Overwrites any existing file; write errors are logged, not rethrown.
                File.WriteAllText(path, content);
            }
            catch (Exception ex)
            {
                Logger.Log($"Licensing - Unable to write license key to {path}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }
    }
}
