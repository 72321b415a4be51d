/*
 * Stores license records for a concrete subclass T as JSON files in one shared licensing
 * directory, encrypting them when T's attribute asks for it. Loading goes from the file to raw
 * text (decrypted or read as plain text), then through JSON deserialization; expired records are
 * rejected, and the path is remembered on the instance. Saving stamps LastCheck and Checksum,
 * serializes the instance, then writes it encrypted or as plain text. Subclasses supply the
 * checksum and the uniqueness test. Most failures are logged and returned as null rather than
 * thrown; Persist with no ProductName is the exception.
 */
using Newtonsoft.Json;
using IronSoftware;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


namespace AlleNo.Extensions
{
    /// <summary>
    /// provides common actions and attributes for a Licence Key.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal abstract class LicenseBase<T> where T : LicenseBase<T>
    {
        /// <summary>
        /// Extension of the license file names.
        /// </summary>
        public static readonly string LicenseFileExtension = "config";
        public static readonly string ReservedSuffix = "";
        public static readonly string SecondReservedSuffix = "";

        /// <summary>
        /// Gets whether the current instance of a license is unique in licence keys in folder.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsLicenseUniqueInFolder { get; }
        /// <summary>
        /// Make a checksum for a unique key.
        /// </summary>
        /// <returns></returns>
        public abstract string MakeChecksum();

        /// <summary>
        /// Gets or sets the license key.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        /// <summary>
        /// Gets or sets the product name.
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }
        /// <summary>
        /// Gets or sets the expiration date of the license key.
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Gets or sets the last date the license was checked.
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }
        /// <summary>
        /// Gets or sets the checksum.
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum { get; set; }
        /// <summary>
        /// File in disk where licensing is.
        /// </summary>
        [JsonIgnore]
        public string fileFullPath { get; private set; }

        /// <summary>
        /// Gets or sets the keyword put in front of the license file name.
        /// </summary>
        [JsonIgnore]
        public virtual string EncryptionKeyword { get; set; } = "";


        /// <summary>
        /// Gets whether the license type is marked as a single key per domain. Such licenses are stored encrypted.
        /// </summary>
        [JsonIgnore]
        public static bool isSingleKeyPerDomain
        {
            // Reads the attribute from T, with inheritance allowed, so a subclass of a marked type
            // picks up the setting. If no attribute is present, the result is false and files are
            // read and written as plain JSON.
            get
            {
                var attrs = typeof(T).GetCustomAttributes(typeof(SingleLicenseKeyPerDomainAttribute), true);
                if (attrs.Length > 0)
                {
                    return ((SingleLicenseKeyPerDomainAttribute)attrs.First()).isSingle;
                }
                return false;
            }
        }
        /// <summary>
        /// Get the name of the folder that the licensing instances live in.
        /// </summary>
        [JsonIgnore]
        public static string folderName
        {
            // Despite the name, this value is only used inside file names and suffix filters,
            // never as a directory; every T shares the directory from getLicenseFolderFullName.
            get
            {
                var attrs = typeof(T).GetCustomAttributes(typeof(LicenseFolderAttribute), true);
                if (attrs.Length > 0)
                {
                    return ((LicenseFolderAttribute)attrs.First()).folderName;
                }
                // With no attribute, every "License" substring is removed from the type name, e.g.
                // a class named "ProductLicense" yields "Product".
                return typeof(T).Name.Replace("License", "");
            }
        }
        /// <summary>
        /// get is expired based on expiration date
        /// </summary>
        [JsonIgnore]
        public bool isExpired
        {
            // A null ExpirationDate means the license never expires. Otherwise it is compared with
            // the current UTC time, e.g. an expiration one minute ago returns true.
            get
            {
                var oddate = ExpirationDate;                
                DateTime utcnow = DateTime.UtcNow;

                if (oddate.HasValue == false) return false;
                else
                    return oddate.GetValueOrDefault() < utcnow;
            }
        }
        /// <summary>
        /// This can be used to check a product/license every x days.
        /// </summary>
        [JsonIgnore]
        public virtual bool isTimeToValidate
        {
            // A license that was never checked reports false. Otherwise the result is true when
            // LastCheck lies before the moment five days after now, e.g. a LastCheck of yesterday
            // gives true.
            get
            {
                var shouldTime = LastCheck;
                DateTime utcnow = DateTime.UtcNow;
                var goTime = utcnow.AddDays(5);

                if (shouldTime.HasValue == false) return false;

                return shouldTime.GetValueOrDefault() < goTime;

            }
        }

        /// <summary>
        /// load all instance of licenses from the licences folder.
        /// </summary>
        /// <returns></returns>
        public static List<T> getLicensesFromSystem()
        {

            // Scans only the top level of the licensing directory and returns every record that
            // loads and that the subclass reports as unique; a missing directory yields an empty
            // list rather than an exception.
            Logger.Log("Get Licenses From System for " + folderName, ConsoleColor.DarkYellow);

            var licenseFolderFullName = getLicenseFolderFullName();
            if (Directory.Exists(licenseFolderFullName) == false)
            {
                Logger.Log($"Unable to find licens folder: " + licenseFolderFullName, ConsoleColor.DarkYellow);
                return new List<T>();
            }

            List<T> ret = new List<T>();
            var files = Directory.GetFiles(licenseFolderFullName);
            // Keeps only names with this type's suffix, e.g. with folderName "Product" a file must
            // end in "Product.License.config".
            var possibleLicenseFiles = files.Where(e => e.EndsWith(folderName + ".License." + LicenseFileExtension)).ToList();
            foreach (var licenseFile in possibleLicenseFiles)
            {
                // Null here covers missing, unreadable, unparsable and expired files, all of which
                // are skipped silently apart from the log.
                var obj = LoadLicenseFile(licenseFile);
                if (obj != null)
                {
                    if (obj.IsLicenseUniqueInFolder)
                    {
                        ret.Add(obj);
                    }
                }
            }

            Logger.Log($"Found {ret.Count} {folderName} license files out of {possibleLicenseFiles.Count} total license files", ConsoleColor.DarkYellow);
            return ret;
        }

        /// <summary>
        /// Loads a license key that may be valid
        /// </summary>
        /// <param name="licenseKey">Maybe a valid license key</param>
        /// <param name="productName">Optional Product Name if there are more than one licenseKey for a product</param>
        /// <returns></returns>
        public static T LoadLicenseKey(string licenseKey, string productName = "")
        {
            // The license key becomes the name body and productName the prefix, e.g. key "ABC",
            // product "P" and folderName "Product" give "P.ABC.Product.config". The loaded record
            // is then rejected if the subclass says it is not unique.
            Logger.Log($"Load given {folderName} License key", ConsoleColor.DarkYellow);

            T license = null;

            var licenseFilePath = getFullFilePath(licenseKey, productName);

            license = LoadLicenseFile(licenseFilePath);

            if (license is null)
            {
                return default(T);
            }

            if (!license.IsLicenseUniqueInFolder)
            {
                Logger.Log($"Found {folderName} license more than once", ConsoleColor.DarkYellow);
                return default(T);
            }
            else
                Logger.Log($"Found {folderName} license file", ConsoleColor.DarkYellow);

            return license;
        }
        /// <summary>
        /// Load a license from the given file. Missing, unreadable and expired licenses are not returned.
        /// The file is read encrypted if and only if isSingleKeyPerDomain is true.
        /// </summary>
        /// <param name="licensePath"></param>
        /// <returns></returns>
        public static T LoadLicenseFile(string licensePath)
        {
            // Every failure path returns null, and fileFullPath is set only on success, which the
            // parameterless DeleteLicense depends on.
            if (File.Exists(licensePath) == false)
            {
                Logger.Log($"Given {folderName} license file is not found", ConsoleColor.DarkYellow);
                return default(T);
            }

            // The same attribute decides the format on both load and save, so changing it on T
            // makes existing files unreadable in the other format.
            var licenseJson = isSingleKeyPerDomain ? asEncryptedLicense(licensePath) : asJsonLicense(licensePath);

            var license = licenseFromJson(licenseJson);

            if (license is null)
            {
                return default(T);
            }

            if (license.isExpired)
            {
                Logger.Log($"Given {folderName} license file is expired", ConsoleColor.DarkYellow);
                return default(T);
            }

            license.fileFullPath = licensePath;
            return license;
        }
        /// <summary>
        /// Persist license key to disk.
        /// </summary>
        public void Persist()
        {
            // Builds the target from ProductName as the key part and EncryptionKeyword as the
            // prefix, the same path GetLicenseFilePath returns. It throws
            // InvalidOperationException when ProductName is null or empty.
            Logger.Log($"Persisting {folderName} license key", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"Cannot persist {folderName} license because the ProductName is not set. Set the product name or use other Persist overload. ", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot persist {folderName} license because the ProductName is not set. Set the product name or use other Persist overload. ");
            }

            var newFilePath = getFullFilePath(ProductName, EncryptionKeyword);
            Persist(newFilePath);

        }

        /// <summary>
        /// Persist license key to disk.
        /// </summary>
        /// <param name="filePath"></param>
        public void Persist(string filePath)
        {
            string licenseSerialized;

            Logger.Log($"Save {folderName} license key", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("Cannot persist license because the ProductName is not set. Set the product name or use other Persist overload. ", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Cannot persist {folderName} license because the ProductName is not set. Set the product name or use other Persist overload. ");
            }

            // Both fields are assigned before serialization so that the written JSON carries them.
            // Checksum is computed after LastCheck changes, so MakeChecksum sees the new timestamp
            // if it reads it.
            LastCheck = DateTime.UtcNow;
            Checksum = MakeChecksum();

            licenseSerialized = saveToJson();

            // The save helpers catch and log their own write errors, so this method does not throw
            // on a failed write and still records filePath below.
            if (isSingleKeyPerDomain)
                ConvertToEncryptedAndSave(licenseSerialized, filePath);
            else
                SaveLicenseToDisk(licenseSerialized, filePath);

            fileFullPath = filePath;

        }
        /// <summary>
        /// Make a license object from its JSON text.
        /// </summary>
        /// <param name="licenseJson"></param>
        /// <returns></returns>
        public static T licenseFromJson(string licenseJson)
        {
            // Returns null both for null input and for text that Json.NET cannot turn into T,
            // logging the parser message in the second case.
            Logger.Log($"Load {folderName} license from JSON", ConsoleColor.DarkYellow);

            if (licenseJson is null)
            {
                Logger.Log($"Unable to parse {folderName} license: no content", ConsoleColor.DarkYellow);
                return default(T);
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(licenseJson);
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to parse {folderName} license: " + e.Message, ConsoleColor.DarkYellow);
                return default(T);
            }
        }
        /// <summary>
        /// json serialize
        /// </summary>
        /// <returns></returns>
        public string saveToJson()
        {
            // Only members tagged JsonProperty appear in the output; the path, keyword and
            // computed flags are marked JsonIgnore and are left out. Formatting.None writes a
            // single line.
            Logger.Log($"Save license into JSON {folderName}", ConsoleColor.DarkYellow);
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Warning: immediate delete
        /// Delete all files in the license folder
        /// </summary>
        public static void DeleteAllLicenses()
        {
            // Removes every top-level file in the shared licensing directory, whatever its type or
            // suffix. A file that cannot be deleted is logged and the loop moves on.
            Logger.Log("Delete ALL license instances", ConsoleColor.DarkYellow);
            var licenseFolderFullName = getLicenseFolderFullName();
            if (Directory.Exists(licenseFolderFullName) == false)
            {
                Logger.Log($"Unable to find license folder: " + licenseFolderFullName, ConsoleColor.DarkYellow);
                return;
            }

            foreach (var file in Directory.GetFiles(licenseFolderFullName))
            {
                try
                {
                    File.Delete(file);
                    Logger.Log($"Deleted the Licence file {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception e)
                {
                    Logger.Log($"Unable to delete file: " + file + ". " + e.Message, ConsoleColor.DarkYellow);
                }
            }
        }
        /// <summary>
        /// Delete all license files of this license name.
        /// </summary>
        public static void DeleteLicenseFiles()
        {
            Logger.Log($"Delete bad license files {folderName}", ConsoleColor.DarkYellow);
            var licenseFolderFullName = getLicenseFolderFullName();
            if (Directory.Exists(licenseFolderFullName) == false)
            {

                Logger.Log($"Unable to find license folder: " + licenseFolderFullName, ConsoleColor.DarkYellow);
                return;
            }

            // Files that vanish between listing and deletion are skipped by the existence check,
            // and only names with this type's suffix are removed.
            foreach (var file in Directory.GetFiles(licenseFolderFullName))
            {
                try
                {
                    if (File.Exists(file) == false) continue;

                    if (!file.EndsWith(folderName + ".License." + LicenseFileExtension)) continue;
                    File.Delete(file);
                    Logger.Log($"Deleted the License file {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception e)
                {
                    Logger.Log($"Unable to delete file: {file} {e.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Delete the license file of the given license key.
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <param name="prefix"></param>
        public static void DeleteLicense(string licenseKey, string prefix = "")
        {
            Logger.Log($"Delete {folderName} License given license key", ConsoleColor.DarkYellow);

            // A null or empty key returns early with a log entry rather than building a name from
            // the null-key fallback.
            if (string.IsNullOrEmpty(licenseKey))
            {
                Logger.Log($"License key cannot be null in {folderName} License  ", ConsoleColor.DarkYellow);
                return;
            }

            var filePath = getFullFilePath(licenseKey, prefix);
            if (File.Exists(filePath) == false)
            {
                Logger.Log($"Can't delete {filePath} it doesn't exist", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(filePath);
                Logger.Log($"Deleted {filePath}.", ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to delete {filePath} because {e.Message}.", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Remove this license from this system
        /// </summary>
        public void DeleteLicense()
        {
            // Works only on an instance that came from LoadLicenseFile or Persist, since those are
            // where fileFullPath is set; otherwise it logs and returns.
            Logger.Log($"Delete this {folderName} License license  {fileFullPath}", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(fileFullPath))
            {
                Logger.Log("License file path cannot be null", ConsoleColor.DarkYellow);
                return;
            }
            if (File.Exists(fileFullPath) == false)
            {
                Logger.Log($"Can't delete {fileFullPath} it doesn't exist", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(fileFullPath);
                Logger.Log($"Deleted {fileFullPath}", ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to delete {fileFullPath} because {e.Message}", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Get the full user/os specific path to the license folder.
        /// </summary>
        /// <returns></returns>
        private static string getLicenseFolderFullName()
        {
            // The same fixed argument is used for every T, so all license types share one
            // directory and are told apart only by file name.
            return LinkHelpers.GetAppDirectoryWithLicensing("Wxasl");
        }
        private static string getLicenseFileName(string licenseKey, string prefix)
        {
            // The prefix, when present, is followed by a dot. A null key is replaced by ".config",
            // e.g. no prefix, a null key and "Product" give ".config.Product.config".
            return ((string.IsNullOrEmpty(prefix) == true) ? "" : prefix + ".") + (licenseKey ?? ".config") + "." + folderName + "." + LicenseFileExtension;
        }
        public string GetLicenseFilePath()
        {
            return getFullFilePath(ProductName, EncryptionKeyword);
        }
        private static string getFullFilePath(string licenseKey, string prefix)
        {
            Logger.Log($"Get license file full name {folderName}", ConsoleColor.DarkYellow);
            var licenseFolderFullName = getLicenseFolderFullName();
            var licenseFileName = getLicenseFileName(licenseKey, prefix);
            var filePath = Path.Combine(licenseFolderFullName, licenseFileName);
            Logger.Log($"License file full name {folderName}: {filePath}", ConsoleColor.DarkYellow);
            return filePath;
        }
        private static string asEncryptedLicense(string path)
        {
            Logger.Log($"Read from file and decrypt  {folderName}", ConsoleColor.DarkYellow);
            try
            {
                // The whole file is read into a buffer sized from the stream length and passed to
                // LinkHelpers.Decrypt. Any exception, including one from decryption, is logged and
                // turns into null.
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    byte[] byteArray = new byte[fs.Length];
                    fs.Read(byteArray, 0, byteArray.Length);
                    return LinkHelpers.Decrypt(byteArray);
                }
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to load encrypted file {folderName}. " + e.Message, ConsoleColor.DarkYellow);
            }

            return null;
        }
        private static string asJsonLicense(string path)
        {
            Logger.Log($"Read from file (no encryption)  {folderName}", ConsoleColor.DarkYellow);

            try
            {
                // Any read error becomes null, which licenseFromJson then treats as "no content".
                return System.IO.File.ReadAllText(path);
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to read from file {folderName}. " + e.Message, ConsoleColor.DarkYellow);
                return null;
            }
        }
        private static void ConvertToEncryptedAndSave(string licenseJson, string path)
        {
            Logger.Log($"Encrypting and saving {path}", ConsoleColor.DarkYellow);
            // The encryption call sits outside the try, so only the file write's errors are caught
            // here. FileMode.Create replaces any existing file at the path.
            var encBytes = LinkHelpers.Encrypt(licenseJson);
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(encBytes, 0, encBytes.Length);
                    Logger.Log($"Saved this {folderName} license", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to save to file at encrypted license {path}. " + e.Message, ConsoleColor.DarkYellow);
            }
        }
        private void SaveLicenseToDisk(string licenseJson, string path)
        {
            try
            {
                // WriteAllText overwrites an existing file, so a second Persist to the same path
                // replaces the earlier record.
                System.IO.File.WriteAllText(path, licenseJson);
                Logger.Log($"Saved this {folderName} serialized license", ConsoleColor.DarkYellow);
            }
            catch (Exception e)
            {
                Logger.Log($"Unable to save to FILE serialized license {path}. " + e.Message, ConsoleColor.DarkYellow);
            }
        }
    }
}
