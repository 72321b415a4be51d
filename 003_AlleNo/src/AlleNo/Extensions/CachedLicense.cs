/*
 * Stores, loads and removes license records of one concrete type as files in a shared folder, with
 * one file per product name. Each subclass passes itself as TLicense, so the static members
 * (folder, file name, storage format) resolve per concrete type. Saving stamps LastCheck, asks the
 * subclass for a checksum, serializes the record to JSON with Newtonsoft.Json and writes it as
 * text, or as bytes through aetymd.wblgoz when the type's LicenseFileFormatAttribute asks for
 * binary. Loading reverses that path and drops records that cannot be read, fail to parse or are
 * expired; Load and LoadAll also drop records the subclass marks IsInvalid. Failures are logged
 * and surface as null or an early return, not as exceptions.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using IronSoftware;
using Babel.Licensing;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets the static loaders build and return the concrete
    /// subclass, declared as for example class X : CachedLicense&lt;X&gt;.
    /// </summary>
    internal abstract class CachedLicense<TLicense> where TLicense : CachedLicense<TLicense>
    {
        /// <summary>
        /// Suffix at the end of every license file name built by GetFileName; LoadAll and
        /// DeleteAllOfType select files by a name ending in the type name and this suffix.
        /// </summary>
        public static readonly string FileExtension = aetyps.alufbm(9129);
        public static readonly string AlternateFileExtension = aetyps.alufbm(9227);
        public static readonly string OtherFileExtension = aetyps.alufbm(9274);
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        /// <summary>
        /// Set to the current UTC time on every Save(string); NeedsOnlineCheck measures its 30-day
        /// window from it.
        /// </summary>
        private DateTime? lastCheck;
        /// <summary>
        /// Overwritten with ComputeChecksum() on every save, just after LastCheck is updated.
        /// </summary>
        private string checksum;
        private string filePath;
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
        /// Not written to JSON; it is set by LoadFromFile on success and by Save(string) after its
        /// write call, and DeleteFile acts on it.
        /// </summary>
        [JsonIgnore]
        public string FilePath
        {
            get
            {
                return filePath;
            }
            private set
            {
                filePath = value;
            }
        }
        [JsonIgnore]
        private string productNameExtras = "";
        /// <summary>
        /// Not serialized, yet it becomes a prefix of the file name, so a record saved with extras
        /// is only found by Load, Delete or GetFilePath when the same extras are passed again.
        /// </summary>
        [JsonIgnore]
        public virtual string ProductNameExtras
        {
            get
            {
                return productNameExtras;
            }
            set
            {
                productNameExtras = value;
            }
        }
        /// <summary>
        /// Subclass rule for rejecting a decoded record; Load and LoadAll filter on it, while
        /// LoadFromFile returns such records unchanged.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsInvalid
        {
            get;
        }
        /// <summary>
        /// Save(string) calls this after setting LastCheck and before serializing, and stores the
        /// result in Checksum.
        /// </summary>
        public abstract string ComputeChecksum();
        /// <summary>
        /// Evaluated by reflection on each read, inherited attributes included; a type without
        /// LicenseFileFormatAttribute is stored as text.
        /// </summary>
        [JsonIgnore]
        public static bool UseBinaryFormat
        {
            get
            {
                var attrs = typeof(TLicense).GetCustomAttributes(typeof(LicenseFileFormatAttribute), true);
                if (attrs.Length == 0)
                {
                    return false;
                }

                return ((LicenseFileFormatAttribute)attrs.First()).UseBinaryFormat;
            }
        }
        /// <summary>
        /// This name is embedded in every file name; without LicenseFileTypeAttribute it is the
        /// class name with a fixed substring removed by Replace.
        /// </summary>
        [JsonIgnore]
        public static string LicenseTypeName
        {
            get
            {
                var attrs = typeof(TLicense).GetCustomAttributes(typeof(LicenseFileTypeAttribute), true);
                if (attrs.Length == 0)
                {
                    return typeof(TLicense).Name.Replace(aetyps.alufbm(3756), "");
                }

                return ((LicenseFileTypeAttribute)attrs.First()).TypeName;
            }
        }
        /// <summary>
        /// A record with no ExpirationDate never expires. DateTime comparison ignores Kind, so a
        /// stored local time is compared as though it were UTC.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var now = DateTime.UtcNow;
                var expiration = this.ExpirationDate;
                return expiration.HasValue && expiration < now;
            }
        }
        /// <summary>
        /// True when no check was ever recorded or when 30 days or more have passed: LastCheck at
        /// day 0 noon and now at day 30 noon makes AddDays(30) equal to now, so the result is true.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsOnlineCheck
        {
            get
            {
                var now = DateTime.UtcNow;
                var lastCheck = this.LastCheck;
                var willLicenseBeCheckedOnline = lastCheck == null || lastCheck.Value.AddDays(30) <= now;
                return willLicenseBeCheckedOnline;
            }
        }
        /// <summary>
        /// Returns an empty list when the folder is missing. Only file names ending in this type's
        /// name, a separator and FileExtension are read, so files of other types sharing the folder
        /// are skipped; unreadable, expired or invalid records are left out after logging.
        /// </summary>
        public static List<TLicense> LoadAll()
        {
            var licenseFolder = GetLicenseFolder();
            if (!Directory.Exists(licenseFolder))
            {
                Logger.Log(aetyps.alufbm(3821) + licenseFolder + aetyps.alufbm(3842), ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var decodedLicenses = new List<TLicense>();
            var licenceFiles = Directory.GetFiles(licenseFolder).Where(i => i.EndsWith(LicenseTypeName + aetyps.alufbm(9370) + FileExtension)).ToList();
            foreach (var licenseFile in licenceFiles)
            {
                var license = LoadFromFile(licenseFile);
                if (license != null && license.IsInvalid == false)
                {
                    decodedLicenses.Add(license);
                }
            }

            return decodedLicenses;
        }
        /// <summary>
        /// productOrLicense is the middle part of the file name, the same value Save takes from
        /// ProductName; the result is null for a missing, unparseable, expired or invalid file.
        /// </summary>
        public static TLicense Load(string productOrLicense, string productNameExtras = "")
        {
            var candidatePath = BuildFilePath(productOrLicense, productNameExtras);
            var candidateLicense = LoadFromFile(candidatePath);
            if (candidateLicense == null)
            {
                return null;
            }

            if (candidateLicense.IsInvalid)
            {
                Logger.Log(aetyps.alufbm(3907) + LicenseTypeName + aetyps.alufbm(3905), ConsoleColor.DarkYellow);
                return null;
            }
            return candidateLicense;
        }
        /// <summary>
        /// Does not test IsInvalid, so callers needing that must check it themselves.
        /// </summary>
        public static TLicense LoadFromFile(string licenseFilePath)
        {
            if (!File.Exists(licenseFilePath))
            {
                Logger.Log(aetyps.alufbm(3964) + LicenseTypeName + aetyps.alufbm(3962), ConsoleColor.DarkYellow);
                return null;
            }

            // Both readers return null on an I/O error, and Deserialize then returns null for it.
            var decoded = UseBinaryFormat ? ReadBinary(licenseFilePath) : ReadText(licenseFilePath);
            CachedLicense<TLicense> key = Deserialize(decoded);
            if (key == null)
            {
                return null;
            }

            if (key.IsExpired)
            {
                Logger.Log(aetyps.alufbm(3964) + LicenseTypeName + aetyps.alufbm(3998), ConsoleColor.DarkYellow);
                return null;
            }

            // FilePath is set only for a record that parsed and has not expired, so DeleteFile
            // later removes that same file.
            key.FilePath = licenseFilePath;
            return (TLicense)key;
        }
        /// <summary>
        /// ProductName forms the file name, so without it nothing is written.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(aetyps.alufbm(4022) + LicenseTypeName + aetyps.alufbm(4063), ConsoleColor.DarkYellow);
                return;
            }
            var licensePath = BuildFilePath(ProductName, ProductNameExtras);
            Save(licensePath);
        }
        /// <summary>
        /// Order matters: LastCheck is set before ComputeChecksum so the checksum can include the
        /// new time, and both precede Serialize so they reach the file. Both fields change on the
        /// object even if the write then fails.
        /// </summary>
        public void Save(string licensePath)
        {
            string toBeStored;
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(aetyps.alufbm(4039) + LicenseTypeName + aetyps.alufbm(12291), ConsoleColor.DarkYellow);
                return;
            }

            this.LastCheck = DateTime.UtcNow;
            this.Checksum = ComputeChecksum();
            toBeStored = Serialize();
            if (string.IsNullOrEmpty(toBeStored))
            {
                Logger.Log(aetyps.alufbm(12510) + LicenseTypeName + aetyps.alufbm(12546), ConsoleColor.DarkYellow);
                return;
            }
            // FilePath is assigned after either write call even when the write failed, because the
            // writers only log their errors.
            if (!UseBinaryFormat)
            {
                WriteText(toBeStored, licensePath);
                this.FilePath = licensePath;
                return;
            }

            WriteBinary(toBeStored, licensePath);
            this.FilePath = licensePath;
        }
        /// <summary>
        /// Returns null for null input and for JSON that fails to parse, logging the parser message
        /// in the latter case.
        /// </summary>
        public static TLicense Deserialize(string jsonLicense)
        {
            if (jsonLicense == null)
            {
                Logger.Log(aetyps.alufbm(13071) + LicenseTypeName + aetyps.alufbm(13095), ConsoleColor.DarkYellow);
                return default;
            }

            try
            {
                return JsonConvert.DeserializeObject<TLicense>(jsonLicense);
            }
            catch (Exception ex)
            {
                Logger.Log(aetyps.alufbm(13071) + LicenseTypeName + aetyps.alufbm(13144) + ex.Message + aetyps.alufbm(13179), ConsoleColor.DarkYellow);
            }
            return null;
        }
        /// <summary>
        /// Only the JsonProperty members are written; FilePath, ProductNameExtras and the computed
        /// flags are marked JsonIgnore.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this, Formatting.None);
        }
        /// <summary>
        /// Deletes every file in the shared folder whatever its type; a failure on one file is
        /// logged and the loop moves on.
        /// </summary>
        public static void DeleteAll()
        {
            var licenseFolder = GetLicenseFolder();
            if (!Directory.Exists(licenseFolder))
            {
                Logger.Log(aetyps.alufbm(13622) + licenseFolder + aetyps.alufbm(13752), ConsoleColor.DarkYellow);
                return;
            }

            foreach (var file in Directory.GetFiles(licenseFolder))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception e)
                {
                    Logger.Log(aetyps.alufbm(13775) + file + aetyps.alufbm(13886) + e.Message + aetyps.alufbm(13911), ConsoleColor.DarkYellow);
                }
            }
        }
        /// <summary>
        /// Unlike DeleteAll, this leaves files of other license types in the folder untouched.
        /// </summary>
        public static void DeleteAllOfType()
        {
            var licenseFolder = GetLicenseFolder();
            if (!Directory.Exists(licenseFolder))
            {
                Logger.Log(aetyps.alufbm(13982) + licenseFolder + aetyps.alufbm(14142), ConsoleColor.DarkYellow);
                return;
            }

            foreach (var file in Directory.GetFiles(licenseFolder))
            {
                try
                {
                    if (File.Exists(file) && file.EndsWith(LicenseTypeName + aetyps.alufbm(14238) + FileExtension))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(aetyps.alufbm(14310) + file + aetyps.alufbm(14343) + e.Message + aetyps.alufbm(14396), ConsoleColor.DarkYellow);
                }
            }
        }
        /// <summary>
        /// Targets the path Save would use for the same product name and extras; an empty name is
        /// refused before any path is built.
        /// </summary>
        public static void Delete(string productOrLicense, string productNameExtras = "")
        {
            if (string.IsNullOrEmpty(productOrLicense))
            {
                Logger.Log(aetyps.alufbm(14935) + LicenseTypeName + aetyps.alufbm(15162), ConsoleColor.DarkYellow);
                return;
            }
            var licensePath = BuildFilePath(productOrLicense, productNameExtras);
            if (!File.Exists(licensePath))
            {
                Logger.Log(aetyps.alufbm(15137) + licensePath + aetyps.alufbm(15186), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(licensePath);
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(15243) + licensePath + aetyps.alufbm(15474) + e.Message + aetyps.alufbm(15751), ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Removes the file this instance was loaded from or saved to; FilePath keeps its value
        /// afterwards.
        /// </summary>
        public void DeleteFile()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log(aetyps.alufbm(15926), ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                Logger.Log(aetyps.alufbm(8351) + FilePath + aetyps.alufbm(8320), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(8376) + FilePath + aetyps.alufbm(8388) + e.Message + aetyps.alufbm(8443), ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Every license type shares the folder returned here, which is why the type name is part
        /// of each file name.
        /// </summary>
        private static string GetLicenseFolder()
        {
            return aetymd.wblgor(aetyps.alufbm(8441));
        }
        /// <summary>
        /// Layout: optional extras and separator, then license, separator, type name, separator,
        /// FileExtension; extras "A", license "B" and type name "T" give A, B, T and the suffix
        /// joined by the separator.
        /// </summary>
        private static string GetFileName(string license, string productNameExtras)
        {
            var ext = string.IsNullOrEmpty(productNameExtras) ? "" : productNameExtras + aetyps.alufbm(8417);
            // A null license is replaced by a fixed name part, so a path is still produced.
            return ext + (license ?? aetyps.alufbm(8431)) + aetyps.alufbm(8417) + LicenseTypeName + aetyps.alufbm(8417) + FileExtension;
        }
        public string GetFilePath()
        {
            return BuildFilePath(ProductName, ProductNameExtras);
        }
        private static string BuildFilePath(string license, string productNameExtras)
        {
            var localPath = GetFileName(license, productNameExtras);
            var licensePath = GetLicenseFolder();
            var fullPath = Path.Combine(licensePath, localPath);
            return fullPath;
        }
        /// <summary>
        /// Reads the whole file into a buffer sized from the stream length and hands the bytes to
        /// aetymd.wblgpb to obtain the string; any exception is logged and yields null.
        /// </summary>
        private static string ReadBinary(string licenseFilePath)
        {
            try
            {
                using (FileStream fs = new FileStream(licenseFilePath, FileMode.Open))
                {
                    byte[] licenseFileBytes = new byte[fs.Length];
                    fs.Read(licenseFileBytes, 0, licenseFileBytes.Length);
                    return aetymd.wblgpb(licenseFileBytes);
                }
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(8462) + LicenseTypeName + aetyps.alufbm(8511) + e.Message + aetyps.alufbm(8539), ConsoleColor.DarkYellow);
            }

            return null;
        }
        private static string ReadText(string licenseFilePath)
        {
            try
            {
                var json = File.ReadAllText(licenseFilePath);
                return json;
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(8582) + LicenseTypeName + aetyps.alufbm(8649) + e.Message + aetyps.alufbm(8848), ConsoleColor.DarkYellow);
            }

            return null;
        }
        /// <summary>
        /// The aetymd.wblgoz conversion runs outside the try, so an exception from it reaches the
        /// caller of Save; FileMode.Create replaces an existing file.
        /// </summary>
        private static void WriteBinary(string license, string path)
        {
            var licenseBytes = aetymd.wblgoz(license);
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    fs.Write(licenseBytes, 0, licenseBytes.Length);
                }
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(8836) + path + aetyps.alufbm(8911) + e.Message + aetyps.alufbm(8964), ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Creates the parent folder when it is missing, then writes the text, replacing any
        /// existing content; the loop runs at most once because each branch breaks.
        /// </summary>
        private void WriteText(string license, string path)
        {
            try
            {
                var parent = Path.GetDirectoryName(path);
                while (true)
                {
                    if (string.IsNullOrEmpty(parent))
                    {
                        break;
                    }
                    if (Directory.Exists(parent))
                    {
                        break;
                    }

                    Directory.CreateDirectory(parent);
                    break;
                }

                File.WriteAllText(path, license);
            }
            catch (Exception e)
            {
                Logger.Log(aetyps.alufbm(9055) + path + aetyps.alufbm(9063) + e.Message + aetyps.alufbm(9114), ConsoleColor.DarkYellow);
            }
        }
    }
}
