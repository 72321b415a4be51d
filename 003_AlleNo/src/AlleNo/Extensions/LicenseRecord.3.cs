/*
 * Stores license records of one concrete type as JSON files in a license directory. Each file is
 * named from a key, an optional suffix, the type's name and a fixed extension. Saving stamps
 * LastCheck and Checksum, serializes the record and writes it either as plain text or, when
 * IsProtected is true for the type, as bytes from imbfnw.qbuceh. Loading makes the same choice,
 * reading through imbfnw.qbucej or as plain text. Loads return default instead of throwing when a
 * file is missing, unreadable, unparsable, expired or, for Load and LoadAll, not IsValid, logging
 * most of these cases. The path of the last load or save is kept in FilePath, so DeleteStoredFile
 * removes that same file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using IronXL;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Abstract base class for stored license types.
    /// Provides JSON deserialization, persistence, and expiration checking.
    /// </summary>
    /// <typeparam name="TLicense">The concrete license type</typeparam>
    internal abstract class LicenseRecord<TLicense> where TLicense : LicenseRecord<TLicense>
    {
        /// <summary>
        /// Each concrete type decides validity; Load returns default and LoadAll skips the record
        /// when this is false. JsonIgnore keeps it out of the stored JSON.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Last part of every file name built by BuildFileName and the ending that LoadAll and
        /// DeleteAllOfType match on. It is assigned once in the static constructor, so each closed
        /// generic type gets its own copy.
        /// </summary>
        public static readonly string LicenseFileExtension;
        public static readonly string ConfigValueA;
        public static readonly string ConfigValueB;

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
        /// Not serialized; it is set only by LoadFromFile and SaveTo, so a record built from raw
        /// JSON through Deserialize has no path until it is saved.
        /// </summary>
        [JsonIgnore]
        private string filePath;

        [JsonIgnore]
        public string FilePath { get => filePath; private set => filePath = value; }

        /// <summary>
        /// Used by Save and GetFilePath as the file-name prefix. It defaults to an empty string,
        /// which makes BuildFileName leave the prefix out entirely.
        /// </summary>
        [JsonIgnore]
        public virtual string FileSuffix { get => fileSuffix; set => fileSuffix = value; }

        [JsonIgnore]
        public static bool IsProtected
        {
            get
            {
                // Looks for an imbfpb attribute on the concrete type, with the inherit flag taken
                // from imbfrd.jichoq(1). With no attribute the result comes from imbfrd.jichoq(0);
                // otherwise the first attribute's cprbqk decides whether files are read and
                // written in encrypted form.
                var klass = typeof(TLicense).GetCustomAttributes(typeof(imbfpb), imbfrd.jichoq(1) != 0);
                if (klass.Length == 0)
                {
                    return imbfrd.jichoq(0) != 0;
                }
                return ((imbfpb)System.Linq.Enumerable.First(klass)).cprbqk;
            }
        }

        [JsonIgnore]
        public static string LicenseTypeName
        {
            get
            {
                // A LicenseTypeAttribute name wins; without one, the concrete type's name is used
                // with one fixed substring removed. This value is embedded in every file name, so
                // changing it orphans existing files.
                var klass = typeof(TLicense).GetCustomAttributes(typeof(LicenseTypeAttribute), imbfrd.jichoq(1) != 0);
                return klass.Length != 0
                    ? ((LicenseTypeAttribute)System.Linq.Enumerable.First(klass)).Name
                    : typeof(TLicense).Name.Replace(imbfrc.jichon(24849), "");
            }
        }

        /// <summary>
        /// Called by SaveTo just before serialization, so the stored Checksum always reflects the
        /// field values written in the same save.
        /// </summary>
        public abstract string ComputeChecksum();

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A null ExpirationDate never expires. The comparison uses UtcNow, so stored dates
                // are treated as UTC; a date one hour before UtcNow gives true.
                var dt = this.ExpirationDate;
                var now = DateTime.UtcNow;
                return dt.HasValue && (dt.GetValueOrDefault() < now);
            }
        }

        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                DateTime? lastCheck = this.LastCheck;
                DateTime currentDateTime = DateTime.UtcNow;
                // The threshold is now shifted by imbfrd.jichot(6) days, and a check is due when
                // the last check lies before that threshold.
                DateTime rangeMustUpdateBefore = currentDateTime.AddDays(imbfrd.jichot(6));
                // A record that has never been checked, such as one deserialized without
                // LastCheck, reports no check due.
                if (lastCheck == null)
                {
                    return false;
                }
                return lastCheck.GetValueOrDefault() < rangeMustUpdateBefore;
            }
        }

        public static List<TLicense> LoadAll()
        {
            // A missing directory yields an empty list after a log entry, not an exception.
            var path = LicenseRecord<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(path))
            {
                Logger.Log(imbfrc.jichon(24855) + path + imbfrc.jichon(25081), ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var licenses = new List<TLicense>();
            // Only files ending in the type name, a separator string and the extension are
            // considered, so files of other license types in the same directory are ignored.
            var files = Directory.GetFiles(path).Where(j => j.EndsWith(LicenseTypeName + imbfrc.jichon(29227) + LicenseFileExtension)).ToList();
            foreach (var file in files)
            {
                var license = LicenseRecord<TLicense>.LoadFromFile(file);
                // LoadFromFile already drops missing, unreadable and expired files. Invalid
                // records are skipped here without a log entry.
                if (license != null && license.IsValid)
                {
                    licenses.Add(license);
                }
            }
            return licenses;
        }

        public static TLicense Load(string key, string suffix = "")
        {
            // Uses the same naming as Save, so Load(ProductName, FileSuffix) finds what Save wrote
            // for that record.
            var fileName = LicenseRecord<TLicense>.BuildFilePath(key, suffix);
            var license = LicenseRecord<TLicense>.LoadFromFile(fileName);
            if (license == null)
            {
                return default(TLicense);
            }
            if (!license.IsValid)
            {
                Logger.Log(imbfrc.jichon(25068) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25070), ConsoleColor.DarkYellow);
                return default(TLicense);
            }
            return license;
        }

        public static TLicense LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log(imbfrc.jichon(25025) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25028), ConsoleColor.DarkYellow);
                return default(TLicense);
            }

            // The read method must match the write method chosen in SaveTo, because both depend on
            // the same IsProtected value.
            var content = LicenseRecord<TLicense>.IsProtected
                ? LicenseRecord<TLicense>.ReadEncrypted(path)
                : LicenseRecord<TLicense>.ReadPlain(path);

            // A null content from a failed read reaches Deserialize, which logs and returns
            // default, so read errors surface as a null license here.
            var license = (LicenseRecord<TLicense>)LicenseRecord<TLicense>.Deserialize(content);
            if (license == null)
            {
                return default(TLicense);
            }
            if (license.IsExpired)
            {
                Logger.Log(imbfrc.jichon(25025) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(24992), ConsoleColor.DarkYellow);
                return default(TLicense);
            }

            // FilePath is assigned only after the expiry check, so returned records always carry
            // the path they were read from.
            license.FilePath = path;
            return (TLicense)license;
        }

        public void Save()
        {
            // Without a product name there is no key for the file name, so nothing is written.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(imbfrc.jichon(25131) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25340), ConsoleColor.DarkYellow);
                return;
            }

            var path = LicenseRecord<TLicense>.BuildFilePath(ProductName, FileSuffix);
            SaveTo(path);
        }

        public void SaveTo(string path)
        {
            // Repeats Save's guard because SaveTo can be called directly with an explicit path.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(imbfrc.jichon(25317) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25276), ConsoleColor.DarkYellow);
                return;
            }

            // LastCheck and Checksum are set before Serialize so both are part of the written
            // JSON; ComputeChecksum therefore sees the new LastCheck.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            var json = Serialize();
            if (string.IsNullOrEmpty(json))
            {
                Logger.Log(imbfrc.jichon(25268) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25242), ConsoleColor.DarkYellow);
                return;
            }

            // Encrypted output goes through WriteEncrypted; otherwise WritePlain also creates the
            // target directory when it is missing.
            if (LicenseRecord<TLicense>.IsProtected)
            {
                LicenseRecord<TLicense>.WriteEncrypted(json, path);
                FilePath = path;
                return;
            }
            WritePlain(json, path);
            FilePath = path;
        }

        public static TLicense Deserialize(string json)
        {
            TLicense license = default(TLicense);
            // A null input is logged and returns default without calling Json.NET.
            if (json == null)
            {
                Logger.Log(imbfrc.jichon(25226) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25458), ConsoleColor.DarkYellow);
                return default(TLicense);
            }

            try
            {
                // JsonIgnore members such as FilePath and FileSuffix are not filled from JSON.
                // Parse errors are caught below and turned into default.
                license = JsonConvert.DeserializeObject<TLicense>(json);
                return license;
            }
            catch (Exception ex)
            {
                Logger.Log(imbfrc.jichon(25226) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(25425) + ex.Message + imbfrc.jichon(25406), ConsoleColor.DarkYellow);
            }
            return default(TLicense);
        }

        public string Serialize()
        {
            // Produces compact single-line JSON containing only the JsonProperty values; all
            // JsonIgnore members are left out.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        public static void DeleteAllFiles()
        {
            var directory = LicenseRecord<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                Logger.Log(imbfrc.jichon(25392) + directory + imbfrc.jichon(25378), ConsoleColor.DarkYellow);
                return;
            }

            // Removes every file in the directory regardless of license type. A failure on one
            // file is logged, and the loop moves on to the rest.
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
                    Logger.Log(imbfrc.jichon(25598) + file + imbfrc.jichon(31785) + ex.Message + imbfrc.jichon(31974), ConsoleColor.DarkYellow);
                }
            }
        }

        public static void DeleteAllOfType()
        {
            string dir = LicenseRecord<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(dir))
                Logger.Log(imbfrc.jichon(32490) + dir + imbfrc.jichon(32476), ConsoleColor.DarkYellow);
            else
            {
                string[] filePaths = Directory.GetFiles(dir);
                for (var fileIndex = imbfrd.jichoq(0); fileIndex < filePaths.Length; fileIndex += imbfrd.jichoq(1))
                {
                    string filePath = filePaths[fileIndex];
                    try
                    {
                        // The File.Exists check skips entries removed after the listing, and the
                        // ending filter limits deletion to this license type's files.
                        if (!File.Exists(filePath) || !filePath.EndsWith(LicenseTypeName + imbfrc.jichon(32463) + LicenseFileExtension))
                        {
                            continue;
                        }
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(imbfrc.jichon(32575) + filePath + imbfrc.jichon(32714) + ex.Message + imbfrc.jichon(30795), ConsoleColor.DarkYellow);
                    }
                }
            }
        }

        public static void Delete(string key, string suffix = "")
        {
            if (string.IsNullOrEmpty(key))
            {
                Logger.Log(imbfrc.jichon(31190) + LicenseRecord<TLicense>.LicenseTypeName + imbfrc.jichon(31140), ConsoleColor.DarkYellow);
            }
            else
            {
                string fileName = LicenseRecord<TLicense>.BuildFilePath(key, suffix);
                // A missing file is only logged, so deleting twice is harmless.
                if (!File.Exists(fileName))
                {
                    Logger.Log(imbfrc.jichon(31132) + fileName + imbfrc.jichon(31336), ConsoleColor.DarkYellow);
                }
                else
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(imbfrc.jichon(31297) + fileName + imbfrc.jichon(31252) + ex.Message + imbfrc.jichon(31405), ConsoleColor.DarkYellow);
                    }
                }
            }
        }

        public void DeleteStoredFile()
        {
            // FilePath is empty until this instance has been loaded from or saved to a file. It is
            // not cleared after deletion.
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log(imbfrc.jichon(31640), ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                Logger.Log(imbfrc.jichon(29916) + FilePath + imbfrc.jichon(30143), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
            }
            catch (Exception ex)
            {
                Logger.Log(imbfrc.jichon(30111) + FilePath + imbfrc.jichon(30288) + ex.Message + imbfrc.jichon(30267), ConsoleColor.DarkYellow);
            }
        }

        private static string GetLicenseDirectory()
        {
            // All license types share this directory, which is why the other methods filter by
            // file-name ending.
            return imbfnw.qbucdz(imbfrc.jichon(28811));
        }

        private static string BuildFileName(string key, string suffix)
        {
            // With suffix "s" and key "k", the name is "s", separator, "k", separator, type name,
            // separator, extension. With an empty suffix, the name begins directly with the key.
            var last = string.IsNullOrEmpty(suffix) ? "" : (suffix + imbfrc.jichon(28807));
            // A null key is replaced by a fixed placeholder string, so a record without a
            // ProductName still gets a file name here.
            return string.Concat(new[] { last, key ?? imbfrc.jichon(29051), imbfrc.jichon(28807), LicenseTypeName, imbfrc.jichon(28807), LicenseFileExtension });
        }

        public string GetFilePath()
        {
            return LicenseRecord<TLicense>.BuildFilePath(ProductName, FileSuffix);
        }

        private static string BuildFilePath(string key, string suffix)
        {
            var directory = LicenseRecord<TLicense>.GetLicenseDirectory();
            var fileName = LicenseRecord<TLicense>.BuildFileName(key, suffix);
            return System.IO.Path.Combine(directory, fileName);
        }

        private static string ReadEncrypted(string path)
        {
            try
            {
                // FileMode.Open throws for a missing file. That error and any from imbfnw.qbucej
                // are caught, logged and returned as null.
                using var fs = new FileStream(path, FileMode.Open);
                var encrypted = new byte[fs.Length];
                // The buffer is sized to the whole file length, so the full file is passed to
                // imbfnw.qbucej in one array.
                fs.Read(encrypted, 0, encrypted.Length);
                var content = imbfnw.qbucej(encrypted);
                return content;
            }
            catch (Exception ex)
            {
                Logger.Log(imbfrc.jichon(29043) + LicenseTypeName + imbfrc.jichon(29028) + ex.Message + imbfrc.jichon(28984), ConsoleColor.DarkYellow);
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
                Logger.Log(imbfrc.jichon(28963) + LicenseTypeName + imbfrc.jichon(28946) + ex.Message + imbfrc.jichon(29167), ConsoleColor.DarkYellow);
            }
            return null;
        }

        private static void WriteEncrypted(string json, string path)
        {
            // This conversion runs outside the try block, so exceptions raised by imbfnw.qbuceh
            // reach the caller instead of being logged.
            var encrypted = imbfnw.qbuceh(json);
            try
            {
                // FileMode.Create replaces any existing file, so a resave overwrites the previous
                // record instead of appending to it.
                using var fs = new FileStream(path, FileMode.Create);
                fs.Write(encrypted, 0, encrypted.Length);
            }
            catch (Exception ex)
            {
                Logger.Log(imbfrc.jichon(29145) + path + imbfrc.jichon(29126) + ex.Message + imbfrc.jichon(29082), ConsoleColor.DarkYellow);
            }
        }

        private void WritePlain(string json, string path)
        {
            try
            {
                var directory = System.IO.Path.GetDirectoryName(path);
                // A path with no directory part yields an empty string and skips directory
                // creation.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                File.WriteAllText(path, json);
            }
            catch (Exception ex)
            {
                Logger.Log(imbfrc.jichon(29065) + path + imbfrc.jichon(29300) + ex.Message + imbfrc.jichon(29279), ConsoleColor.DarkYellow);
            }
        }

        private string fileSuffix = "";

        static LicenseRecord()
        {
            // These values are assigned when the closed generic type is first used, before any
            // load or save builds a file name.
            LicenseFileExtension = imbfrc.jichon(29257);
            ConfigValueB = imbfrc.jichon(29254);
            ConfigValueA = imbfrc.jichon(29244);
        }
    }
}
