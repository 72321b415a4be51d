/*
 * Stores license records as JSON files under one base directory and reads them back, one file per
 * product name, license type and optional subfolder. Each concrete license type passes itself as
 * TLicense, so the static loaders, path builders and attribute lookups work on that exact type and
 * return it to callers. Loading checks the file exists, reads it as plain or encoded text
 * according to an attribute on TLicense, deserializes the JSON and rejects expired records; Load
 * and LoadAll also apply the subclass's IsValid test. Saving stamps LastCheck, serializes and
 * writes through the same encoded-or-text choice. FilePath records where a record was last read or
 * written, so Delete can remove it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Subclasses name themselves as TLicense and supply IsValid and ComputeChecksum; the
    /// properties tagged JsonProperty are what goes to disk.
    /// </summary>
    internal abstract class LicenseRecord<TLicense> where TLicense : LicenseRecord<TLicense>
    {
        /// <summary>
        /// Because the class is generic, these statics exist once per closed TLicense type, and the
        /// static constructor fills them the first time each such type is used.
        /// </summary>
        public static readonly string FileExtension;
        public static readonly string Label;
        public static readonly string NameSuffix;
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        /// <summary>
        /// Set only by LoadFromFile and SaveToFile; it stays null on a record built in memory,
        /// which turns Delete into a logged no-op.
        /// </summary>
        private string filePath;
        /// <summary>
        /// Optional subfolder under the license directory, used by Save and GetPath; an empty value
        /// puts the file directly in that directory.
        /// </summary>
        private string folder = "";

        static LicenseRecord()
        {
            FileExtension = vnhvdu.yspvfh(23279);
            NameSuffix = vnhvdu.yspvfh(23271);
            Label = vnhvdu.yspvfh(23355);
        }

        /// <summary>
        /// Excluded from JSON; Load and LoadAll check it, LoadFromFile does not.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }
        public abstract string ComputeChecksum();

        [JsonProperty("LicenseKey")]
        public string LicenseKey { get => licenseKey; set => licenseKey = value; }

        [JsonProperty("ProductName")]
        public string ProductName { get => productName; set => productName = value; }

        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get => expirationDate; set => expirationDate = value; }

        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get => lastCheck; set => lastCheck = value; }

        [JsonProperty("Checksum")]
        public string Checksum { get => checksum; set => checksum = value; }

        [JsonIgnore]
        public string FilePath { get => filePath; private set => filePath = value; }

        [JsonIgnore]
        public virtual string Folder { get => folder; set => folder = value; }

        [JsonIgnore]
        public static bool IsEncoded
        {
            get
            {
                // Searches inherited attributes too and takes the first match's arglvd flag; with
                // no such attribute the files are plain text.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(vnhvbt), true);
                if (attributes.Length > 0) return ((vnhvbt)attributes.First()).arglvd;
                return false;
            }
        }

        [JsonIgnore]
        public static string LicenseName
        {
            get
            {
                // An vnhvbs attribute's fdason overrides the name; otherwise the type's own name
                // is used with a fixed substring removed. The result is part of every file name,
                // so changing it leaves existing files unmatched.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(vnhvbs), true);
                if (attributes.Length > 0) return ((vnhvbs)attributes.First()).fdason;
                return typeof(TLicense).Name.Replace(vnhvdu.yspvfh(17064), "");
            }
        }

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expiration = ExpirationDate;
                var now = DateTime.UtcNow;
                // A missing ExpirationDate means the license never expires; otherwise it is
                // compared with UTC now, so an expiration one hour in the past yields true.
                if (!expiration.HasValue) return false;
                return expiration.GetValueOrDefault() < now;
            }
        }

        [JsonIgnore]
        public virtual bool NeedsRecheck
        {
            get
            {
                // A null LastCheck gives false. Otherwise LastCheck is compared with now plus six
                // days, so a LastCheck ten days ago and one a minute ago both give true.
                var now = DateTime.UtcNow;
                var limit = now.AddDays(6);
                var checkedAt = LastCheck;
                return checkedAt.HasValue && checkedAt.GetValueOrDefault() < limit;
            }
        }

        public static List<TLicense> LoadAll()
        {
            // Returns an empty list, not null, when the directory is missing. Records that fail to
            // load, are expired or fail IsValid are skipped here without a log of their own;
            // LoadFromFile logs its reasons.
            var directory = GetDirectory();
            if (!Directory.Exists(directory))
            {
                Logger.Log($"License directory {directory} not found.", ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var licenses = new List<TLicense>();
            // Only file names ending in the license name, a fixed joiner string and the extension
            // are read.
            var files = Directory.GetFiles(directory).Where(file => file.EndsWith(LicenseName + vnhvdu.yspvfh(23409) + FileExtension)).ToList();
            foreach (var file in files)
            {
                var license = LoadFromFile(file);
                if (license == null) continue;
                if (!license.IsValid) continue;
                licenses.Add(license);
            }

            return licenses;
        }

        public static TLicense Load(string name, string folder = "")
        {
            // Builds the path the same way Save does, so a record saved with ProductName P and
            // Folder F is found again by Load(P, F).
            var path = GetFullPath(name, folder);
            var license = LoadFromFile(path);
            if (license == null) return null;
            if (!license.IsValid)
            {
                Logger.Log($"License {LicenseName} is not valid.", ConsoleColor.DarkYellow);
                return null;
            }

            return license;
        }

        public static TLicense LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log($"License {LicenseName} file not found.", ConsoleColor.DarkYellow);
                return null;
            }

            // A read failure yields null content, which Deserialize logs and turns into a null
            // result.
            var content = IsEncoded ? ReadEncoded(path) : ReadText(path);
            var license = (LicenseRecord<TLicense>)Deserialize(content);
            if (license == null) return null;

            if (license.IsExpired)
            {
                Logger.Log($"License {LicenseName} has expired.", ConsoleColor.DarkYellow);
                return null;
            }

            // FilePath is set only after the expiry check passes, so it names the file this record
            // actually came from.
            license.FilePath = path;
            return (TLicense)(object)license;
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"License.{LicenseName} could not be saved, please set ProductName", ConsoleColor.DarkYellow);
                return;
            }

            // The target path comes from ProductName and Folder, so two records with the same
            // product, type and folder share one file.
            var path = GetFullPath(ProductName, Folder);
            SaveToFile(path);
        }

        public void SaveToFile(string path)
        {
            // Checked again because SaveToFile can be called directly with any path.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"License.{LicenseName} could not be saved, please set ProductName", ConsoleColor.DarkYellow);
                return;
            }

            // LastCheck is updated before Serialize so the written JSON carries the new timestamp.
            LastCheck = DateTime.UtcNow;
            var content = Serialize();
            Checksum = ComputeChecksum();
            if (string.IsNullOrEmpty(content))
            {
                Logger.Log($"License.{LicenseName} could not be saved, the file written was empty", ConsoleColor.DarkYellow);
                return;
            }

            // The choice follows the same IsEncoded flag that LoadFromFile reads, so a type's
            // files are written in the form its loader expects.
            if (IsEncoded) WriteEncoded(content, path);
            else WriteText(content, path);
            FilePath = path;
        }

        /// <summary>
        /// Returns null both for null content and for JSON that Json.NET rejects, logging the
        /// reason, so callers only need a null check.
        /// </summary>
        public static TLicense Deserialize(string content)
        {
            if (content == null)
            {
                Logger.Log($"License.{LicenseName} content was empty.", ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                return JsonConvert.DeserializeObject<TLicense>(content);
            }
            catch (Exception exception)
            {
                Logger.Log($"License.{LicenseName} could not be read. {exception.Message}", ConsoleColor.DarkYellow);
                return null;
            }
        }

        public string Serialize()
        {
            // Serializes the runtime object, so subclass properties are included next to the ones
            // here, while JsonIgnore members such as FilePath and Folder are left out.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Deletes every file in the license directory whatever its license type; a file that
        /// cannot be deleted is logged and the loop moves on.
        /// </summary>
        public static void DeleteAll()
        {
            var directory = GetDirectory();
            if (!Directory.Exists(directory))
            {
                Logger.Log($"License directory {directory} not found.", ConsoleColor.DarkYellow);
                return;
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
                    Logger.Log($"License file {file} could not be deleted. {exception.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        public static void DeleteAllOfType()
        {
            var directory = GetDirectory();
            if (!Directory.Exists(directory))
            {
                Logger.Log($"License directory {directory} not found.", ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);
            for (var index = 0; index < files.Length; index++)
            {
                var file = files[index];
                try
                {
                    // Only files ending in this type's name, a fixed joiner string and the
                    // extension are removed; the File.Exists check skips entries that vanished
                    // after the listing.
                    if (!File.Exists(file) || !file.EndsWith(LicenseName + vnhvdu.yspvfh(16798) + FileExtension)) continue;
                    File.Delete(file);
                }
                catch (Exception exception)
                {
                    Logger.Log($"License file {file} could not be deleted. {exception.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// name is the same product-name part Save uses; null or empty is refused here, where
        /// GetRelativePath would otherwise substitute a fallback name.
        /// </summary>
        public static void Revoke(string name, string folder = "")
        {
            if (string.IsNullOrEmpty(name))
            {
                Logger.Log($"License.{LicenseName} license key was empty, nothing to revoke", ConsoleColor.DarkYellow);
                return;
            }

            var path = GetFullPath(name, folder);
            if (!File.Exists(path))
            {
                Logger.Log($"License file {path} not found.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);
            }
            catch (Exception exception)
            {
                Logger.Log($"License file {path} could not be deleted. {exception.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Removes the file recorded in FilePath, so it works only on records that were loaded or
        /// saved.
        /// </summary>
        public void Delete()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("License file path was empty, nothing to delete.", ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                Logger.Log($"License file {FilePath} not found.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
            }
            catch (Exception exception)
            {
                Logger.Log($"License file {FilePath} could not be deleted. {exception.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetDirectory()
        {
            // Base directory for every license path, obtained from vnhvaf.tcveiw with a fixed
            // argument; loading, saving and deleting all resolve paths against it.
            return vnhvaf.tcveiw(vnhvdu.yspvfh(24440));
        }

        /// <summary>
        /// Joins optional folder, name, license name and extension with one separator string:
        /// folder "sub", name "X" and license name "L" give "sub", separator, "X", separator, "L",
        /// separator, extension.
        /// </summary>
        private static string GetRelativePath(string name, string folder)
        {
            var separator = vnhvdu.yspvfh(24434);
            var folderPart = string.IsNullOrEmpty(folder) ? "" : folder + separator;
            // A null name is replaced by a fixed default, while an empty folder adds nothing to
            // the path.
            var namePart = name ?? vnhvdu.yspvfh(24432);
            return folderPart + namePart + separator + LicenseName + separator + FileExtension;
        }

        public string GetPath()
        {
            return GetFullPath(ProductName, Folder);
        }

        private static string GetFullPath(string name, string folder)
        {
            // Path.Combine places the relative path under the directory from GetDirectory.
            var path = Path.Combine(GetDirectory(), GetRelativePath(name, folder));
            return path;
        }

        /// <summary>
        /// Reads the file into a buffer of the file's length and passes the bytes to vnhvaf.tcvejg
        /// to get the JSON text; any exception is logged and null is returned.
        /// </summary>
        private static string ReadEncoded(string path)
        {
            try
            {
                using var fs = new FileStream(path, FileMode.Open);
                var bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                var content = vnhvaf.tcvejg(bytes);
                return content;
            }
            catch (Exception exception)
            {
                Logger.Log($"License.{LicenseName} could not read the file from disk. {exception.Message}", ConsoleColor.DarkYellow);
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
                Logger.Log($"License.{LicenseName} could not read the file from disk. {exception.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void WriteEncoded(string content, string path)
        {
            // The bytes come from vnhvaf.tcveje before the try block, and FileMode.Create replaces
            // any existing file; I/O failures are logged rather than thrown.
            var bytes = vnhvaf.tcveje(content);
            try
            {
                using var fs = new FileStream(path, FileMode.Create);
                fs.Write(bytes, 0, bytes.Length);
            }
            catch (Exception exception)
            {
                Logger.Log($"License file {path} could not be written to disk. {exception.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Creates the parent directory when it is missing, then overwrites any existing file with
        /// the JSON text; failures are logged, not thrown.
        /// </summary>
        private void WriteText(string content, string path)
        {
            try
            {
                var dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                File.WriteAllText(path, content);
            }
            catch (Exception exception)
            {
                Logger.Log($"License file {path} could not be written to disk. {exception.Message}", ConsoleColor.DarkYellow);
            }
        }
    }
}
