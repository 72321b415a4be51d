/*
 * Keeps license records for one license type as JSON files in a shared license directory and reads
 * them back. The type parameter is the deriving class itself, so the static helpers can build file
 * names from that class's name or attributes and return instances of it. Loading goes from file
 * path to raw text, read plainly or through the ffeumj byte helpers as IsEncrypted chooses, then
 * to Json.NET deserialization and the expiry check. Saving stamps LastCheck and Checksum before it
 * serializes and writes. Most failures are logged as warnings and become default results instead
 * of exceptions.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace AlleNo.Extensions
{
    /// <summary>
    /// The constraint lets JsonConvert build the concrete TLicense directly, and lets Load cast the
    /// result back to it.
    /// </summary>
    internal abstract class LicenseFile<TLicense> where TLicense : LicenseFile<TLicense>
    {
        /// <summary>
        /// Used as the last segment of every generated file name and in the suffix matches of
        /// LoadAll and DeleteIgnored.
        /// </summary>
        public static readonly string FileExtension;
        public static readonly string ManagerName;
        public static readonly string KeyFileName;
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        private string filePath;
        private string filePrefix = "";
        /// <summary>
        /// Computed members are marked JsonIgnore, so the saved file holds only the five
        /// JsonProperty values.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }
        /// <summary>
        /// SaveTo calls this after it sets LastCheck, so the checksum is computed from an instance
        /// that already has the new timestamp.
        /// </summary>
        public abstract string ComputeChecksum();
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return this.licenseKey;
            }
            set
            {
                this.licenseKey = value;
            }
        }
        [JsonProperty("ProductName")]
        public string ProductName
        {
            get
            {
                return this.productName;
            }
            set
            {
                this.productName = value;
            }
        }
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get
            {
                return this.expirationDate;
            }
            set
            {
                this.expirationDate = value;
            }
        }
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get
            {
                return this.lastCheck;
            }
            set
            {
                this.lastCheck = value;
            }
        }
        [JsonProperty("Checksum")]
        public string Checksum
        {
            get
            {
                return this.checksum;
            }
            set
            {
                this.checksum = value;
            }
        }
        /// <summary>
        /// Set only by Load(path) and SaveTo, so an instance that was built in code has no path
        /// until it is saved.
        /// </summary>
        [JsonIgnore]
        public string FilePath
        {
            get
            {
                return this.filePath;
            }
            private set
            {
                this.filePath = value;
            }
        }
        /// <summary>
        /// Virtual so that a subclass can supply its own prefix, which Save and GetFilePath() place
        /// in front of the file name.
        /// </summary>
        [JsonIgnore]
        public virtual string FilePrefix
        {
            get
            {
                return this.filePrefix;
            }
            set
            {
                this.filePrefix = value;
            }
        }
        /// <summary>
        /// Decided per TLicense type: the vukhgr flag of the first ffeuno attribute, with inherited
        /// attributes included. A type without that attribute is read and written as plain JSON.
        /// </summary>
        [JsonIgnore]
        public static bool IsEncrypted
        {
            get
            {
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(ffeuno), true);
                if (attributes.Length != 0)
                {
                    return ((ffeuno)attributes.First()).vukhgr;
                }
                return false;
            }
        }
        /// <summary>
        /// Without an ffeunn attribute, every occurrence of "Checker" is removed from the type
        /// name, so a class named OcrChecker yields "Ocr". With the attribute, its lflmpu value is
        /// used as it stands.
        /// </summary>
        [JsonIgnore]
        public static string LicenseName
        {
            get
            {
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(ffeunn), true);
                if (attributes.Length == 0)
                {
                    return typeof(TLicense).Name.Replace("Checker", "");
                }
                return ((ffeunn)attributes.First()).lflmpu;
            }
        }
        /// <summary>
        /// A missing ExpirationDate means the license never expires. The value is compared with
        /// UtcNow whatever its DateTimeKind is.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expiration = ExpirationDate;
                var now = DateTime.UtcNow;
                if (!expiration.HasValue)
                {
                    return false;
                }
                return expiration.GetValueOrDefault() < now;
            }
        }
        /// <summary>
        /// True only when LastCheck is more than nine days old: checked ten days ago gives true,
        /// checked five days ago gives false, and never checked also gives false.
        /// </summary>
        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                var lastChecked = LastCheck;
                var now = DateTime.UtcNow;
                var threshold = now.AddDays(-9);
                if (!lastChecked.HasValue)
                {
                    return false;
                }
                return lastChecked.GetValueOrDefault() < threshold;
            }
        }
        /// <summary>
        /// Scans the shared directory and keeps only files whose names end with LicenseName + "." +
        /// FileExtension. Load drops missing, unreadable and expired files, and IsValid then
        /// filters the rest.
        /// </summary>
        public static List<TLicense> LoadAll()
        {
            var directory = LicenseFile<TLicense>.GetDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log("License directory does not exist: " + directory + ".", ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }
            List<TLicense> licenses = new List<TLicense>();
            var files = Directory.GetFiles(directory).Where(file => file.EndsWith(LicenseFile<TLicense>.LicenseName + "." + LicenseFile<TLicense>.FileExtension)).ToList();
            foreach (var file in files)
            {
                var license = LicenseFile<TLicense>.Load(file);
                if (license != null && license.IsValid)
                {
                    licenses.Add(license);
                }
            }
            return licenses;
        }
        /// <summary>
        /// Load(path) deals with missing, unreadable and expired files; this overload adds the
        /// subclass's IsValid check on top and returns default when it fails.
        /// </summary>
        public static TLicense Load(string productName, string prefix = "")
        {
            var path = LicenseFile<TLicense>.GetFilePath(productName, prefix);
            var license = LicenseFile<TLicense>.Load(path);
            if (license == null)
            {
                return default(TLicense);
            }
            if (!license.IsValid)
            {
                IronSoftware.Logger.Log("The license key for " + LicenseFile<TLicense>.LicenseName + " has been expired.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            return license;
        }
        public static TLicense Load(string path)
        {
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log("The license file for " + LicenseFile<TLicense>.LicenseName + " is missing.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            // A read failure yields null here, and Deserialize then logs that and returns default.
            var content = LicenseFile<TLicense>.IsEncrypted ? LicenseFile<TLicense>.ReadEncrypted(path) : LicenseFile<TLicense>.ReadPlain(path);
            LicenseFile<TLicense> license = LicenseFile<TLicense>.Deserialize(content);
            if (license == null)
            {
                return default(TLicense);
            }
            if (license.IsExpired)
            {
                IronSoftware.Logger.Log("The license file for " + LicenseFile<TLicense>.LicenseName + " has been expired.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            // Recorded so that DeleteFile can later remove exactly the file this instance came
            // from.
            license.FilePath = path;
            return (TLicense)license;
        }
        public void Save()
        {
            if (string.IsNullOrEmpty(this.ProductName))
            {
                IronSoftware.Logger.Log("License key cannot be saved for " + LicenseFile<TLicense>.LicenseName + ". Product name is not set.", ConsoleColor.DarkYellow);
                return;
            }
            var path = LicenseFile<TLicense>.GetFilePath(this.ProductName, this.FilePrefix);
            SaveTo(path);
        }
        /// <summary>
        /// The order matters: LastCheck is stamped first, then Checksum is computed, then the
        /// object is serialized, so the written JSON holds the fresh checksum. FileMode.Create and
        /// File.WriteAllText both replace an existing file.
        /// </summary>
        public void SaveTo(string path)
        {
            if (string.IsNullOrEmpty(this.ProductName))
            {
                IronSoftware.Logger.Log("License file cannot be saved for " + LicenseFile<TLicense>.LicenseName + ". Product name is not set.", ConsoleColor.DarkYellow);
                return;
            }
            this.LastCheck = DateTime.UtcNow;
            this.Checksum = this.ComputeChecksum();
            var content = this.Serialize();
            if (string.IsNullOrEmpty(content))
            {
                IronSoftware.Logger.Log("License file cannot be saved for " + LicenseFile<TLicense>.LicenseName + ". License key is not set.", ConsoleColor.DarkYellow);
                return;
            }
            if (LicenseFile<TLicense>.IsEncrypted)
            {
                LicenseFile<TLicense>.WriteEncrypted(content, path);
                // The write helpers catch and log their own I/O exceptions, so FilePath is
                // assigned here even when nothing was written.
                this.FilePath = path;
                return;
            }
            WritePlain(content, path);
            this.FilePath = path;
        }
        /// <summary>
        /// Returns default for null content or for JSON that Json.NET rejects, logging the
        /// exception message in the second case.
        /// </summary>
        public static TLicense Deserialize(string content)
        {
            if (content == null)
            {
                IronSoftware.Logger.Log("License file cannot be deserialized for " + LicenseFile<TLicense>.LicenseName + ". Content is null.", ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            try
            {
                return JsonConvert.DeserializeObject<TLicense>(content);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("License file cannot be deserialized for " + LicenseFile<TLicense>.LicenseName + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return default(TLicense);
        }
        public string Serialize()
        {
            return JsonConvert.SerializeObject((object)this, Formatting.None);
        }
        /// <summary>
        /// Removes every file in the shared directory, not only files of this license type. A file
        /// that fails to delete is logged, and the loop goes on with the next one.
        /// </summary>
        public static void DeleteAll()
        {
            var directory = LicenseFile<TLicense>.GetDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log("License directory does not exist: " + directory + ".", ConsoleColor.DarkYellow);
                return;
            }
            var files = Directory.GetFiles(directory);
            for (int index = 0; index < files.Length; index += 1)
            {
                string file = files[index];
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log("Error deleting license file: " + file + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
                }
            }
        }
        /// <summary>
        /// Deletes only files whose names end with LicenseName + ".IgnoreWithoutErrorMsg." +
        /// FileExtension. An exception on one file is logged and the loop continues.
        /// </summary>
        public static void DeleteIgnored()
        {
            var directory = LicenseFile<TLicense>.GetDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log("License directory does not exist: " + directory + ".", ConsoleColor.DarkYellow);
                return;
            }
            var files = Directory.GetFiles(directory);
            for (int index = 0; index < files.Length; index += 1)
            {
                var file = files[index];
                try
                {
                    if (!File.Exists(file) || !file.EndsWith(LicenseFile<TLicense>.LicenseName + ".IgnoreWithoutErrorMsg." + LicenseFile<TLicense>.FileExtension))
                    {
                        continue;
                    }
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log("Error ignoring license file: " + file + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
                }
            }
        }
        /// <summary>
        /// An empty product name is refused here, although GetFileName would fall back to a fixed
        /// default name.
        /// </summary>
        public static void Delete(string productName, string prefix = "")
        {
            if (string.IsNullOrEmpty(productName))
            {
                IronSoftware.Logger.Log("License file cannot be deleted for " + LicenseFile<TLicense>.LicenseName + ". License key is not set.", ConsoleColor.DarkYellow);
                return;
            }
            var path = LicenseFile<TLicense>.GetFilePath(productName, prefix);
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log("License file does not exist: " + path + ".", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error deleting license file: " + path + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
        public void DeleteFile()
        {
            if (string.IsNullOrEmpty(this.FilePath))
            {
                IronSoftware.Logger.Log("License file cannot be deleted. License file path is not set.", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(this.FilePath))
            {
                IronSoftware.Logger.Log("License file does not exist: " + this.FilePath + ".", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(this.FilePath);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error deleting license file: " + this.FilePath + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Every license type passes the same fixed name to ffeumj.odmolg and uses the returned
        /// string as its directory.
        /// </summary>
        private static string GetDirectory()
        {
            return ffeumj.odmolg("TortaNor.LicenseManager");
        }
        /// <summary>
        /// For prefix "beta", product "Reader" and LicenseName "Ocr" this gives
        /// "beta_Reader_Ocr_lic". An empty prefix drops the first part and gives "Reader_Ocr_lic",
        /// and a null product name falls back to a fixed name.
        /// </summary>
        private static string GetFileName(string productName, string prefix)
        {
            return (string.IsNullOrEmpty(prefix) ? "" : prefix + "_") + (productName ?? "TortaNor") + "_" + LicenseFile<TLicense>.LicenseName + "_" + LicenseFile<TLicense>.FileExtension;
        }
        /// <summary>
        /// Built from the current ProductName and FilePrefix, so the result can differ from
        /// FilePath if either was changed after loading.
        /// </summary>
        public string GetFilePath()
        {
            return LicenseFile<TLicense>.GetFilePath(this.ProductName, this.FilePrefix);
        }
        private static string GetFilePath(string productName, string prefix)
        {
            var directory = LicenseFile<TLicense>.GetDirectory();
            var fileName = LicenseFile<TLicense>.GetFileName(productName, prefix);
            var path = Path.Combine(directory, fileName);
            return path;
        }
        /// <summary>
        /// Reads the whole file into a buffer the size of the stream and hands the bytes to
        /// ffeumj.odmolq, whose string becomes the JSON text. Any exception is logged and returns
        /// null.
        /// </summary>
        private static string ReadEncrypted(string path)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    var content = ffeumj.odmolq(bytes);
                    return content;
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error reading license file for " + LicenseFile<TLicense>.LicenseName + ": " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static string ReadPlain(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error reading license file for " + LicenseFile<TLicense>.LicenseName + ": " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }
        private static void WriteEncrypted(string content, string path)
        {
            // This call is outside the try, so an exception thrown by it reaches the caller of
            // SaveTo.
            var bytes = ffeumj.odmolo(content);
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error writing license file: " + path + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
        private void WritePlain(string content, string path)
        {
            try
            {
                // The directory is created first, because File.WriteAllText throws when the parent
                // directory does not exist.
                var directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(path, content);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Error writing license file: " + path + ". " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Protected, so only deriving license types can construct an instance.
        /// </summary>
        protected LicenseFile()
        {
        }
        /// <summary>
        /// Because the class is generic, each closed TLicense type runs this constructor and holds
        /// its own copy of these values.
        /// </summary>
        static LicenseFile()
        {
            FileExtension = "lic";
            KeyFileName = "license.key";
            ManagerName = "LicenseManager";
        }
    }
}
