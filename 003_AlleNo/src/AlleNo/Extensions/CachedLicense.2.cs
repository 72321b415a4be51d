/*
 * Stores license records as JSON files in one cache directory, one file per product name, and
 * reads them back with expiry and validity filtering. Each concrete license type passes itself as
 * TLicense, so the static members for file naming, the encryption choice and the load and delete
 * helpers work per derived type and return that type directly. Loading builds the path, reads
 * plain or encrypted content as UseEncryption selects, deserializes the JSON and drops expired
 * records; Load and LoadAll also drop records whose IsValid is false. Saving stamps LastCheck,
 * serializes and writes through the matching writer. Most I/O and parse failures are logged and
 * become null or a plain return, while saving without a ProductName throws.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A derived type must name itself as TLicense. Statics belong to each closed generic type, so
    /// each license type has its own copy of the static fields, and the static constructor runs
    /// once per type.
    /// </summary>
    internal abstract class CachedLicense<TLicense> where TLicense : CachedLicense<TLicense>
    {
        /// <summary>
        /// Set once by the static constructor and used as the last part of every cache file name
        /// and in the suffix filters of LoadAll and DeleteAllOfType.
        /// </summary>
        public static readonly string FileExtension;
        public static readonly string SecondaryMarker;
        public static readonly string TertiaryMarker;
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        /// <summary>
        /// Written by SaveToFile only on the encrypted path, from the derived type's
        /// ComputeChecksum.
        /// </summary>
        private string checksum;
        /// <summary>
        /// Kept out of the JSON. LoadFromFile and SaveToFile set it, and Delete relies on it, so a
        /// freshly constructed instance has nothing for Delete to remove.
        /// </summary>
        private string filePath;
        
        [JsonIgnore]
        public abstract bool IsValid { get; }
        
        protected CachedLicense() { }
        /// <summary>
        /// Called only when UseEncryption is true, during SaveToFile.
        /// </summary>
        public abstract string ComputeChecksum();
        
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
        
        [JsonProperty("ProductName")]
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get { return expirationDate; }
            set { expirationDate = value; }
        }
        
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get { return lastCheck; }
            set { lastCheck = value; }
        }
        
        [JsonProperty("Checksum")]
        public string Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }
        
        [JsonIgnore]
        public string FilePath
        {
            get { return filePath; }
            private set { filePath = value; }
        }
        
        [JsonIgnore]
        public virtual string FilePrefix
        {
            get { return filePrefix; }
            set { filePrefix = value; }
        }
        
        private string filePrefix = "";
        
        [JsonIgnore]
        public static bool UseEncryption
        {
            get
            {
                // Looked up by reflection on each access, including attributes inherited from base
                // types. A type with no such attribute is stored as plain text.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(jpjchc), true);
                if (attributes.Length != 0)
                    return ((jpjchc)attributes.First()).corjmh;
                return false;
            }
        }
        
        [JsonIgnore]
        public static string CacheName
        {
            get
            {
                // Without the attribute, the name comes from the type name with one substring
                // removed. For example, a type named FooBar with "Bar" removed would give "Foo".
                // This value is part of every file name and filter, so changing it orphans
                // existing files.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(jpjchb), true);
                if (attributes.Length == 0)
                    return typeof(TLicense).Name.Replace(jpjcje.wfdlyd(21304), "");
                return ((jpjchb)attributes.First()).lnixuf;
            }
        }
        
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A missing expiration date means the record never expires. Otherwise the stored
                // value is compared as-is against UtcNow, so an expiration exactly equal to now
                // still counts as not expired.
                var expiration = ExpirationDate;
                var now = DateTime.UtcNow;
                if (!expiration.HasValue)
                    return false;
                return expiration.GetValueOrDefault() < now;
            }
        }
        
        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                var lastChecked = LastCheck;
                // The threshold is now shifted by a day count from jpjcjf.wfdlyj(5). A null
                // LastCheck returns false, so a record that was never checked is not reported as
                // due.
                var threshold = DateTime.UtcNow.AddDays(jpjcjf.wfdlyj(5));
                if (!lastChecked.HasValue)
                    return false;
                return lastChecked.GetValueOrDefault() < threshold;
            }
        }
        
        /// <summary>
        /// Returns an empty list, never null, when the cache directory is missing. Files that fail
        /// to read, parse, pass the expiry check or pass IsValid are skipped one by one without
        /// stopping the loop.
        /// </summary>
        public static List<TLicense> LoadAll()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(21250) + CacheName + jpjcje.wfdlyd(21275), ConsoleColor.DarkYellow);
            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20704) + directory + jpjcje.wfdlyd(20726), ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var licenses = new List<TLicense>();
            // Only names ending with CacheName, a separator and FileExtension match, so other
            // license types sharing the directory are left out.
            var files = Directory.GetFiles(directory)
                .Where(file => file.EndsWith(CacheName + jpjcje.wfdlyd(16508) + FileExtension)).ToList();
            
            foreach (var file in files)
            {
                var license = LoadFromFile(file);
                if (license != null)
                {
                    if (license.IsValid)
                    {
                        licenses.Add(license);
                    }
                }
            }

            // Logs both the kept count and the matched file count, so the difference shows how
            // many were rejected.
            IronSoftware.Logger.Log(string.Format(jpjcje.wfdlyd(20679), licenses.Count, CacheName) + string.Format(jpjcje.wfdlyd(20701), files.Count), ConsoleColor.DarkYellow);
            
            return licenses;
        }
        
        /// <summary>
        /// Locates the file through the same BuildFilePath that Save uses. Passing the same name
        /// and prefix given at save time is what makes the round trip find the file.
        /// </summary>
        public static TLicense Load(string name, string prefix = "")
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(20658) + CacheName + jpjcje.wfdlyd(20615), ConsoleColor.DarkYellow);
            var path = BuildFilePath(name, prefix);
            var license = LoadFromFile(path);

            if (license == null)
            {
                return null;
            }

            if (!license.IsValid)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20623) + CacheName + jpjcje.wfdlyd(20621), ConsoleColor.DarkYellow);
                return null;
            }
            IronSoftware.Logger.Log(jpjcje.wfdlyd(20623) + CacheName + jpjcje.wfdlyd(20576), ConsoleColor.DarkYellow);
            return license;
        }
        
        /// <summary>
        /// Returns null for a missing file, unreadable content, malformed JSON or an expired
        /// record. An expired file is left on disk.
        /// </summary>
        public static TLicense LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20556) + CacheName + jpjcje.wfdlyd(20562), ConsoleColor.DarkYellow);
                return null;
            }

            var content = UseEncryption ? ReadEncrypted(path) : ReadPlain(path);
            // Deserialize returns TLicense, and the base type view is needed to reach the private
            // FilePath setter below. The double cast on return converts back to TLicense.
            var license = (CachedLicense<TLicense>)Deserialize(content);
            if (license == null)
                return null;

            if (license.IsExpired)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20556) + CacheName + jpjcje.wfdlyd(20530), ConsoleColor.DarkYellow);
                return null;
            }

            // FilePath is not stored in the JSON, so it is restored from the actual path read;
            // Delete depends on this.
            license.FilePath = path;

            return (TLicense) (object) license;
        }
        
        /// <summary>
        /// Writes to the path given by ProductName and FilePrefix, so two records of one type with
        /// the same product and prefix overwrite each other.
        /// </summary>
        public void Save()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(20980) + CacheName + jpjcje.wfdlyd(20939), ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20955) + CacheName + jpjcje.wfdlyd(20864), ConsoleColor.DarkYellow);
                throw new InvalidOperationException(jpjcje.wfdlyd(20955) + CacheName + jpjcje.wfdlyd(20873));
            }

            // BuildFilePath runs only after the ProductName check, so no path is built for an
            // unnamed record.
            var path = BuildFilePath(ProductName, FilePrefix);
            SaveToFile(path);
        }
        
        /// <summary>
        /// Throws InvalidOperationException if ProductName is null or empty, even when an explicit
        /// path is given. Write errors are caught and logged inside WriteEncrypted and WritePlain,
        /// so the caller gets no exception and FilePath is still set to the target path.
        /// </summary>
        public void SaveToFile(string path)
        {
            string json;
            IronSoftware.Logger.Log(jpjcje.wfdlyd(20893) + CacheName + jpjcje.wfdlyd(20848), ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(20811), ConsoleColor.DarkYellow);
                throw new InvalidOperationException(jpjcje.wfdlyd(20738) + CacheName + jpjcje.wfdlyd(22267));
            }

            // LastCheck is set before Serialize, so the saved JSON carries this save time. The
            // instance keeps the new value even if the write later fails.
            LastCheck = DateTime.UtcNow;
            if (UseEncryption)
            {
                json = Serialize();
                Checksum = ComputeChecksum();
                CachedLicense<TLicense>.WriteEncrypted(json, path);
                FilePath = path;
                return;
            }

            json = Serialize();
            WritePlain(json, path);
            FilePath = path;
        }
        
        /// <summary>
        /// Null content, which the readers return on failure, gives null. Any exception from
        /// Newtonsoft.Json is logged and also gives null, so callers only ever see null for bad
        /// input.
        /// </summary>
        public static TLicense Deserialize(string content)
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(22234) + CacheName + jpjcje.wfdlyd(22086), ConsoleColor.DarkYellow);

            if (content == null)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(22111) + CacheName + jpjcje.wfdlyd(22471), ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                // The JSON property names come from the JsonProperty attributes above, so renaming
                // those attributes breaks reading of existing files.
                var license = JsonConvert.DeserializeObject<TLicense>(content);
                return license;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(22111) + CacheName + jpjcje.wfdlyd(22432) + ex.Message + jpjcje.wfdlyd(22360), ConsoleColor.DarkYellow);
            }

            return null;
        }
        
        /// <summary>
        /// Newtonsoft.Json skips the properties marked JsonIgnore and all static ones. The output
        /// holds the five JsonProperty fields plus, by default, any public properties the derived
        /// type adds.
        /// </summary>
        public string Serialize()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(21703) + CacheName + jpjcje.wfdlyd(21613), ConsoleColor.DarkYellow);
            return JsonConvert.SerializeObject(this, Formatting.None);
        }
        
        /// <summary>
        /// Deletes every file in the cache directory, whatever type or extension it has. A failure
        /// on one file is logged and the loop moves on to the next.
        /// </summary>
        public static void DeleteAllFiles()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(21997), ConsoleColor.DarkYellow);

            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(21863) + directory + jpjcje.wfdlyd(21765), ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);
            for (var i = 0; i < files.Length; i++)
            {
                var file = files[i];
                try
                {
                    File.Delete(file);
                    IronSoftware.Logger.Log(jpjcje.wfdlyd(23210) + file + jpjcje.wfdlyd(23230), ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(jpjcje.wfdlyd(23228) + file + jpjcje.wfdlyd(23086) + ex.Message + jpjcje.wfdlyd(23230), ConsoleColor.DarkYellow);
                }
            }
        }
        
        /// <summary>
        /// Unlike DeleteAllFiles, this deletes only files whose names end with this type's
        /// CacheName, a separator and FileExtension.
        /// </summary>
        public static void DeleteAllOfType()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(23047) + CacheName + jpjcje.wfdlyd(23525), ConsoleColor.DarkYellow);

            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(23533) + directory + jpjcje.wfdlyd(23491), ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);
            for (var i = 0; i < files.Length; i++)
            {
                var file = files[i];
                try
                {
                    // The existence check is repeated per file because another caller may have
                    // removed it after the directory listing.
                    if (!File.Exists(file) ||
                        !file.EndsWith(CacheName + jpjcje.wfdlyd(23504) + FileExtension))
                    {
                        continue;
                    }

                    File.Delete(file);
                    IronSoftware.Logger.Log(jpjcje.wfdlyd(23480) + file + jpjcje.wfdlyd(22563), ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(jpjcje.wfdlyd(22571) + file + jpjcje.wfdlyd(22541) + ex.Message + jpjcje.wfdlyd(22563), ConsoleColor.DarkYellow);
                }
            }
        }
        
        /// <summary>
        /// A null or empty name returns early without building a path, so this never targets a file
        /// for the fallback name that BuildFileName uses for null.
        /// </summary>
        public static void DeleteByName(string name, string prefix = "")
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(23021) + CacheName + jpjcje.wfdlyd(22984) + name + jpjcje.wfdlyd(23002), ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(name))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(23000) + CacheName + jpjcje.wfdlyd(22923), ConsoleColor.DarkYellow);
                return;
            }

            var path = BuildFilePath(name, prefix);

            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(22937) + path + jpjcje.wfdlyd(22893), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);
                IronSoftware.Logger.Log(jpjcje.wfdlyd(22850) + path + jpjcje.wfdlyd(23002), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(22793) + path + jpjcje.wfdlyd(24299) + ex.Message + jpjcje.wfdlyd(23002), ConsoleColor.DarkYellow);
            }
        }
        
        /// <summary>
        /// Works only on instances that came from LoadFromFile, Load or LoadAll or were saved,
        /// since only those set FilePath. A missing file or a failed delete is logged and does not
        /// throw.
        /// </summary>
        public void Delete()
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(24287) + CacheName + jpjcje.wfdlyd(24238) + FilePath + jpjcje.wfdlyd(24249), ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(FilePath))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(24255), ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(24170) + FilePath + jpjcje.wfdlyd(24183), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
                IronSoftware.Logger.Log(jpjcje.wfdlyd(24132) + FilePath + jpjcje.wfdlyd(24249), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(24146) + FilePath + jpjcje.wfdlyd(24108) + ex.Message + jpjcje.wfdlyd(24249), ConsoleColor.DarkYellow);
            }
        }
        
        /// <summary>
        /// Every load, save and delete helper resolves the directory through this one call, so all
        /// license types share the same folder.
        /// </summary>
        private static string GetCacheDirectory()
        {
            return jpjcgz.daeckv(jpjcje.wfdlyd(24069));
        }
        
        /// <summary>
        /// The parts are joined in this order: prefix and separator (only when a prefix is given),
        /// the name or a fallback when it is null, a separator, CacheName, a separator and
        /// FileExtension. With no prefix and name "A", the result is "A", separator, CacheName,
        /// separator, extension.
        /// </summary>
        private static string BuildFileName(string name, string prefix)
        {
            return $"{(string.IsNullOrEmpty(prefix) ? "" : prefix + jpjcje.wfdlyd(24079))}{name ?? jpjcje.wfdlyd(24077)}{jpjcje.wfdlyd(24079)}{CacheName}{jpjcje.wfdlyd(24079)}{FileExtension}";
        }

        private static string BuildFilePath(string name, string prefix)
        {
            var message = jpjcje.wfdlyd(24526) + CacheName + jpjcje.wfdlyd(24532) + name + jpjcje.wfdlyd(24492);
            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);

            var directory = GetCacheDirectory();
            var fileName = BuildFileName(name, prefix);
            // Path.Combine puts the file name under the cache directory without creating that
            // directory. A write into a missing directory fails in the writer and is only logged.
            var path = Path.Combine(directory, fileName);
            message = jpjcje.wfdlyd(24492) + CacheName + jpjcje.wfdlyd(24498) + path + jpjcje.wfdlyd(24492);

            IronSoftware.Logger.Log(message, ConsoleColor.DarkYellow);
            return path;
        }
        
        private static string ReadEncrypted(string path)
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(24462) + CacheName + jpjcje.wfdlyd(24400), ConsoleColor.DarkYellow);

            try
            {
                // FileMode.Open requires the file to exist. The whole length is read into one
                // buffer and handed to jpjcgz.daecle, which returns the text passed to
                // Deserialize.
                using var stream = new FileStream(path, FileMode.Open);
                var bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);

                var content = jpjcgz.daecle(bytes);
                return content;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(24364) + CacheName + jpjcje.wfdlyd(24323) + ex.Message + jpjcje.wfdlyd(23787), ConsoleColor.DarkYellow);
            }

            // Any read or decode error ends here, and LoadFromFile then gets null from
            // Deserialize.
            return null;
        }

        private static string ReadPlain(string path)
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(23785) + CacheName + jpjcje.wfdlyd(23753), ConsoleColor.DarkYellow);

            try
            {
                var content = File.ReadAllText(path);
                return content;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(23770) + CacheName + jpjcje.wfdlyd(23723) + ex.Message + jpjcje.wfdlyd(23628), ConsoleColor.DarkYellow);
            }

            return null;
        }
        
        /// <summary>
        /// The byte conversion through jpjcgz.daeclc runs outside the try block, so an exception
        /// from it reaches the SaveToFile caller; only stream errors are logged.
        /// </summary>
        private static void WriteEncrypted(string content, string path)
        {
            IronSoftware.Logger.Log(jpjcje.wfdlyd(23634)+path+ jpjcje.wfdlyd(23926), ConsoleColor.DarkYellow);

            var bytes = jpjcgz.daeclc(content);

            try
            {
                // FileMode.Create truncates an existing file, so each save fully replaces the
                // previous contents.
                using var stream = new FileStream(path, FileMode.Create);
                stream.Write(bytes, 0, bytes.Length);
                IronSoftware.Logger.Log(jpjcje.wfdlyd(23848) + CacheName + jpjcje.wfdlyd(23831), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(17090) + path + jpjcje.wfdlyd(17117) + ex.Message + jpjcje.wfdlyd(23926), ConsoleColor.DarkYellow);
            }
        }
        
        private void WritePlain(string content, string path)
        {
            try
            {
                // File.WriteAllText also overwrites an existing file, and errors are logged rather
                // than thrown.
                File.WriteAllText(path, content);
                IronSoftware.Logger.Log(jpjcje.wfdlyd(17007) + CacheName + jpjcje.wfdlyd(16983), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(jpjcje.wfdlyd(16934) + path + jpjcje.wfdlyd(16899) + ex.Message + jpjcje.wfdlyd(17391), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Runs before the first use of any static member of each closed type, so FileExtension is
        /// set before CacheName-based paths are built.
        /// </summary>
        static CachedLicense()
        {
            FileExtension = jpjcje.wfdlyd(17255);
            SecondaryMarker = jpjcje.wfdlyd(17159);
            TertiaryMarker = jpjcje.wfdlyd(17174);
        }
    }
}
