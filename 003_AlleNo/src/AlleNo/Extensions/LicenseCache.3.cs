/*
 * Persists a licence record to a per-type cache file and reads it back, in plain JSON or in an
 * encoded form. The derived type T is fixed through the generic parameter, so each concrete cache
 * gets its own static members, cache name and encryption setting from attributes on T. Load goes
 * through GetFilePath, ReadFile and Deserialize, then drops records that are expired or that T's
 * IsValid rejects. SaveTo stamps LastCheck and Checksum before serializing, so both are written
 * with the record. Read, write and delete failures are logged and turned into a default result
 * rather than thrown, except the missing-ProductName check in Save and SaveTo.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// T must be the deriving class itself, so static members run against the concrete type and
    /// JsonConvert can build a T directly.
    /// </summary>
    internal abstract class LicenseCache<T> where T : LicenseCache<T>
    {
        /// <summary>
        /// Set once in the static constructor; each closed LicenseCache&lt;T&gt; holds its own
        /// copy.
        /// </summary>
        public static readonly string FileExtension;
        public static readonly string SecondaryTag;
        public static readonly string TertiaryTag;

        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        /// <summary>
        /// Starts empty, so GetFileName leaves out the prefix segment unless a caller sets one.
        /// </summary>
        private string prefix = "";

        /// <summary>
        /// Each subclass decides what makes a cached record usable; Load returns default(T) when
        /// this is false.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Called by SaveTo just before serialization, so the stored Checksum matches the fields as
        /// they were written.
        /// </summary>
        public abstract string ComputeChecksum();

        [JsonProperty(PropertyName = "LicenseKey")]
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

        [JsonProperty(PropertyName = "ProductName")]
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

        [JsonProperty(PropertyName = "ExpirationDate")]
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

        [JsonProperty(PropertyName = "LastCheck")]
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

        [JsonProperty(PropertyName = "Checksum")]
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
        /// Prefix is marked JsonIgnore, so it only shapes the file name and is not part of the
        /// stored JSON; an instance from Load has the empty default unless a subclass or caller
        /// sets it.
        /// </summary>
        [JsonIgnore]
        public virtual string Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                prefix = value;
            }
        }

        [JsonIgnore]
        public static bool IsEncrypted
        {
            get
            {
                // Reads the first mxpumr attribute on T, inherited ones included; with no
                // attribute the cache is handled as plain text.
                Type typeFromHandle = typeof(T);
                object[] customAttributes = typeFromHandle.GetCustomAttributes(typeof(mxpumr), true);
                return (customAttributes.Length == 0) ? false : ((mxpumr)Enumerable.First(customAttributes)).upklmm;
            }
        }

        [JsonIgnore]
        public static string CacheName
        {
            get
            {
                Type typeFromHandle = typeof(T);
                bool inherit = true;
                object[] customAttributes = typeFromHandle.GetCustomAttributes(typeof(mxpumq), inherit);
                // An mxpumq attribute on T supplies the name; otherwise the type name is used with
                // one fixed substring removed.
                return (customAttributes.Length != 0) ? ((mxpumq)Enumerable.First(customAttributes)).bscpjr : typeof(T).Name.Replace(mxpuos.jvjinf(7490), "");
            }
        }

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                DateTime? dateTime = ExpirationDate;
                DateTime utcNow = DateTime.UtcNow;
                // A record with no ExpirationDate never counts as expired.
                return dateTime.HasValue ? (dateTime.GetValueOrDefault() < utcNow) : false;
            }
        }

        [JsonIgnore]
        public virtual bool NeedsRevalidation
        {
            get
            {
                DateTime? dateTime = LastCheck;
                DateTime utcNow = DateTime.UtcNow;
                DateTime dateTime2 = utcNow.AddDays(mxpuot.jvjinl(5));
                // A null LastCheck gives false; otherwise the result compares LastCheck with the
                // current UTC time shifted by mxpuot.jvjinl(5) days.
                return dateTime.HasValue ? (dateTime.GetValueOrDefault() < dateTime2) : false;
            }
        }

        /// <summary>
        /// Returns default(T) instead of throwing when the file is missing, unreadable, expired,
        /// unparsable or rejected by IsValid.
        /// </summary>
        public static T Load(string productName, string prefix = "")
        {
            Logger.Log(mxpuos.jvjinf(7496) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7527), ConsoleColor.DarkYellow);
            string path = LicenseCache<T>.GetFilePath(productName, prefix);
            T cached = LicenseCache<T>.ReadFile(path);
            if (cached == null)
            {
                return default(T);
            }
            // Expiry has already been checked in ReadFile, so this step is only the subclass rule.
            if (!cached.IsValid)
            {
                Logger.Log(mxpuos.jvjinf(7455) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7429), ConsoleColor.DarkYellow);
                return default(T);
            }
            Logger.Log(mxpuos.jvjinf(7455) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7475), ConsoleColor.DarkYellow);
            return cached;
        }

        /// <summary>
        /// Expired records are treated the same as a missing file.
        /// </summary>
        public static T ReadFile(string path)
        {
            if (!File.Exists(path))
            {
                Logger.Log(mxpuos.jvjinf(7906) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7916), ConsoleColor.DarkYellow);
                return default(T);
            }
            // The format follows T's attribute, so a file written under one setting cannot be read
            // back if the attribute changes.
            string text = LicenseCache<T>.IsEncrypted ? LicenseCache<T>.ReadEncrypted(path) : LicenseCache<T>.ReadPlain(path);
            LicenseCache<T> cached = LicenseCache<T>.Deserialize(text);
            // If the read failed, text is null and cached is null; the check is skipped and the
            // return below yields Deserialize(null), which is default(T).
            if (cached != null && cached.IsExpired)
            {
                Logger.Log(mxpuos.jvjinf(7906) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7860), ConsoleColor.DarkYellow);
                return default(T);
            }
            // Returns a freshly deserialized object built from the same text.
            return LicenseCache<T>.Deserialize(text);
        }

        public void Save()
        {
            Logger.Log(mxpuos.jvjinf(8189) + LicenseCache<T>.CacheName + mxpuos.jvjinf(8020), ConsoleColor.DarkYellow);
            // The file name depends on ProductName, so a record without one cannot be placed and
            // the call throws.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(mxpuos.jvjinf(8004) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7958), ConsoleColor.DarkYellow);
                throw new InvalidOperationException(mxpuos.jvjinf(8004) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7952));
            }
            string text = LicenseCache<T>.GetFilePath(ProductName, Prefix);
            SaveTo(text);
        }

        /// <summary>
        /// Write errors are only logged; the caller gets no sign that the file was not written.
        /// </summary>
        public void SaveTo(string path)
        {
            Logger.Log(mxpuos.jvjinf(6371) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6378), ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log(mxpuos.jvjinf(6298), ConsoleColor.DarkYellow);
                throw new InvalidOperationException(mxpuos.jvjinf(6235) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6610));
            }
            // LastCheck and Checksum are set before Serialize so they appear in the JSON; moving
            // them after would write the previous values.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            string json = Serialize();
            if (LicenseCache<T>.IsEncrypted)
            {
                LicenseCache<T>.WriteEncrypted(json, path);
            }
            else
            {
                WritePlain(json, path);
            }
        }

        /// <summary>
        /// Null input, such as a failed read, and malformed JSON both give default(T) rather than
        /// an exception.
        /// </summary>
        public static T Deserialize(string json)
        {
            Logger.Log(mxpuos.jvjinf(6461) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6785), ConsoleColor.DarkYellow);
            if (json == null)
            {
                Logger.Log(mxpuos.jvjinf(6840) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6736), ConsoleColor.DarkYellow);
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(6840) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6775) + ex.Message + mxpuos.jvjinf(6685), ConsoleColor.DarkYellow);
            }
            return default(T);
        }

        public string Serialize()
        {
            Logger.Log(mxpuos.jvjinf(7073) + LicenseCache<T>.CacheName + mxpuos.jvjinf(7003), ConsoleColor.DarkYellow);
            // Properties marked JsonIgnore, including Prefix and the computed flags, are left out
            // of the output.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Removes every file directly inside the cache folder, whichever cache type wrote it;
        /// subfolders are not touched.
        /// </summary>
        public static void ClearAll()
        {
            Logger.Log(mxpuos.jvjinf(7024), ConsoleColor.DarkYellow);
            string path = LicenseCache<T>.GetFolder();
            if (!Directory.Exists(path))
            {
                Logger.Log(mxpuos.jvjinf(6942) + path + mxpuos.jvjinf(6920), ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(path);
            // A file that cannot be deleted is logged and the loop moves on to the next one.
            for (int num = 0; num < files.Length; num += 1)
            {
                string text = files[num];
                try
                {
                    File.Delete(text);
                    Logger.Log(mxpuos.jvjinf(6971) + text + mxpuos.jvjinf(6957), ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log(mxpuos.jvjinf(6959) + text + mxpuos.jvjinf(5355) + ex.Message + mxpuos.jvjinf(6957), ConsoleColor.DarkYellow);
                }
            }
        }

        public static void ClearForType()
        {
            Logger.Log(mxpuos.jvjinf(5251) + LicenseCache<T>.CacheName + mxpuos.jvjinf(5295), ConsoleColor.DarkYellow);
            string path = LicenseCache<T>.GetFolder();
            if (!Directory.Exists(path))
            {
                Logger.Log(mxpuos.jvjinf(5207) + path + mxpuos.jvjinf(5185), ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(path);
            for (int num = 0; num < files.Length; num += 1)
            {
                string text = files[num];
                try
                {
                    // Only files whose names end with this type's CacheName, a fixed separator and
                    // FileExtension are deleted; files of other cache types are left in place.
                    if (!File.Exists(text) || !text.EndsWith(LicenseCache<T>.CacheName + mxpuos.jvjinf(5845) + LicenseCache<T>.FileExtension))
                    {
                        continue;
                    }
                    File.Delete(text);
                    Logger.Log(mxpuos.jvjinf(5847) + text + mxpuos.jvjinf(5849), ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log(mxpuos.jvjinf(5851) + text + mxpuos.jvjinf(5766) + ex.Message + mxpuos.jvjinf(5849), ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// An empty productName and a missing file both return quietly after logging; nothing is
        /// thrown.
        /// </summary>
        public static void Delete(string productName, string prefix = "")
        {
            Logger.Log(mxpuos.jvjinf(6020) + LicenseCache<T>.CacheName + mxpuos.jvjinf(6025) + productName + mxpuos.jvjinf(6079), ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(productName))
            {
                Logger.Log(mxpuos.jvjinf(6073) + LicenseCache<T>.CacheName + mxpuos.jvjinf(5954), ConsoleColor.DarkYellow);
                return;
            }
            string text = LicenseCache<T>.GetFilePath(productName, prefix);
            if (!File.Exists(text))
            {
                Logger.Log(mxpuos.jvjinf(5962) + text + mxpuos.jvjinf(6009), ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(text);
                Logger.Log(mxpuos.jvjinf(5992) + text + mxpuos.jvjinf(6079), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(5906) + text + mxpuos.jvjinf(5936) + ex.Message + mxpuos.jvjinf(6079), ConsoleColor.DarkYellow);
            }
        }

        public void Remove()
        {
            // Uses the instance's Prefix, so it removes the same file that Save wrote only when
            // Prefix matches the value used at save time.
            LicenseCache<T>.Delete(ProductName, Prefix);
        }

        private static string GetFolder()
        {
            // The folder path comes from mxpumo.gwxvwp given a fixed string, and it is shared by
            // every cache type.
            return mxpumo.gwxvwp(mxpuos.jvjinf(5928));
        }

        private static string GetFileName(string productName, string prefix)
        {
            // With prefix "A" and product "B" the name is A, separator, B, separator, CacheName,
            // separator, FileExtension. With an empty prefix it starts at B. A null product is
            // replaced by a fixed string, but an empty one is kept as is.
            return (string.IsNullOrEmpty(prefix) ? "" : (prefix + mxpuos.jvjinf(4310))) + ((productName != null) ? productName : mxpuos.jvjinf(4304)) + mxpuos.jvjinf(4310) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4310) + LicenseCache<T>.FileExtension;
        }

        private static string GetFilePath(string productName, string prefix)
        {
            Logger.Log(mxpuos.jvjinf(4312) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4290) + productName + mxpuos.jvjinf(4346), ConsoleColor.DarkYellow);
            string folder = LicenseCache<T>.GetFolder();
            string fileName = LicenseCache<T>.GetFileName(productName, prefix);
            // Each productName, prefix and cache type pair maps to exactly one file in the shared
            // folder.
            string path = Path.Combine(folder, fileName);
            Logger.Log(mxpuos.jvjinf(4346) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4326) + path + mxpuos.jvjinf(4346), ConsoleColor.DarkYellow);
            return path;
        }

        private static string ReadEncrypted(string path)
        {
            Logger.Log(mxpuos.jvjinf(4272) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4180), ConsoleColor.DarkYellow);
            try
            {
                using (FileStream fileStream = new FileStream(path, FileMode.Open))
                {
                    // The buffer is sized to the whole file, which mxpumo.gwxvwy then turns back
                    // into text.
                    byte[] array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, array.Length);
                    return mxpumo.gwxvwy(array);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(4187) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4170) + ex.Message + mxpuos.jvjinf(4158), ConsoleColor.DarkYellow);
            }
            // A null return makes ReadFile and Deserialize give default(T).
            return null;
        }

        private static string ReadPlain(string path)
        {
            Logger.Log(mxpuos.jvjinf(4483) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4439), ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(4452) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4375) + ex.Message + mxpuos.jvjinf(4400), ConsoleColor.DarkYellow);
            }
            // A read failure returns null, which Deserialize then turns into default(T).
            return null;
        }

        private static void WriteEncrypted(string json, string path)
        {
            Logger.Log(mxpuos.jvjinf(4826) + path + mxpuos.jvjinf(4748), ConsoleColor.DarkYellow);
            // The encoding runs outside the try, so a failure here reaches the caller of SaveTo
            // instead of only being logged.
            byte[] bytes = mxpumo.gwxvww(json);
            try
            {
                // FileMode.Create replaces any existing file, so a save overwrites the previous
                // record.
                using (FileStream fileStream = new FileStream(path, FileMode.Create))
                {
                    fileStream.Write(bytes, 0, bytes.Length);
                    Logger.Log(mxpuos.jvjinf(4699) + LicenseCache<T>.CacheName + mxpuos.jvjinf(4716), ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(4627) + path + mxpuos.jvjinf(4662) + ex.Message + mxpuos.jvjinf(4748), ConsoleColor.DarkYellow);
            }
        }

        private void WritePlain(string json, string path)
        {
            try
            {
                // WriteAllText creates the file or overwrites an existing one.
                File.WriteAllText(path, json);
                Logger.Log(mxpuos.jvjinf(5015) + LicenseCache<T>.CacheName + mxpuos.jvjinf(5002), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log(mxpuos.jvjinf(5049) + path + mxpuos.jvjinf(4884) + ex.Message + mxpuos.jvjinf(4878), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Protected, so only derived cache types can be instantiated, by their own code or by
        /// JsonConvert.
        /// </summary>
        protected LicenseCache()
        {
        }

        /// <summary>
        /// Runs once for each closed generic type, before any static member of that type is first
        /// used.
        /// </summary>
        static LicenseCache()
        {
            FileExtension = mxpuos.jvjinf(4872);
            SecondaryTag = mxpuos.jvjinf(4918);
            TertiaryTag = mxpuos.jvjinf(4901);
        }
    }
}
