/*
 * Provides a generic base for license records stored as JSON files in one license directory. A
 * concrete TLicense type derives from StoredLicense<TLicense> and supplies IsValid and
 * ComputeChecksum. Static members work on the files for the whole TLicense type: they read a file
 * as plain text or through paisck, depending on EncodedLicenseAttribute, then deserialize it and
 * drop expired records, with Load and LoadAll also dropping invalid ones. Instance members write
 * the current object back, stamping LastCheck and Checksum first. File names combine an optional
 * prefix, a key, LicensedProductName and FileExtension. Most failures are logged and become a
 * default result or a skipped file, while Save and SaveTo throw when ProductName is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The self-referencing constraint lets static members return TLicense and read attributes from
    /// the concrete type. Static fields and properties exist once per closed TLicense type.
    /// </summary>
    internal abstract class StoredLicense<TLicense> where TLicense : StoredLicense<TLicense>
    {
        /// <summary>
        /// Ends every name built by BuildFileName and is part of the suffix filters in LoadAll and
        /// DeleteAllForProduct.
        /// </summary>
        public static readonly string FileExtension = paisfl.wxhjsy(8064);

        public static readonly string SecondaryValue = paisfl.wxhjsy(8114);

        public static readonly string TertiaryValue = paisfl.wxhjsy(8070);

        [JsonIgnore]
        public static bool IsEncoded
        {
            get
            {
                // the license type may declare that its file is stored encoded
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(EncodedLicenseAttribute), true);
                // Attributes are searched with inheritance, so one declared on a base license
                // class also applies. When none is found, the file is read and written as plain
                // text.
                if (attributes.Length != 0)
                {
                    return ((EncodedLicenseAttribute)attributes.First()).IsEncoded;
                }
                return false;
            }
        }

        [JsonIgnore]
        public static string LicensedProductName
        {
            get
            {
                var productName = typeof(TLicense).GetCustomAttributes(typeof(LicenseProductAttribute), true);
                if (productName.Length == 0)
                {
                    // Without LicenseProductAttribute, the name is the type name with every
                    // occurrence of the paisfl.wxhjsy(8669) string removed. This value feeds file
                    // names, suffix filters and log messages, so changing it means existing files
                    // no longer match.
                    return typeof(TLicense).Name.Replace(paisfl.wxhjsy(8669), "");
                }
                return ((LicenseProductAttribute)productName.First()).ProductName;
            }
        }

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
        /// Set only by LoadFromFile and SaveTo. It stays null on a newly constructed instance,
        /// which DeleteFile treats as nothing to delete.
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
        public abstract bool IsValid { get; }

        /// <summary>
        /// Virtual so a subclass can supply its own prefix. Save and GetFilePath pass it to
        /// BuildFileName, where an empty value adds no prefix segment.
        /// </summary>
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

        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expirationDate = ExpirationDate;
                var today = DateTime.UtcNow;
                // date is null -> assume license has no expiration date, good for life
                if (expirationDate == null)
                {
                    return false;
                }

                // The comparison is strict: an ExpirationDate equal to the current UTC instant is
                // not yet expired, while one a tick earlier is.
                return expirationDate.GetValueOrDefault() < today;
            }
        }

        [JsonIgnore]
        public virtual bool IsCheckDue
        {
            get
            {
                DateTime threshold;

                // the date the license was last checked
                var lastChecked = LastCheck;

                // get the current UTC time
                var currentTime = DateTime.UtcNow;
                // The threshold is the current UTC time shifted by the day count from
                // paisfm.wxhjte(5). A recorded LastCheck earlier than the threshold makes the
                // check due.
                threshold = currentTime.AddDays(paisfm.wxhjte(5));

                // never checked
                if (lastChecked == null)
                {
                    return false;
                }

                // last check happened before the threshold
                return lastChecked.GetValueOrDefault() < threshold;
            }
        }

        /// <summary>
        /// Returns the files whose names end with LicensedProductName, a paisfl.wxhjsy(8177) string
        /// and FileExtension, each loaded through LoadFromFile and kept only if IsValid.
        /// Unreadable, unparsable or expired files are skipped, and a missing directory gives an
        /// empty list.
        /// </summary>
        public static List<TLicense> LoadAll()
        {
            // get license path
            var licensePath = GetLicenseDirectory();

            // check if path exists, user may not have ever licensed if so
            if (!Directory.Exists(licensePath))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(8472) + licensePath + paisfl.wxhjsy(8490)
                                         , ConsoleColor.DarkYellow);
                // return empty list, nothing found
                return new List<TLicense>();
            }

            // get list of files & parse for existing licenses
            List<TLicense> defaultLicenses = new();

            // get list of license files for specified product
            var files = Directory.GetFiles(licensePath).Where(delegate (string path)
            {
                return path.EndsWith(LicensedProductName + paisfl.wxhjsy(8177) + FileExtension);
            }).ToList();

            foreach (var path in files)
            {
                var license = LoadFromFile(path);

                // if license object isn't null
                if (license != null)
                {
                    // and if license is valid
                    if (license.IsValid)
                    {
                        defaultLicenses.Add(license);
                    }
                }
            }

            return defaultLicenses;
        }

        /// <summary>
        /// Save names files with ProductName as the key and FilePrefix as the prefix, so passing
        /// those two values finds a saved license. A missing, unreadable or expired file returns
        /// default after LoadFromFile's own logging, while an invalid one is logged here.
        /// </summary>
        public static TLicense? Load(string key, string prefix = "")
        {
            var fileNameWithPath = BuildFilePath(key, prefix);

            // attempt to parse the file and return an instance of the object.
            var license = LoadFromFile(fileNameWithPath);
            if (license == null)
            {
                return default;
            }

            // check if valid before returning
            if (license.IsValid)
            {
                return license;
            }

            // log why it's invalid
            IronSoftware.Logger.Log(paisfl.wxhjsy(8509) + LicensedProductName + paisfl.wxhjsy(8514)
                                 , ConsoleColor.DarkYellow);

            return default;
        }

        /// <summary>
        /// Reads the file by the storage the type declares, then deserializes it. A read failure
        /// yields null text, which Deserialize logs and turns into default. IsValid is not checked
        /// here, so callers wanting only usable licenses must test it, as Load and LoadAll do.
        /// FilePath is JsonIgnore and never comes from the file, so it is set only after a
        /// successful load.
        /// </summary>
        public static TLicense? LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(9876) + LicensedProductName + paisfl.wxhjsy(9882)
                                         , ConsoleColor.DarkYellow);
                return default;
            }

            string? licString;
            if (IsEncoded)
            {
                licString = ReadEncoded(path);
            }
            else
            {
                licString = ReadPlain(path);
            }

            var license = Deserialize(licString);
            if (license == null)
            {
                return default;
            }

            // license cannot be expired
            if (license.IsExpired)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(9876) + LicensedProductName + paisfl.wxhjsy(9910)
                                         , ConsoleColor.DarkYellow);
                return default;
            }

            // track where license came from
            license.FilePath = path;

            return license;
        }

        /// <summary>
        /// Uses ProductName as the key part of the file name, so two instances with the same
        /// ProductName and FilePrefix write to the same file.
        /// </summary>
        public void Save()
        {
            if (String.IsNullOrEmpty(ProductName))
            {
                throw new InvalidOperationException(paisfl.wxhjsy(9934) + LicensedProductName + paisfl.wxhjsy(9784));
            }

            var fileNameWithPath = BuildFilePath(ProductName, FilePrefix);

            SaveTo(fileNameWithPath);
        }

        public void SaveTo(string path)
        {
            if (String.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(9985)
                                       , ConsoleColor.DarkYellow);
                throw new InvalidOperationException(paisfl.wxhjsy(10050) + LicensedProductName + paisfl.wxhjsy(9365));
            }
            // update the last check time
            LastCheck = DateTime.UtcNow;
            // update the checksum value
            string serialized;
            // LastCheck is stamped before ComputeChecksum, so a checksum covering LastCheck sees
            // the new value. Serialize runs after, so the written JSON carries the fresh Checksum.
            Checksum = ComputeChecksum();

            // serialize this license
            serialized = Serialize();

            // Both write helpers catch and log I/O exceptions, so SaveTo returns normally and
            // still records FilePath after a failed write.
            if (IsEncoded)
            {
                // encode & write
                WriteEncoded(serialized, path);
            }
            else
            {
                // write the value as-is
                WritePlain(serialized, path);
            }

            // keep track of where the license file was saved
            FilePath = path;
        }

        /// <summary>
        /// Implemented by the concrete license. SaveTo calls it after updating LastCheck and before
        /// serializing.
        /// </summary>
        public abstract string ComputeChecksum();

        protected StoredLicense() { }

        private string licenseKey;
        private string productName;
        private DateTime? expirationDate;
        private DateTime? lastCheck;
        private string checksum;
        private string filePath;
        /// <summary>
        /// Starts empty so BuildFileName adds no prefix unless one is set. The other fields start
        /// null.
        /// </summary>
        private string filePrefix = "";

        /// <summary>
        /// Null text becomes a logged default, and any parse exception is caught and its message
        /// logged. The JSON text "null" yields a null object, which LoadFromFile also treats as no
        /// license.
        /// </summary>
        public static TLicense? Deserialize(string? json)
        {
            TLicense? returnedObject;
            if (!(json == null))
            {
                // parse JSON
                try
                {
                    returnedObject = JsonConvert.DeserializeObject<TLicense>(json);
                }
                catch (Exception e)
                {
                    IronSoftware.Logger.Log(paisfl.wxhjsy(9405) + LicensedProductName + paisfl.wxhjsy(9255) + e.Message + paisfl.wxhjsy(9299)
                                             , ConsoleColor.DarkYellow);

                    return default;
                }
                return returnedObject;
            }

            // json doesn't exist
            IronSoftware.Logger.Log(paisfl.wxhjsy(9405) + LicensedProductName + paisfl.wxhjsy(9429)
                                     , ConsoleColor.DarkYellow);
            return default;
        }

        /// <summary>
        /// Writes compact JSON of this instance's public properties not marked JsonIgnore. Because
        /// the runtime type is used, this includes any properties declared on the concrete type.
        /// </summary>
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Deletes every file in the license directory, whatever product or extension it belongs
        /// to. A failure on one file is logged and the loop moves on to the rest.
        /// </summary>
        public static void DeleteAll()
        {
            // get license path
            var licensePath = GetLicenseDirectory();

            // check if path exists, user may not have ever licensed if so
            if (!Directory.Exists(licensePath))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(9320) + licensePath + paisfl.wxhjsy(9624)
                                         , ConsoleColor.DarkYellow);
                // nothing to delete
                return;
            }

            // get list of files
            string[] files = Directory.GetFiles(licensePath);

            for (int i = 0; i < files.Length; i++)
            {
                string filePath = files[i];
                try
                {
                    // delete the file
                    File.Delete(filePath);
                }
                catch (Exception e)
                {
                    IronSoftware.Logger.Log(paisfl.wxhjsy(9473) + filePath + paisfl.wxhjsy(9593) + e.Message + paisfl.wxhjsy(6874)
                                             , ConsoleColor.DarkYellow);
                }

            }
        }

        /// <summary>
        /// Deletes only files whose names end with LicensedProductName, a paisfl.wxhjsy(6783)
        /// string and FileExtension. Failures on individual files are logged and skipped.
        /// </summary>
        public static void DeleteAllForProduct()
        {
            // get license path
            var licensePath = GetLicenseDirectory();

            // check if path exists, user may not have ever licensed if so
            if (!Directory.Exists(licensePath))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6714) + licensePath + paisfl.wxhjsy(6766)
                                         , ConsoleColor.DarkYellow);
                // nothing to delete
                return;
            }

            // get list of files
            var files = Directory.GetFiles(licensePath);

            for (int i = 0; i < files.Length; i++)
            {
                var filePath = files[i];
                try
                {
                    if (File.Exists(filePath) && filePath.EndsWith(LicensedProductName + paisfl.wxhjsy(6783) + FileExtension))
                    {
                        File.Delete(filePath);
                    }

                }
                catch (Exception e)
                {
                    IronSoftware.Logger.Log(paisfl.wxhjsy(7071) + filePath + paisfl.wxhjsy(7132) + e.Message + paisfl.wxhjsy(7157)
                                             , ConsoleColor.DarkYellow);
                }

            }
        }

        /// <summary>
        /// Targets the same path Load would read for this key and prefix. An empty key, a missing
        /// file or a failed delete is only logged.
        /// </summary>
        public static void Delete(string key, string prefix = "")
        {

            if (String.IsNullOrEmpty(key))
            {
                // pointless to remove a license without a key, null or empty
                IronSoftware.Logger.Log(paisfl.wxhjsy(6972) + LicensedProductName + paisfl.wxhjsy(7015)
                                         , ConsoleColor.DarkYellow);
                return;
            }

            var licensePath = BuildFilePath(key, prefix);

            if (!File.Exists(licensePath))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(7023) + licensePath + paisfl.wxhjsy(7036)
                                         , ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                // delete the file
                File.Delete(licensePath);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6322) + licensePath + paisfl.wxhjsy(6396) + e.Message + paisfl.wxhjsy(6165)
                                         , ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Removes the file this instance was loaded from or last saved to. FilePath is not cleared
        /// afterwards.
        /// </summary>
        public void DeleteFile()
        {
            if (String.IsNullOrEmpty(FilePath))
            {
                // pointless to remove a license without a known file
                IronSoftware.Logger.Log(paisfl.wxhjsy(6169)
                                         , ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6196) + FilePath + paisfl.wxhjsy(6209)
                                         , ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                // delete the file
                File.Delete(FilePath);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6228) + FilePath + paisfl.wxhjsy(6265) + e.Message + paisfl.wxhjsy(6546)
                                         , ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Every path in this class is rooted in the directory paisck.qejvvh returns for the
        /// paisfl.wxhjsy(6548) value.
        /// </summary>
        private static string GetLicenseDirectory()
        {
            return paisck.qejvvh(paisfl.wxhjsy(6548));
        }

        private static string BuildFileName(string? key, string prefix)
        {
            string separator = paisfl.wxhjsy(6591);
            // With prefix "P", key "K" and separator S, the result is
            // P+S+K+S+LicensedProductName+S+FileExtension. With an empty prefix it starts at K,
            // and a null key is replaced by the paisfl.wxhjsy(6593) string.
            string result = String.IsNullOrEmpty(prefix) ? "" : prefix + separator;

            if (key == null)
            {
                key = paisfl.wxhjsy(6593);
            }
            // append key, product name, and extension
            return result + key + separator + LicensedProductName + separator + FileExtension;
        }

        /// <summary>
        /// Gives the path Save would write to, built from ProductName and FilePrefix, without
        /// touching the file system.
        /// </summary>
        public string GetFilePath()
        {
            var fileNameWithPath = BuildFilePath(ProductName, FilePrefix);
            return fileNameWithPath;
        }

        private static string BuildFilePath(string? key, string prefix)
        {
            // base path
            var basePath = GetLicenseDirectory();

            return System.IO.Path.Combine(basePath, BuildFileName(key, prefix));
        }

        /// <summary>
        /// Reads the whole file as bytes and hands them to paisck.qejvvq to get the text.
        /// FileMode.Open throws on a missing file; that is caught, logged and returned as null,
        /// like any decoding error.
        /// </summary>
        private static string? ReadEncoded(string path)
        {
            string licString;
            try
            {
                // read the encoded file
                using FileStream fileStream = new(path, System.IO.FileMode.Open);
                byte[] contents = new byte[fileStream.Length];
                fileStream.Read(contents, 0, contents.Length);

                licString = paisck.qejvvq(contents);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6628) + LicensedProductName + paisfl.wxhjsy(6645) + e.Message + paisfl.wxhjsy(6425)
                                         , ConsoleColor.DarkYellow);
                return default;
            }

            return licString;
        }

        /// <summary>
        /// Returns null instead of throwing when the file can't be read, which Deserialize then
        /// logs as absent JSON.
        /// </summary>
        private static string? ReadPlain(string path)
        {
            // get the plain license
            string mainJson;
            try
            {
                // read the plain license
                mainJson = File.ReadAllText(path);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(6427) + LicensedProductName + paisfl.wxhjsy(6501) + e.Message + paisfl.wxhjsy(7819)
                                         , ConsoleColor.DarkYellow);
                return default;
            }

            return mainJson;
        }

        /// <summary>
        /// paisck.qejvvo runs outside the try, so an exception from it reaches SaveTo's caller.
        /// FileMode.Create truncates an existing file before writing.
        /// </summary>
        private static void WriteEncoded(string content, string path)
        {
            var encoded = paisck.qejvvo(content);
            try
            {
                // write it
                using FileStream fileStream = new(path, System.IO.FileMode.Create);
                fileStream.Write(encoded, 0, encoded.Length);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(7821) + path + paisfl.wxhjsy(7882) + e.Message + paisfl.wxhjsy(7732), ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// File.WriteAllText replaces any existing content. Errors are logged, not rethrown.
        /// </summary>
        private void WritePlain(string content, string path)
        {
            try
            {
                // write it
                File.WriteAllText(path, content);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log(paisfl.wxhjsy(7734) + path + paisfl.wxhjsy(7773) + e.Message + paisfl.wxhjsy(7798)
                                         , ConsoleColor.DarkYellow);
            }
        }
    }
}
