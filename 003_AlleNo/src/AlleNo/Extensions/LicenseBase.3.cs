/*
 * Reads, writes, lists and deletes per-product license files kept in one shared license folder,
 * while each concrete license type supplies its own validity test and checksum. Instances
 * round-trip through JSON with Newtonsoft.Json. When the license type carries the udrmct attribute
 * with hgdklc set, the JSON goes through udrmcc.vxnyjc on write and udrmcc.vxnyje on read;
 * otherwise it is stored as plain text. Loading runs ReadLicense, then ReadBinary or ReadText,
 * then FromJson, then the expiry check, and finally records FilePath so Remove can delete the same
 * file later. Saving stamps LastCheck and Checksum before serializing, and every file name is
 * built by GetFileName from an optional prefix, a key, LibraryName and LicenseFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware;
using Newtonsoft.Json;
using System.Linq;

namespace AlleNo.Extensions
{ /// <summary>
  /// The base class which a product license class is derived from.
  /// </summary>
  /// <typeparam name="TLicense">The final license type.</typeparam>
    internal abstract class LicenseBase<TLicense> where TLicense : LicenseBase<TLicense>
    {
        #region Properties

        /// <summary>
        /// Each license type defines this test, and GetAllLicenses and GetLicense drop any license
        /// for which it is false. JsonIgnore keeps computed flags like this one out of the saved
        /// file.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Computes the checksum stored with the license file.
        /// </summary>
        public abstract string ComputeChecksum();

        /// <summary>
        /// The License key received by the user.
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// The name of the licensed product.
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Expiration date of service. Or expiration of license.
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// The timestamp of last check in UTC.
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// A checksum to verify the file are consistent.
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum { get; set; }

        /// <summary>
        /// The file path where the DRM file is read from.
        /// </summary>
        [JsonIgnore]
        public string FilePath
        {
            // Null until the instance is read through ReadLicense or written through SaveTo, and
            // Remove depends on it being set.
            get
            {
                return filePath;
            }
            // Private, so only ReadLicense and SaveTo assign it, and the path always comes from a
            // file this class opened or wrote.
            private set
            {
                filePath = value;
            }
        }

        [JsonIgnore]
        public virtual string FileNamePrefix
        {
            // Save uses this as the prefix segment of the file name. The empty default makes
            // GetFileName add no prefix and no leading dot.
            get
            {
                return fileNamePrefix;
            }
            set
            {
                fileNamePrefix = value;
            }
        }
        #endregion

        #region Public Methods,

        /// <summary>
        /// Gets a value indicating whether the license file of this type is stored in binary form.
        /// </summary>
        [JsonIgnore]
        public static bool IsBinaryFormat
        {
            get
            {
                // Looked up on the final license type, including inherited attributes, so each
                // TLicense decides its own storage form. Without the attribute, files are read and
                // written as plain JSON text.
                var attr = typeof(TLicense).GetCustomAttributes(typeof(udrmct), true);
                if (attr.Any())
                {
                    // If more than one matching attribute is found, only the first is consulted.
                    return ((udrmct)attr.First()).hgdklc;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the name of the library/product.
        /// </summary>
        [JsonIgnore]
        public static string LibraryName
        {
            get
            {
                // The attribute's norifd value wins when present, and this name becomes part of
                // every file name and log prefix.
                var attr = typeof(TLicense).GetCustomAttributes(typeof(udrmcs), true);
                if (attr.Any())
                {
                    return ((udrmcs)attr.First()).norifd;
                }
                else
                {
                    // The fallback removes every "License_" occurrence from the type name. For
                    // example, a type named License_Reports gives "Reports".
                    return typeof(TLicense).Name.Replace("License_", "");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating if the service for the product is expired.
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                var expDate = ExpirationDate;
                // A license without an expiration date is treated as never expiring.
                if (!expDate.HasValue)
                {
                    return false;
                }
                // Compared with the current UTC time. DateTime comparison ignores Kind, so a
                // stored local time is read as if it were UTC. For example, an expiry one hour
                // before now gives true.
                var expired = expDate.GetValueOrDefault() < DateTime.UtcNow;
                return expired;
            }
        }

        /// <summary>
        /// Gets a value indicating that DRM file need to be checked.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsCheck
        {
            get
            {
                // With no recorded check this returns false, so a license never saved through
                // SaveTo is not flagged for a check.
                if (!LastCheck.HasValue)
                {
                    return false;
                }
                // Check every day.
                var oneDayAgo = DateTime.UtcNow.AddDays(-1);
                // For example, a LastCheck 25 hours ago is earlier than the one-day cutoff and
                // gives true, while one 23 hours ago gives false.
                return LastCheck.GetValueOrDefault() < oneDayAgo;
            }
        }

        /// <summary>
        /// Gets all license files from the DRM license folder.
        /// </summary>
        /// <returns>List of License objects</returns>
        public static List<TLicense> GetAllLicenses()
        {
            Logger.Log("[" + LibraryName + "] Reading all licenses from the license folder.", ConsoleColor.DarkYellow);
            string Directory = GetLicenseDirectory();

            // A missing folder gives an empty list rather than an error, which callers see as
            // having no licenses.
            if (!System.IO.Directory.Exists(Directory))
            {
                Logger.Log("License directory not found. Expected at " + Directory + ". Due to this the product will run in unlicensed trial-mode. Please check your setup and or re-install.", ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            List<TLicense> result = new List<TLicense>();
            // Matches on the suffix only, so files for every key and prefix of this product are
            // picked up. For LibraryName Foo and file name ending L, both "a.K1.Foo.L" and
            // "default.Foo.L" match.
            List<string> fileList = System.IO.Directory.GetFiles(Directory).Where(file => file.EndsWith(LibraryName + "." + LicenseFileName)).ToList();

            foreach (string file in fileList)
            {
                // ReadLicense already discards missing, unreadable, unparsable and expired files,
                // and IsValid then applies the type's own rules.
                TLicense license = ReadLicense(file);

                if (license != null)
                {
                    if (license.IsValid)
                    {
                        result.Add(license);
                    }
                }
            }
            // Both counts are logged, so the gap between files examined and licenses accepted is
            // visible.
            Logger.Log(string.Format("Found {0} valid licenses of {1}. ", result.Count, LibraryName) + string.Format("Checked {0} license file(s).", fileList.Count), ConsoleColor.DarkYellow);
            return result;
        }

        /// <summary>
        /// Gets the license from the system if it exists.
        /// </summary>
        public static TLicense GetLicense(string licenseKey, string prefix = "")
        {
            Logger.Log("[" + LibraryName + "] Locating a valid license file ...", ConsoleColor.DarkYellow);

            string FilePath;
            TLicense license;

            // Built by GetFileName, the same mapping Save uses with ProductName and FileNamePrefix
            // in the key and prefix positions.
            FilePath = GetFilePath(licenseKey, prefix);
            license = ReadLicense(FilePath);
            // Null here covers a missing, unreadable, unparsable or expired file.
            if (license == null)
            {
                return null;
            }
            // ReadLicense has already rejected expired licenses, so a false result at this point
            // comes from the type's own IsValid rules.
            if (license.IsValid)
            {
                Logger.Log("[" + LibraryName + "] License found.", ConsoleColor.DarkYellow);
                return license;
            }
            else
            {
                Logger.Log("[" + LibraryName + "] License file have expired.", ConsoleColor.DarkYellow);
                return null;
            }
        }

        /// <summary>
        /// Reads a license from the given DRM file. Returns null when the file is missing, unreadable or expired.
        /// </summary>
        public static TLicense ReadLicense(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Logger.Log("[" + LibraryName + "] License file not found.", ConsoleColor.DarkYellow);
                return null;
            }

            // Both readers return null on an I/O failure, and FromJson turns that into a null
            // license.
            string content = IsBinaryFormat ? ReadBinary(filePath) : ReadText(filePath);
            LicenseBase<TLicense> license = FromJson(content);
            if (license == null)
            {
                return null;
            }
            // An expired license is rejected here, before FilePath is recorded, so callers never
            // receive it.
            if (license.IsExpired)
            {
                Logger.Log("[" + LibraryName + "] License has expired.", ConsoleColor.DarkYellow);
                return null;
            }
            // Recorded only for licenses that are returned, so calling Remove on this instance
            // deletes the file it came from.
            license.FilePath = filePath;
            // The cast holds because FromJson deserializes as TLicense.
            return (TLicense)license;
        }

        /// <summary>
        /// Saves the license to the file path mapped from the product name.
        /// </summary>
        public void Save()
        {
            Logger.Log("[" + LibraryName + "] Saving license. ", ConsoleColor.DarkYellow);

            // ProductName is required because it supplies the key segment of the file name.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("[" + LibraryName + "] You need to specify the product as your are signing up for a service.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("[" + LibraryName + "] You need to specify the product as your are signing up for a service.");
            }

            // ProductName takes the key position. For example, ProductName "P" with prefix "x"
            // maps to "x.P." plus LibraryName, a dot and LicenseFileName inside the license
            // folder. GetLicense finds the file when called with the same values.
            string FilePath = GetFilePath(ProductName, FileNamePrefix);

            SaveTo(FilePath);
        }

        /// <summary>
        /// Saves the license as a DRM license file.
        /// </summary>
        /// <param name="filePath">The file path to DRM license file for this specific license instance.</param>
        public void SaveTo(string filePath)
        {
            string FileContent;
            Logger.Log("[" + LibraryName + "] Saving license to a global file path ...", ConsoleColor.DarkYellow);

            // Checked again here because SaveTo can be called directly with an explicit path,
            // bypassing Save.
            if (string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("You need to specify the product as your are signing up for a service.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("[" + LibraryName + "] You need to specify the product as your are signing up for a service.");
            }

            // LastCheck and Checksum are set before ToJson so both are part of the written
            // content. Reordering these steps would save the previous values. Stamping LastCheck
            // also keeps NeedsCheck false for the next day.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            FileContent = ToJson();

            // The storage form follows the type's attribute, so ReadLicense later reads the file
            // back with the matching reader.
            if (IsBinaryFormat)
            {
                WriteBinary(FileContent, filePath);
            }
            else
            {
                WriteText(FileContent, filePath);
            }
            // Assigned even when a write helper caught and logged an error, because neither helper
            // rethrows.
            FilePath = filePath;
        }

        /// <summary>
        /// Convert the license file content to an object.
        /// </summary>
        /// <returns>The properties set to the license instance.</returns>
        public static TLicense FromJson(string json)
        {
            Logger.Log("[" + LibraryName + "] Converting license content ...", ConsoleColor.DarkYellow);
            // Null arrives here when ReadBinary or ReadText failed.
            if (json == null)
            {
                Logger.Log("[" + LibraryName + "] Read empty license.", ConsoleColor.DarkYellow);
                return null;
            }

            // Any parse failure is logged and reported as null rather than thrown to the caller.
            try
            {
                return JsonConvert.DeserializeObject<TLicense>(json);
            }
            catch (Exception ex)
            {
                Logger.Log("[" + LibraryName + "] Could not convert license file: " + ex.Message + ".", ConsoleColor.DarkYellow);
                return null;
            }
        }

        /// <summary>
        /// Converts the object to JSON string.
        /// </summary>
        /// <returns>JSON string representation of the license.</returns>
        public string ToJson()
        {
            Logger.Log("[" + LibraryName + "] Converting license to JSON content.", ConsoleColor.DarkYellow);
            // Serializes the runtime object, so properties added by the derived type are included
            // and those marked JsonIgnore are left out.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Remove all DRM copies of license files.
        /// </summary>
        public static void RemoveAllLicenseFiles()
        {
            Logger.Log("Removing all license files.", ConsoleColor.DarkYellow);
            string directory = GetLicenseDirectory();

            if (!System.IO.Directory.Exists(directory))
            {
                Logger.Log("License directory not found. Expected at " + directory + ". Nothing to remove.", ConsoleColor.DarkYellow);
                return;
            }

            // Every file in the folder is deleted, whatever its product name or suffix. A failed
            // deletion is logged and does not stop the rest.
            string[] fileList = System.IO.Directory.GetFiles(directory);
            for (int i = 0; i < fileList.Length; i++)
            {
                string file = fileList[i];
                try
                {
                    File.Delete(file);
                    Logger.Log("[" + file + "] License file removed.", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log("[" + file + "] Failed to remove license file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Remove all invalid copies of license files.
        /// </summary>
        public static void RemoveInvalidLicenseFiles()
        {
            Logger.Log("[" + LibraryName + "] Removing invalid license files.", ConsoleColor.DarkYellow);
            string directory = GetLicenseDirectory();

            if (!System.IO.Directory.Exists(directory))
            {
                Logger.Log("License directory not found. Expected at " + directory + ". Nothing to remove.", ConsoleColor.DarkYellow);
                return;
            }

            string[] fileList = System.IO.Directory.GetFiles(directory);
            for (int i = 0; i < fileList.Length; i++)
            {
                string file = fileList[i];
                try
                {
                    // Only files ending with LibraryName + "License." + LicenseFileName are
                    // deleted, for example a suffix "FooLicense.L" for LibraryName Foo. All other
                    // files are skipped.
                    if (!File.Exists(file) || !file.EndsWith(LibraryName + "License." + LicenseFileName))
                    {
                        continue;
                    }
                    File.Delete(file);
                    Logger.Log("[" + file + "] Invalid License file removed.", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log("[" + file + "] Failed to remove invalid license file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Remove the license file with the given key.
        /// </summary>
        public static void RemoveLicense(string licenseKey, string prefix = "")
        {
            Logger.Log("[" + LibraryName + "] Removing license.", ConsoleColor.DarkYellow);

            // A null or empty key returns early, so the "default" file name that GetFileName gives
            // a null key is never removed through this method.
            if (string.IsNullOrEmpty(licenseKey))
            {
                Logger.Log("[" + LibraryName + "] Can not remove a license instance with an empty license key.", ConsoleColor.DarkYellow);
                return;
            }

            string filePath = GetFilePath(licenseKey, prefix);
            if (!File.Exists(filePath))
            {
                Logger.Log("[" + filePath + "] File does not exist, failed to remove. ", ConsoleColor.DarkYellow);
                return;
            }

            // Deletion errors are logged and swallowed, so callers get no signal that the file is
            // still there.
            try
            {
                File.Delete(filePath);
                Logger.Log("[" + filePath + "] License file removed.", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("[" + filePath + "] Failed to remove license file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
                return;
            }
        }

        /// <summary>
        /// Remove the license file this instance was read from or saved to.
        /// </summary>
        public void Remove()
        {

            Logger.Log("[" + LibraryName + "] Removing license with path: " + FilePath + ".", ConsoleColor.DarkYellow);

            // An instance that was never read through ReadLicense or written through SaveTo has no
            // path and removes nothing.
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("Can not remove a license instance without a path set.", ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                Logger.Log("[" + FilePath + "] File does not exist, failed to remove. ", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
                Logger.Log("[" + FilePath + "] License file removed.", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("[" + FilePath + "] Failed to remove license file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
                return;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns the file path of the global license DRM file folder
        /// </summary>
        private static string GetLicenseDirectory()
        {
            // The folder location comes from udrmcc.vxnyiv, and every read, write, listing and
            // removal resolves the folder through this call.
            return udrmcc.vxnyiv("License");
        }

        private static string GetFileName(string licenseKey, string prefix)
        {
            // The layout is prefix, key, LibraryName and LicenseFileName joined by dots. An empty
            // prefix drops its segment and dot, and a null key becomes "default". For example, key
            // "K1", no prefix and LibraryName Foo give "K1.Foo." followed by LicenseFileName. An
            // empty key yields a name starting with a dot.
            return (string.IsNullOrEmpty(prefix) ? "" : prefix + ".") + (licenseKey ?? "default") + "." + LibraryName + "." + LicenseFileName;
        }

        /// <summary>
        /// Returns the global license DRM file path.
        /// </summary>
        private static string GetFilePath(string licenseKey, string prefix)
        {
            string directory;
            string filename;
            string filePath;

            Logger.Log("[" + LibraryName + "] Mapping a file path for a license DRM file.", ConsoleColor.DarkYellow);

            filename = GetFileName(licenseKey, prefix);
            directory = GetLicenseDirectory();
            // The name is combined under the shared license folder, so every product's files sit
            // side by side and are told apart only by name.
            filePath = Path.Combine(directory, filename);
            Logger.Log("[" + LibraryName + "] Mapped license DRM file path: " + filePath + ".", ConsoleColor.DarkYellow);

            return filePath;
        }

        private static string ReadBinary(string filePath)
        {
            Logger.Log("[" + LibraryName + "] Reading license.", ConsoleColor.DarkYellow);

            try
            {
                string txt;

                // FileMode.Open throws when the file is missing. That error and any read error are
                // caught below and turned into null.
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    // The whole file is read into one buffer sized from the stream length and
                    // passed to udrmcc.vxnyje to produce the JSON text.
                    var bytes = new byte[fs.Length];

                    fs.Read(bytes, 0, bytes.Length);
                    txt = udrmcc.vxnyje(bytes);
                }
                return txt;
            }
            catch (Exception ex)
            {
                Logger.Log("[" + LibraryName + "] Failed to read license file. " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }

        private static string ReadText(string filePath)
        {
            Logger.Log("[" + LibraryName + "] Reading license.", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(filePath);
            }
            catch (Exception ex)
            {
                Logger.Log("[" + LibraryName + "] Failed to read license file. " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
            return null;
        }

        private static void WriteBinary(string content, string filePath)
        {
            Logger.Log("[" + filePath + "] Writing license DRM file to a file location.", ConsoleColor.DarkYellow);

            // Conversion runs before the try, so an exception from udrmcc.vxnyjc propagates to
            // SaveTo, while file errors below are only logged.
            byte[] bytes = udrmcc.vxnyjc(content);

            try
            {
                // FileMode.Create replaces any existing file, so saving under the same name
                // overwrites the previous license.
                using (FileStream _SaveFileStream = new FileStream(filePath, FileMode.Create))
                {
                    _SaveFileStream.Write(bytes, 0, bytes.Length);
                    Logger.Log("[" + LibraryName + "] DRM Binary file saved", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log("[" + filePath + "] DRM Failed to write file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }

        #endregion

        private void WriteText(string content, string filePath)
        {
            try
            {
                // WriteAllText overwrites an existing file at the path.
                File.WriteAllText(filePath, content);
                Logger.Log("[" + LibraryName + "] DRM file saved", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log("[" + filePath + "] DRM Failed to write file. Exception with message: " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
        /// <summary>
        /// Empty by default, so Save builds names without a prefix segment.
        /// </summary>
        private string fileNamePrefix = "";
        /// <summary>
        /// Backing field for FilePath, set only through its private setter.
        /// </summary>
        private string filePath;
        /// <summary>
        /// File name ending of the product's license files.
        /// </summary>
        public static readonly string LicenseFileName;
        /// <summary>
        /// File name of license files in the older format.
        /// </summary>
        public static readonly string LegacyLicenseFileName;

        /// <summary>
        /// File name of the license shared between products.
        /// </summary>
        public static readonly string SharedLicenseFileName;

        /// <summary>
        /// A static constructor runs once per closed generic type, so every license type gets these
        /// same file-name values. LicenseFileName is the suffix used by GetFileName, GetAllLicenses
        /// and RemoveInvalidLicenseFiles.
        /// </summary>
        static LicenseBase()
        {
            LicenseFileName = "IronXL.lic";
            SharedLicenseFileName = "TortaNor.lic";
            LegacyLicenseFileName = "IronXL.lic";
        }
    }
}
