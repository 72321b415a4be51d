/*
 * Persists license records as one file per entry in a cache directory, with the concrete subclass
 * T supplying the validity and checksum rules. Each file name joins an optional qualifier, the
 * product name, the TypeKey of T and FileExtension, so several entry types can share one directory
 * and be told apart by suffix. Saving stamps LastCheck and Checksum, serializes to JSON with
 * Newtonsoft.Json and writes either plain text or bytes produced by thpdhw.ydbcav, chosen by
 * IsEncrypted; loading reverses that path and drops expired or invalid entries. Read, parse, write
 * and delete errors are logged and swallowed, while a missing product name on save throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;
using Directory = System.IO.Directory;
using File = System.IO.File;
using FileMode = System.IO.FileMode;
using FileStream = System.IO.FileStream;
using Path = System.IO.Path;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets static members such as LoadAll and TypeKey read
    /// attributes of the concrete subclass and deserialize straight into it; each closed type T
    /// gets its own copy of the static fields.
    /// </summary>
    internal abstract class LicenseCacheEntry<T> where T : LicenseCacheEntry<T>
    {
        /// <summary>
        /// Used by BuildFileName and by the suffix filters in LoadAll and DeleteAllOfType, so
        /// changing it leaves files written under the old value unmatched.
        /// </summary>
        public static readonly string FileExtension = thpdkv.nixbtn(9032);
        public static readonly string SecondaryToken = thpdkv.nixbtn(9042);
        public static readonly string TertiaryToken = thpdkv.nixbtn(9055);
        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        private string filePath;
        /// <summary>
        /// Checked by Load and LoadAll after deserialization; an entry that fails it is treated as
        /// absent but its file is left on disk.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }
        /// <summary>
        /// SaveTo calls this after it has already set LastCheck, so a subclass that hashes
        /// LastCheck gets the new timestamp.
        /// </summary>
        public abstract string ComputeChecksum();
        /// <summary>
        /// Not serialized, so an entry read back from disk has the empty default unless a subclass
        /// overrides this, and GetFilePath can then differ from FilePath.
        /// </summary>
        [JsonIgnore]
        public virtual string Qualifier { get; set; } = "";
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

        /// <summary>
        /// Not serialized; it is set only at the end of LoadFromFile or SaveTo, and DeleteFile
        /// relies on it.
        /// </summary>
        [JsonIgnore]
        public string FilePath { get => filePath; private set => filePath = value; }

        /// <summary>
        /// Looks up thpdiw on T, including inherited attributes, and uses rajhov of the first
        /// match; with no attribute the plain text path is used. The reflection runs again on every
        /// call.
        /// </summary>
        [JsonIgnore]
        public static bool IsEncrypted { get
            {
                var attributes = typeof(T)
                .GetCustomAttributes(typeof(thpdiw), true);
                if (attributes.Length > 0)
                {
                    return ((thpdiw)attributes.First()).rajhov;
                }
                return false;
            }

        }

        /// <summary>
        /// With no thpdiv attribute the key is the class name with one fixed substring removed;
        /// renaming the subclass therefore changes the key and orphans its existing files.
        /// </summary>
        [JsonIgnore]
        public static string TypeKey { get
            {
                var attributes = typeof(T)
                .GetCustomAttributes(typeof(thpdiv), true);
                if (attributes.Length == 0)
                {
                    return typeof(T).Name.Replace(thpdkv.nixbtn(11407),"");
                }
                return ((thpdiv)attributes.First()).kmfqby;
            }

        }

        /// <summary>
        /// A null ExpirationDate means the entry never expires. DateTime comparison ignores Kind,
        /// so a local-time value is compared as if it were UTC.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expiration = ExpirationDate;
                var now = DateTime.UtcNow;
                if (expiration is null)
                {
                    return false;
                }
                return expiration < now;
            }
        }

        /// <summary>
        /// An entry that was never checked reports false. Otherwise the result is true when
        /// LastCheck is earlier than UtcNow shifted by thpdkw.nixbtt(5) days.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsRecheck { get
            {
            var checkedAt = LastCheck;
            if (checkedAt is null)
            {
                return false;
            }

            var threshold = DateTime.UtcNow.AddDays(thpdkw.nixbtt(5));
            return checkedAt < threshold;
            }

        }

        /// <summary>
        /// A missing cache directory yields an empty list and is not created. Each matching file
        /// goes through LoadFromFile, so expired and unreadable entries drop out there, and invalid
        /// ones are dropped here; the log reports kept entries against matched files.
        /// </summary>
        public static List<T> LoadAll() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(11409) + TypeKey + thpdkv.nixbtn(11438), System.ConsoleColor.DarkYellow);
            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11447) + directory + thpdkv.nixbtn(11461), System.ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var entries = new List<T>();
            var files = Directory.GetFiles(directory).Where(file => file.EndsWith(TypeKey + thpdkv.nixbtn(9057) + FileExtension)).ToList();
            foreach (var file in files) {
                var entry = LoadFromFile(file);
                if (entry is not null && entry.IsValid)
                    entries.Add(entry);
            }
            IronSoftware.Logger.Log(string.Format(thpdkv.nixbtn(11482), entries.Count, TypeKey) + string.Format(thpdkv.nixbtn(11504), files.Count), System.ConsoleColor.DarkYellow);
            return entries;
        }

        /// <summary>
        /// Returns null for a missing file, unreadable or unparsable content, an expired entry or
        /// one that fails IsValid.
        /// </summary>
        public static T? Load(string productName, string qualifier = "") {
            IronSoftware.Logger.Log(thpdkv.nixbtn(11604) + TypeKey + thpdkv.nixbtn(11625), System.ConsoleColor.DarkYellow);
            string path = BuildFilePath(productName, qualifier);
            T? entry = LoadFromFile(path);

            if (entry is null)
                return null;
            if (!entry.IsValid) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11633) + TypeKey + thpdkv.nixbtn(11639), System.ConsoleColor.DarkYellow);
                return null;
            }
            IronSoftware.Logger.Log(thpdkv.nixbtn(11633) + TypeKey + thpdkv.nixbtn(11658), System.ConsoleColor.DarkYellow);
            return entry;
        }

        /// <summary>
        /// Order matters: existence check, read chosen by IsEncrypted, parse, then the expiry
        /// check. A failed read returns null content, which Deserialize turns into null. IsValid is
        /// not checked here; Load and LoadAll do that.
        /// </summary>
        public static T? LoadFromFile(string path) {
            if (!File.Exists(path)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11698) + TypeKey + thpdkv.nixbtn(11696), System.ConsoleColor.DarkYellow);
                return null;
            }

            var content = IsEncrypted ? ReadEncrypted(path) : ReadText(path);
            var entry = (LicenseCacheEntry<T>)Deserialize(content);
            if (entry is null)
                return null;

            if (entry.IsExpired) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11698) + TypeKey + thpdkv.nixbtn(11735), System.ConsoleColor.DarkYellow);
                return null;
            }
            // Recorded only on success, so a later DeleteFile removes exactly the file this entry
            // came from.
            entry.FilePath = path;
            return (T)entry;
        }

        /// <summary>
        /// Throws before building a path because the file name depends on ProductName.
        /// </summary>
        public void Save() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(11820) + TypeKey + thpdkv.nixbtn(11849), System.ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11877) + TypeKey + thpdkv.nixbtn(11921), System.ConsoleColor.DarkYellow);
                throw new InvalidOperationException(thpdkv.nixbtn(11877) + TypeKey + thpdkv.nixbtn(11927));
            }

            string path = BuildFilePath(ProductName, Qualifier);
            SaveTo(path);
        }

        /// <summary>
        /// The same guard applies even with an explicit path. LastCheck and Checksum change in
        /// memory before writing, write errors are caught and logged inside the write helpers, and
        /// FilePath is assigned afterwards in every case.
        /// </summary>
        public void SaveTo(string path) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(11935) + TypeKey + thpdkv.nixbtn(11940), System.ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11956), System.ConsoleColor.DarkYellow);
                throw new InvalidOperationException(thpdkv.nixbtn(12013) + TypeKey + thpdkv.nixbtn(12057));
            }
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            string content = Serialize();
            if (IsEncrypted)
                WriteEncrypted(content, path);
            else
                WriteText(content, path);
            FilePath = path;
        }

        /// <summary>
        /// Null content gives null; any parse exception is caught, logged and also gives null, so
        /// callers cannot tell a corrupt file from a missing one.
        /// </summary>
        public static T? Deserialize(string content) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(12128) + TypeKey + thpdkv.nixbtn(12160), System.ConsoleColor.DarkYellow);
            if (content is null) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(12185) + TypeKey + thpdkv.nixbtn(12209), System.ConsoleColor.DarkYellow);
                return null;
            }
            try {
                return JsonConvert.DeserializeObject<T>(content);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(12185) + TypeKey + thpdkv.nixbtn(12242) + ex.Message + thpdkv.nixbtn(12269), System.ConsoleColor.DarkYellow);
                return null;
            }
        }

        /// <summary>
        /// Compact JSON of the JsonProperty members plus public members a subclass adds, since
        /// Newtonsoft.Json includes those by default; JsonIgnore members are left out.
        /// </summary>
        public string Serialize() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(10354) + TypeKey + thpdkv.nixbtn(10511), System.ConsoleColor.DarkYellow); return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Removes every top-level file in the directory regardless of entry type or extension; a
        /// failed delete is logged and the loop moves on to the next file.
        /// </summary>
        public static void DeleteAllCacheFiles() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(10540), System.ConsoleColor.DarkYellow);
            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(10620) + directory + thpdkv.nixbtn(10668), System.ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);
            for (var index = 0; index < files.Length; index++) {
                var file = files[index];
                try {
                    File.Delete(file);
                    IronSoftware.Logger.Log(thpdkv.nixbtn(10691) + file + thpdkv.nixbtn(10754), System.ConsoleColor.DarkYellow);
                } catch (Exception ex) {
                    IronSoftware.Logger.Log(thpdkv.nixbtn(10765) + file + thpdkv.nixbtn(10799) + ex.Message + thpdkv.nixbtn(10754), System.ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// The File.Exists check skips a file removed between listing and deleting; only names
        /// ending in this TypeKey and FileExtension are removed.
        /// </summary>
        public static void DeleteAllOfType() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(10869) + TypeKey + thpdkv.nixbtn(10907), System.ConsoleColor.DarkYellow);
            var directory = GetCacheDirectory();
            if (!Directory.Exists(directory)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(11003) + directory + thpdkv.nixbtn(11111), System.ConsoleColor.DarkYellow);
                return;
            }
            var files = Directory.GetFiles(directory);
            for (var index = 0; index < files.Length; index++) {
                var file = files[index];
                try {
                    if (!File.Exists(file) || !file.EndsWith(TypeKey + thpdkv.nixbtn(11196) + FileExtension))
                        continue;
                    File.Delete(file);
                    IronSoftware.Logger.Log(thpdkv.nixbtn(9244) + file + thpdkv.nixbtn(9258), System.ConsoleColor.DarkYellow);
                } catch (Exception ex) {
                    IronSoftware.Logger.Log(thpdkv.nixbtn(9294) + file + thpdkv.nixbtn(9320) + ex.Message + thpdkv.nixbtn(9258), System.ConsoleColor.DarkYellow);
                }

            }
        }

        /// <summary>
        /// An empty productName or a missing file is a logged no-op; a failed delete is logged, not
        /// thrown.
        /// </summary>
        public static void Delete(string productName, string qualifier = "") {
            IronSoftware.Logger.Log(thpdkv.nixbtn(9410) + TypeKey + thpdkv.nixbtn(9452) + productName + thpdkv.nixbtn(9500), System.ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(productName)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(9506) + TypeKey + thpdkv.nixbtn(9545), System.ConsoleColor.DarkYellow);
                return;
            }
            string path = BuildFilePath(productName, qualifier);
            if (!File.Exists(path)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(9606) + path + thpdkv.nixbtn(9664), System.ConsoleColor.DarkYellow);
                return;
            }
            try {
                File.Delete(path);
                IronSoftware.Logger.Log(thpdkv.nixbtn(9681) + path + thpdkv.nixbtn(9500), System.ConsoleColor.DarkYellow);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(9734) + path + thpdkv.nixbtn(9760) + ex.Message + thpdkv.nixbtn(9500), System.ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Works only after this instance was loaded or saved, because FilePath is empty otherwise;
        /// FilePath is not cleared after deleting.
        /// </summary>
        public void DeleteFile() {
            IronSoftware.Logger.Log(thpdkv.nixbtn(9870) + TypeKey + thpdkv.nixbtn(9877) + FilePath + thpdkv.nixbtn(9892), System.ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(FilePath)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(9939), System.ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(FilePath)) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(9999) + FilePath + thpdkv.nixbtn(10008), System.ConsoleColor.DarkYellow);
                return;
            }
            try {
                File.Delete(FilePath);
                IronSoftware.Logger.Log(thpdkv.nixbtn(10056) + FilePath + thpdkv.nixbtn(9892), System.ConsoleColor.DarkYellow);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(10070) + FilePath + thpdkv.nixbtn(10151) + ex.Message + thpdkv.nixbtn(9892), System.ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Resolved by thpdhw.ydbcao on each call and never created here; LoadAll and the delete
        /// methods treat a missing directory as empty.
        /// </summary>
        private static string GetCacheDirectory() {
            return thpdhw.ydbcao(thpdkv.nixbtn(10172));
        }

        /// <summary>
        /// With qualifier Q, product P and separator s the name is Q s P s TypeKey s FileExtension;
        /// with no qualifier it starts at P. A null product name is replaced by a fixed string.
        /// </summary>
        private static string BuildFileName(string productName, string qualifier) {
            return ("" + (string.IsNullOrEmpty(qualifier) ? "" : qualifier + thpdkv.nixbtn(10182)) + (productName ?? thpdkv.nixbtn(10180)) + thpdkv.nixbtn(10182) + TypeKey + thpdkv.nixbtn(10182) + FileExtension);
        }

        /// <summary>
        /// Derived from the current ProductName and Qualifier, not from FilePath.
        /// </summary>
        public string GetFilePath() => BuildFilePath(ProductName, Qualifier);

        private static string BuildFilePath(string productName, string qualifier) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(10194) + TypeKey + thpdkv.nixbtn(10206) + productName + thpdkv.nixbtn(10233), System.ConsoleColor.DarkYellow);
            var fileName = BuildFileName(productName, qualifier);
            var directory = GetCacheDirectory();
            var path = Path.Combine(directory, fileName);
            IronSoftware.Logger.Log(thpdkv.nixbtn(10233) + TypeKey + thpdkv.nixbtn(10239) + path + thpdkv.nixbtn(10233), System.ConsoleColor.DarkYellow);
            return path;
        }

        /// <summary>
        /// Sizes the buffer to the stream length and passes all bytes to thpdhw.ydbcax; any
        /// exception is logged and yields null.
        /// </summary>
        private static string? ReadEncrypted(string path) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(8214) + TypeKey + thpdkv.nixbtn(8275), System.ConsoleColor.DarkYellow);
            try {
                using var stream = new FileStream(path, FileMode.Open);
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return thpdhw.ydbcax(buffer);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(8309) + TypeKey + thpdkv.nixbtn(8328) + ex.Message + thpdkv.nixbtn(8364), System.ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// Any exception is logged and yields null, which LoadFromFile then treats as no entry.
        /// </summary>
        private static string? ReadText(string path) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(8399) + TypeKey + thpdkv.nixbtn(8453), System.ConsoleColor.DarkYellow);
            try {
                return File.ReadAllText(path);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(8499) + TypeKey + thpdkv.nixbtn(8512) + ex.Message + thpdkv.nixbtn(8605), System.ConsoleColor.DarkYellow);
            }
            return null;
        }

        /// <summary>
        /// The conversion by thpdhw.ydbcav runs outside the try, so its exceptions reach the SaveTo
        /// caller, while file errors are only logged. FileMode.Create truncates an existing file.
        /// </summary>
        private static void WriteEncrypted(string? content, string path) {
            IronSoftware.Logger.Log(thpdkv.nixbtn(8611) + path + thpdkv.nixbtn(8646), System.ConsoleColor.DarkYellow);
            var data = thpdhw.ydbcav(content);
            try {
                using var stream = new FileStream(path, FileMode.Create);
                stream.Write(data, 0, data.Length);
                IronSoftware.Logger.Log(thpdkv.nixbtn(8644) + TypeKey + thpdkv.nixbtn(8691), System.ConsoleColor.DarkYellow);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(8700) + path + thpdkv.nixbtn(8729) + ex.Message + thpdkv.nixbtn(8646), System.ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// File.WriteAllText replaces any existing file; failures, such as a missing cache
        /// directory, are logged and not rethrown.
        /// </summary>
        private void WriteText(string? content, string path) {
            try {
                File.WriteAllText(path, content);
                IronSoftware.Logger.Log(thpdkv.nixbtn(8871) + TypeKey + thpdkv.nixbtn(8910), System.ConsoleColor.DarkYellow);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(thpdkv.nixbtn(8931) + path + thpdkv.nixbtn(9005) + ex.Message + thpdkv.nixbtn(9034), System.ConsoleColor.DarkYellow);
            }
        }
    }
}
