/*
 * Keeps license records as JSON files, one per product and domain, in a single directory that
 * CryptoHelp resolves. The generic self-referencing parameter T lets the static members read
 * attributes from the concrete subclass, which sets the file-name suffix and whether files are
 * encrypted. Load is the one read path: it checks the file exists, reads it, runs Parse and drops
 * expired records. Get and GetAll build on Load and also drop revoked ones. Save stamps LastCheck
 * and Checksum before it serializes, and most failures are logged and turned into null or nothing
 * rather than thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a license key with expiration and activation status.
    /// </summary>
    internal abstract class License<T> where T : License<T>
    {
        /// <summary>
        /// Used both to build file names and to filter them in GetAll and DeleteAllOfType, so
        /// changing it hides files that already exist.
        /// </summary>
        public static readonly string FileExtension = "lic";
        public static readonly string OldFileExtension = "old_lic";
        public static readonly string SettingsFileName = "settings.lic";

        /// <summary>
        /// Computed by the subclass and never stored. Get and GetAll filter on it, while Load alone
        /// still returns revoked records.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsRevoked { get; }
        /// <summary>
        /// Save calls this after setting LastCheck, so the value may include the new timestamp, and
        /// stores the result in Checksum before serializing.
        /// </summary>
        public abstract string ComputeChecksum();

        [JsonProperty("LicenseKey")]
        public string? LicenseKey { get; set; }

        [JsonProperty("ProductName")]
        public string? ProductName { get; set; }

        /// <summary>
        /// Gets or sets the expiration date of the license key.
        /// </summary>
        [JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets the last check date of the license key.
        /// </summary>
        [JsonProperty("LastCheck")]
        public DateTime? LastCheck { get; set; }

        /// <summary>
        /// Gets or sets the checksum of the license key.
        /// </summary>
        [JsonProperty("Checksum")]
        public string? Checksum { get; set; }

        /// <summary>
        /// Gets the path of the license file.
        /// </summary>
        [JsonIgnore]
        public string? LicensePath { get; private set; }

        /// <summary>
        /// Not serialized, so a freshly loaded record keeps the default "" unless a subclass
        /// overrides it. Save() and GetFilePath() use it as the file-name prefix, and an empty
        /// value means no prefix at all.
        /// </summary>
        [JsonIgnore]
        public virtual string Domain { get; set; } = "";

        /// <summary>
        /// Determines is a license is tied to a specific product key
        /// </summary>
        [JsonIgnore]
        public static bool IsKeyBound
        {
            get
            {
                // Looks for LicenseKeyAttribute on T, inherited ones included, and reports false
                // when it is absent. Flipping it switches between encrypted and plain files, so
                // files written under the other setting no longer parse.
                var attribute = typeof(T).GetCustomAttributes(typeof(LicenseKeyAttribute), true)
                    .FirstOrDefault();
                if (attribute != null)
                {
                    return ((LicenseKeyAttribute)attribute).RequiresKey;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the product name based on the LicenseNameAttribute or the class name.
        /// </summary>
        [JsonIgnore]
        public static string LicenseName
        {
            get
            {
                // The attribute name wins when present. Otherwise the class name is used, because
                // it ends every file name.
                var attribute = typeof(T).GetCustomAttributes(typeof(LicenseNameAttribute), true)
                    .FirstOrDefault();

                if (attribute == null)
                {
                    var typeName = typeof(T).Name;
                    // For example, a class named FooLicenseKeyLicense gives "Foo", while a class
                    // without that text keeps its full name.
                    return typeName.Replace("LicenseKeyLicense", "");
                }
                return ((LicenseNameAttribute)attribute).Name;
            }
        }

        /// <summary>
        /// Gets if the license is expired
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A missing expiration date means the record never expires. The compare is against
                // UtcNow, so stored dates are read as UTC.
                if (ExpirationDate == null)
                    return false;
                return (DateTime)ExpirationDate < DateTime.UtcNow;
            }
        }


        /// <summary>
        /// Gets the license is stale
        /// </summary>
        [JsonIgnore]
        public virtual bool IsStale
        {
            get
            {
                // A record that was never checked counts as stale.
                if (LastCheck == null)
                    return true;

                var now = DateTime.UtcNow;
                // Example: checked at noon, it stays fresh until noon five days later, and the >=
                // keeps that exact instant fresh. Save refreshes LastCheck, which restarts the
                // window.
                var nextCheck = LastCheck.Value.AddDays(5);
                if (nextCheck >= now)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets all license keys in the license directory.
        /// </summary>
        public static List<T> GetAll()
        {
            var licenseDirectory = GetDirectory();
            // A missing directory gives an empty list rather than an exception.
            if (!Directory.Exists(licenseDirectory))
            {
                IronSoftware.Logger.Log($"License directory {licenseDirectory} does not exist.", ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var results = new List<T>();
            // Only the suffix "LicenseName.lic" is matched, so every product and domain prefix of
            // this type is included.
            var licenses = Directory.GetFiles(licenseDirectory)
                .Where(x => x.EndsWith(LicenseName + "." + FileExtension)).ToList();

            foreach (var licenseFile in licenses)
            {
                var license = Load(licenseFile);
                // Load has already skipped unreadable and expired files, and revoked ones are
                // dropped here.
                if (license != null && !license.IsRevoked)
                {
                    results.Add(license);
                }
            }

            return results;
        }

        /// <summary>
        /// Gets a license key by its product name.
        /// </summary>
        /// <param name="productName">The product name of the license.</param>
        /// <param name="domain">The domain of the system. If empty, it uses the current computer name.</param>
        /// <returns>The license key if found</returns>
        public static T? Get(string productName, string domain = "")
        {
            // The domain must match the one used at save time, since it is part of the file name.
            var licenseFile = GetFilePath(productName, domain);

            var license = Load(licenseFile);
            if (license == null)
            {
                return default;
            }

            if (license.IsRevoked)
            {
                IronSoftware.Logger.Log($"{LicenseName} License has been revoked.", ConsoleColor.DarkYellow);
                return default(T);
            }

            return license;
        }

        /// <summary>
        /// Gets a license key by its path
        /// </summary>
        /// <param name="path">The path to the license file.</param>
        /// <returns>The license key if found and valid; otherwise, null.</returns>
        public static T? Load(string path)
        {
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log($"{LicenseName} License file does not exist.", ConsoleColor.DarkYellow);
                return default;
            }

            // Both readers return null on any failure, and Parse then logs and returns default.
            var licenseContents = IsKeyBound ? ReadEncrypted(path) : ReadPlain(path);

            var license = Parse(licenseContents);
            if (license == null)
            {
                return default;
            }

            // An expired record is treated as absent, just like a missing file.
            if (license.IsExpired)
            {
                IronSoftware.Logger.Log($"{LicenseName} License is older than 5 days, Please reactivate it", ConsoleColor.DarkYellow);
                return default;
            }

            // Set only on a successful load, and the instance Delete depends on it.
            license.LicensePath = path;

            return (T)license;
        }

        /// <summary>
        /// Saves the license key to a file in the license directory.
        /// </summary>
        public void Save()
        {
            // ProductName is required because it forms part of the file name, while the domain
            // comes from the Domain property.
            if (string.IsNullOrEmpty(ProductName))
            {
                throw new InvalidOperationException($"Product name is required to save the license key in the {LicenseName} license.");
            }

            var licenseFile = GetFilePath(ProductName, Domain);
            Save(licenseFile);
        }

        /// <summary>
        /// Saves the license key to a file in the specified directory.
        /// </summary>
        /// <param name="path">The path to the license file.</param>
        public void Save(string path)
        {
            string? json = null;
            if (string.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log($"Cant save the license file, missing ProductName.", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Product name is required to save the license key in the {LicenseName} license.");
            }
            // LastCheck is set first so the checksum and the JSON carry the new timestamp, and
            // Checksum is set before Serialize so it is written out. These fields change on the
            // instance even if the write later fails.
            LastCheck = DateTime.UtcNow;
            Checksum = ComputeChecksum();
            json = Serialize();
            // Write errors are logged by the writers, not thrown, and LicensePath is still set to
            // path afterwards.
            if (IsKeyBound)
                WriteEncrypted(json!, path);
            else
                WritePlain(json!, path);

            LicensePath = path;
        }

        public static T? Parse(string? json)
        {
            // A null here usually comes from a failed read in ReadEncrypted or ReadPlain.
            if (json == null)
            {
                IronSoftware.Logger.Log($"{LicenseName} License Parse Error. File contents are null.", ConsoleColor.DarkYellow);
                return default(T);
            }

            T? license = null;
            try
            {
                // Newtonsoft returns null for the JSON text "null", and that null passes straight
                // back to the caller. Malformed JSON throws and is logged below.
                license = JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception exp)
            {
                IronSoftware.Logger.Log($"{LicenseName} License Parse Error.. {exp.Message}.. Please Activate it.", ConsoleColor.DarkYellow);
                return default;
            }

            return license;
        }

        public string Serialize()
        {
            // Writes the runtime type's properties in compact form. The JsonIgnore members and the
            // statics are left out, so IsRevoked, LicensePath and Domain never reach the file.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Deletes all license keys.
        /// </summary>
        public static void DeleteAll()
        {
            var licenseDirectory = GetDirectory();
            if (!Directory.Exists(licenseDirectory))
            {
                IronSoftware.Logger.Log($"License {licenseDirectory} directory does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            // Removes every file in the shared directory, whatever its extension or license type.
            // A failure on one file is logged and the loop goes on.
            var licenseFiles = Directory.GetFiles(licenseDirectory);
            foreach (var file in licenseFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception exp)
                {
                    IronSoftware.Logger.Log($"Failed to delete {file}:  {exp.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Deletes all license keys of this license type.
        /// </summary>
        public static void DeleteAllOfType()
        {
            var licenseDirectory = GetDirectory();
            if (!Directory.Exists(licenseDirectory))
            {
                IronSoftware.Logger.Log($"License {licenseDirectory} directory does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            var licenseFiles = Directory.GetFiles(licenseDirectory);
            foreach (var file in licenseFiles)
            {
                try
                {
                    // A file listed a moment earlier may already be gone, so it is skipped
                    // quietly.
                    if (!File.Exists(file))
                        continue;

                    // Uses the same suffix filter as GetAll, so only files of this license type
                    // are deleted.
                    if (!file.EndsWith(LicenseName + "." + FileExtension))
                        continue;

                    File.Delete(file);
                }
                catch (Exception exp)
                {
                    IronSoftware.Logger.Log($"Failed to delete {file}:  {exp.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Deletes the license key.
        /// </summary>
        /// <param name="productName">The product name of the license to remove.</param>
        /// <param name="domain">The domain of the system. If empty, it uses the current computer name.</param>
        public static void Delete(string? productName, string domain = "")
        {
            // An empty product name only logs and returns, whereas Save throws in that case.
            if (string.IsNullOrEmpty(productName))
            {
                IronSoftware.Logger.Log($"{LicenseName} Parameter ProductName is null or empty.", ConsoleColor.DarkYellow);
                return;
            }

            var licenseFile = GetFilePath(productName, domain);
            // A missing file is logged as a no-op, not an error.
            if (!File.Exists(licenseFile))
            {
                IronSoftware.Logger.Log($"License {licenseFile} file does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(licenseFile);
            }
            catch (Exception exp)
            {
                IronSoftware.Logger.Log($"Failed to delete {licenseFile}:  {exp.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Deletes the license key.
        /// </summary>
        public void Delete()
        {
            // LicensePath is set only by Load or Save, so an instance that was never saved or
            // loaded cannot delete itself.
            if (string.IsNullOrEmpty(LicensePath))
            {
                IronSoftware.Logger.Log($"License file path is not set.", ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(LicensePath))
            {
                IronSoftware.Logger.Log($"License file {LicensePath} does not exist.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(LicensePath);
            }
            catch (Exception exp)
            {
                IronSoftware.Logger.Log($"Failed to delete {LicensePath}:  {exp.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetDirectory()
        {
            // Every license type shares one directory, which CryptoHelp resolves from the
            // "LicensePath" key.
            return CryptoHelp.ResolvePath("LicensePath");
        }

        private static string GetFileName(string? productName, string domain)
        {
            // Example: domain "srv", product "App" and LicenseName "Foo" give "srv.App.Foo.lic".
            // An empty domain gives "App.Foo.lic", and a null product becomes "Product".
            var name = string.IsNullOrEmpty(domain) ? "" : domain + ".";
            return $"{name}{productName ?? "Product"}.{LicenseName}.{FileExtension}";
        }

        /// <summary>
        /// Gets the full path to the license file.
        /// </summary>
        /// <returns></returns>
        public string GetFilePath()
        {
            // Built from the current ProductName and Domain, so it can differ from LicensePath if
            // either changed after loading.
            return GetFilePath(ProductName, Domain);
        }

        private static string GetFilePath(string? productName, string domain)
        {
            var folder = GetDirectory();
            var licenseFilePath = GetFileName(productName, domain);
            var url = Path.Combine(folder, licenseFilePath);
            return url;
        }

        private static string? ReadEncrypted(string path)
        {
            try
            {
                using FileStream fs = new FileStream(path, FileMode.Open);
                // Sizes the buffer to the file length, reads into it, then decrypts it to a
                // string. Any exception, decryption errors included, becomes null.
                byte[] b = new byte[fs.Length];
                fs.Read(b, 0, b.Length);
                return CryptoHelp.Decrypt(b);
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log($"{LicenseName} License Parse Error.. {e.Message}.. Please reactivate it.", ConsoleColor.DarkYellow);
                return null;
            }
        }

        private static string? ReadPlain(string path)
        {
            try
            {
                // Any I/O error is logged and turned into null, which Parse then reports.
                var licenseContents = File.ReadAllText(path);
                return licenseContents;
            }
            catch (Exception e)
            {
                IronSoftware.Logger.Log($"{LicenseName} License Parse Error.. {e.Message}.. Please Activate it.", ConsoleColor.DarkYellow);
                return null;
            }
        }

        private static void WriteEncrypted(string contents, string path)
        {
            // Encryption runs outside the try, so an error there reaches Save's caller, while file
            // errors are only logged. FileMode.Create truncates any existing file.
            var encrypted = CryptoHelp.Encrypt(contents);

            try
            {
                using FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(encrypted, 0, encrypted.Length);
            }
            catch (Exception exp)
            {
                IronSoftware.Logger.Log($"Failed to save license to {path}:  {exp.Message}", ConsoleColor.DarkYellow);
            }
        }

        private void WritePlain(string contents, string path)
        {
            try
            {
                // WriteAllText replaces any existing file, and a failure here leaves the in-memory
                // record updated but not written.
                File.WriteAllText(path, contents);
            }
            catch (Exception exp)
            {
                IronSoftware.Logger.Log($"Failed to save license to {path}:  {exp.Message}", ConsoleColor.DarkYellow);
            }
        }
    }
}
