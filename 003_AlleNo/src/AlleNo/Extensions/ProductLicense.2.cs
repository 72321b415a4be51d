using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base class for product license files kept in the safehouse folder
    /// </summary>
    internal abstract partial class ProductLicense<T> where T : ProductLicense<T>
    {
        /// <summary>
        /// File extension for every license file; the listing and removal filters match names
        /// ending in the tag, a dot and this value.
        /// </summary>
        public static readonly string LicenseFileExtension;
        /// <summary>
        /// Folder name resolved under the application root by GetSafehouseFolder.
        /// </summary>
        public static readonly string LicenseFolder;
        public static readonly string TrialFileSafehouse;

        /// <summary>
        /// License key provided in the file
        /// </summary>
        private string _licenseKey;

        /// <summary>
        /// Name of the product
        /// </summary>
        private string _productName;

        /// <summary>
        /// Expiry for the license
        /// </summary>
        private DateTime? _expirationDate;

        /// <summary>
        /// Last check date for the license
        /// </summary>
        private DateTime? _lastCheck;

        /// <summary>
        /// Checksum for the license
        /// </summary>
        private string _checksum;

        /// <summary>
        /// Returns true if the license may be used
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// License key string
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey
        {
            get
            {
                return _licenseKey;
            }
            set
            {
                _licenseKey = value;
            }
        }

        /// <summary>
        /// License product name
        /// </summary>
        [JsonProperty("ProductName")]
        public string ProductName
        {
            get
            {
                return _productName;
            }
            set
            {
                _productName = value;
            }
        }

        /// <summary>
        /// Expiry date for the license
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get
            {
                return _expirationDate;
            }
            set
            {
                _expirationDate = value;
            }
        }

        /// <summary>
        /// Last time when the license was checked
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get
            {
                return _lastCheck;
            }
            set
            {
                _lastCheck = value;
            }
        }

        /// <summary>
        /// Checksum to compare the data
        /// </summary>
        [JsonProperty("Checksum")]
        public string Checksum
        {
            get
            {
                return _checksum;
            }
            set
            {
                _checksum = value;
            }
        }

        /// <summary>
        /// Raw JSON file path
        /// </summary>
        [JsonIgnore]
        public string FilePath { get; private set; }

        /// <summary>
        /// Dynamic accessor for the license key
        /// </summary>
        [JsonIgnore]
        public virtual string ProjectLicenseKey { get; set; } = "";

        /// <summary>
        /// Whether the license type is marked as real; real licenses are stored compressed
        /// </summary>
        [JsonIgnore]
        public static bool IsRealLicense
        {
            get
            {
                // Attributes are looked up on the concrete type T, so each derived license type
                // chooses its own storage format.
                var attributes = typeof(T).GetCustomAttributes(typeof(IsRealLicenseAttribute), inherit: true);
                // Without the attribute the type counts as not real, and its files are written and
                // read as plain JSON.
                return attributes.Length > 0 && ((IsRealLicenseAttribute)attributes.First()).IsReal;
            }
        }

        /// <summary>
        /// License identifier
        /// </summary>
        [JsonIgnore]
        public static string LicenseTag
        {
            get
            {
                var attributes = typeof(T).GetCustomAttributes(typeof(LicenseTagAttribute), inherit: true);
                // Without a tag attribute the type name minus "License" is used. For example, a
                // type named "TrialLicense" gets the tag "Trial". Changing it renames the files
                // this type finds.
                return attributes.Length == 0 ? typeof(T).Name.Replace("License", "") : ((LicenseTagAttribute)attributes.First()).Tag;
            }
        }

        /// <summary>
        /// Returns true if the license has expired
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A license with no expiration date never expires.
                if (_expirationDate != null)
                {
                    // Compared against UTC, so stored dates are treated as UTC values.
                    return _expirationDate < DateTime.UtcNow;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true if the license check is required
        /// </summary>
        [JsonIgnore]
        public virtual bool IsCheckRequired
        {
            get
            {
                // A license that was never checked does not require a check.
                if (_lastCheck == null)
                {
                    return false;
                }
                return _lastCheck.Value < DateTime.UtcNow.AddDays(7.0);
            }
        }

        /// <summary>
        /// Lists the valid licenses found in the safehouse folder
        /// </summary>
        public static List<T> ListLicensesFromSafehouse()
        {
            Log($"list{LicenseTag}", ConsoleColor.DarkYellow);
            string folder = GetSafehouseFolder();
            // A missing folder gives an empty list, not an exception.
            if (!Directory.Exists(folder))
            {
                Log($"Safehouse not found {folder}", ConsoleColor.DarkYellow);
                return new List<T>();
            }
            List<T> list = new List<T>();
            string[] files = Directory.GetFiles(folder);
            // Only files ending in this type's tag and the extension are loaded, so other license
            // types in the same folder are skipped. The suffix test is case-sensitive.
            List<string> list2 = Enumerable.ToList(Enumerable.Where(files, file => file.EndsWith(LicenseTag + "." + LicenseFileExtension)));
            foreach (string filePath in list2)
            {
                T val = LoadLicenseFromFilePath(filePath);
                // Missing, unreadable, malformed and expired files already come back as null;
                // invalid ones are dropped here. The log shows both counts, so skipped files can
                // be seen.
                if (val != null && val.IsValid)
                {
                    list.Add(val);
                }
            }
            Log(string.Format("found {0} {1} licenses in safehouse", list.Count, LicenseTag) + string.Format(" from {0} files", list2.Count), ConsoleColor.DarkYellow);
            return list;
        }

        /// <summary>
        /// Reads product license
        /// </summary>
        /// <param name="productName">Product name of the license file</param>
        /// <param name="projectKey">Optional project key prefixed to the file name</param>
        public static T? LoadLicenseFromSafehouse(string productName, string projectKey = "")
        {
            Log($"logic{LicenseTag}", ConsoleColor.DarkYellow);
            string filePath = GetLicenseFilePath(productName, projectKey);
            T val = LoadLicenseFromFilePath(filePath);
            // Null covers a missing file, a read or parse failure, and an expired license.
            if (val == null)
            {
                return null;
            }
            // An invalid license gives null just like a missing one, so callers can't tell the two
            // apart.
            if (!val.IsValid)
            {
                Log($"tryTrial{LicenseTag}", ConsoleColor.DarkYellow);
                return null;
            }
            Log($"tryReal{LicenseTag}", ConsoleColor.DarkYellow);
            return val;
        }

        /// <summary>
        /// Returns the license if the file exists and is structured well
        /// </summary>
        public static T? LoadLicenseFromFilePath(string filePath)
        {
            T? result = null;
            if (!File.Exists(filePath))
            {
                Log($"fileNotExists{LicenseTag}", ConsoleColor.DarkYellow);
                return result;
            }
            // The format comes from the type's attribute, not the file. A real-license type can't
            // read a plain file, and the other way round; that fails as a null result.
            string json = (IsRealLicense ? RawDecompressFile(filePath) : RawRead(filePath));
            ProductLicense<T> productLicense = GetLicenseFromJSON(json);
            if (productLicense == null)
            {
                return null;
            }
            // Expiry is checked on every load. An expired file is left on disk but never returned.
            if (productLicense.IsExpired)
            {
                Log($"fileExpired{LicenseTag}", ConsoleColor.DarkYellow);
                return null;
            }
            // FilePath is set only for a license that is returned, so removing this license later
            // deletes the file it came from.
            productLicense.FilePath = filePath;
            return (T)productLicense;
        }

        /// <summary>
        /// Saves the current configuration in the safehouse folder
        /// </summary>
        public void SaveToSafehouse()
        {
            Log($"startLic{LicenseTag}", ConsoleColor.DarkYellow);
            // The guard checks the product name, because the product name builds the file name.
            if (string.IsNullOrEmpty(_productName))
            {
                Log($"licenseNotFound{LicenseTag}", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"The license key is empty, for {LicenseTag}");
            }
            // The project key becomes a file name prefix, so the same product under different keys
            // gets separate files.
            string filePath = GetLicenseFilePath(_productName, ProjectLicenseKey);
            SaveToSafehouse(filePath);
        }

        /// <summary>
        /// Saves the current license to the file path location
        /// </summary>
        public void SaveToSafehouse(string filePath)
        {
            Log($"saveLic{LicenseTag}", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(_productName))
            {
                Log("licKeyEmpty", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"No license key found, for {LicenseTag}");
            }
            // LastCheck is set before the checksum, so the checksum is computed over the fields as
            // they are saved.
            _lastCheck = DateTime.UtcNow;
            this._checksum = GetChecksum();
            // Serializes only the JSON-tagged properties; FilePath, IsValid and the other ignored
            // members are not stored.
            string text = SerializeToJSON();
            if (IsRealLicense)
            {
                CompressAndSaveFile(text, filePath);
                // FilePath is set even if the write failed, because write errors are only logged
                // inside the save helpers.
                this.FilePath = filePath;
                return;
            }
            RawSaveFile(text, filePath);
            this.FilePath = filePath;
        }

        static ProductLicense()
        {
            // A static constructor runs once for each closed generic type, so every T gets these
            // same values.
            LicenseFileExtension = "k1l";
            LicenseFolder = "safehouse";
            TrialFileSafehouse = "k3l";
        }
    }
}
