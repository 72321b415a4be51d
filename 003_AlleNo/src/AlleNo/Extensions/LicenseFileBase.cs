/*
 * Keeps per-product license records as JSON files in one license directory, and can load, save and
 * delete them. Each concrete license type derives from this generic base and passes itself as
 * TLicense, so the static helpers return that concrete type. A file name is built from an optional
 * namespace, the product name, the type's product name and a suffix, and BuildFilePath joins it to
 * the directory from GetLicenseDirectory. Loading reads the file as plain text or in the encoded
 * form chosen by an attribute on TLicense, then deserializes it and drops expired or invalid
 * results. Saving stamps LastCheck and recomputes Checksum before it serializes and writes in the
 * matching form.
 */
namespace AlleNo.Extensions
{
    using IronSoftware;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Standard file format for product license information. 
    /// </summary>
    internal abstract class LicenseFileBase<TLicense> where TLicense : LicenseFileBase<TLicense>
    {
        /// <summary>
        /// The license file suffix.
        /// </summary>
        public static readonly string LicenseFileSuffix = nknuvr.gpkltt(19799);

        /// <summary>
        /// The secondary license file suffix.
        /// </summary>
        public static readonly string LicenseFileSuffixSecondary = nknuvr.gpkltt(19801);

        /// <summary>
        /// The third license file suffix.
        /// </summary>
        public static readonly string LicenseFileSuffixTertiary = nknuvr.gpkltt(19786);

        /// <summary>
        /// These are backing fields for the serialized properties below; Json.NET writes the public
        /// properties, not these private fields.
        /// </summary>
        private string licenseKey;

        private string productName;

        private DateTime? expirationDate;

        private DateTime? lastCheck;

        private string checksum;

        /// <summary>
        /// Only LoadFromFile and SaveTo assign this, so a license built in memory has a null path
        /// until it is saved, and DeleteFromDisk depends on it.
        /// </summary>
        private string filePath;

        /// <summary>
        /// True if the license is valid.
        /// </summary>
        [JsonIgnore]
        public abstract bool IsValid { get; }

        /// <summary>
        /// Computes the checksum of the license.
        /// </summary>
        public abstract string ComputeChecksum();

        /// <summary>
        /// The license.
        /// </summary>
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

        /// <summary>
        /// The product.
        /// </summary>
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

        /// <summary>
        /// Special date when the license expires, if not populate then is a Perpetual license.
        /// </summary>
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

        /// <summary>
        /// Client machine last accepted online validation time
        /// </summary>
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

        /// <summary>
        /// Signature to verify the license
        /// </summary>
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
        /// The file path.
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

        /// <summary>
        /// Starts empty, so GetFileName adds no namespace prefix unless a caller or derived type
        /// sets one.
        /// </summary>
        private string licenseNamespace = "";

        /// <summary>
        /// The namespace put in front of the license file name.
        /// </summary>
        [JsonIgnore]
        public virtual string LicenseNamespace
        {
            get
            {
                return licenseNamespace;
            }

            set
            {
                licenseNamespace = value;
            }
        }

        /// <summary>
        /// True if the license type is marked to store its file in the encoded format.
        /// </summary>
        [JsonIgnore]
        public static bool UsesEncodedFormat
        {
            get
            {
                // This is read by reflection on every access, including inherited attributes, and
                // only the first matching attribute's ktbqne flag is used; a type without the
                // attribute gets the plain text format.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(nknutq), true);
                if (attributes.Length != 0)
                {
                    return ((nknutq)attributes.First()).ktbqne;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the Product Name
        /// </summary>
        [JsonIgnore]
        public static string ProductTypeName
        {
            get
            {
                // The nknutp attribute takes priority; its hrueew value becomes the product type
                // name used in every file name and log message.
                var attributes = typeof(TLicense).GetCustomAttributes(typeof(nknutp), true);
                if (attributes.Length == 0)
                {
                    // Without the attribute, the name is the concrete type's name with every
                    // occurrence of a fixed text removed.
                    return typeof(TLicense).Name.Replace(nknuvr.gpkltt(29021), "");
                }

                return ((nknutp)attributes.First()).hrueew;
            }
        }

        /// <summary>
        /// Returns True if Past the <see cref="LicenseFileBase{TLicense}.ExpirationDate"/>
        /// </summary>
        [JsonIgnore]
        public bool IsExpired
        {
            get
            {
                // A null ExpirationDate never counts as expired. A set date is compared directly
                // with the current UTC time, and its DateTimeKind is not converted first.
                return ExpirationDate != null && ExpirationDate < DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Returns True if the last online validation lies before the check limit counted from now.
        /// </summary>
        [JsonIgnore]
        public virtual bool NeedsOnlineCheck
        {
            get
            {
                var lastValidation = LastCheck;
                DateTime today = DateTime.UtcNow;
                // The limit is the current UTC time shifted by nknuvs.gpkltz(6) days.
                DateTime limit = today.AddDays(nknuvs.gpkltz(6));

                // A license that has never stamped LastCheck reports false here.
                if (lastValidation != null)
                {
                    // Returns true when the stored check time is earlier than the computed limit.
                    return lastValidation.Value < limit;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Load all licenses from disk.
        /// </summary>
        /// <returns></returns>
        public static List<TLicense> LoadAll()
        {
            // When the directory is missing, the call returns an empty list rather than null, so
            // callers can iterate without a null check.
            var directory = LicenseFileBase<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(28999) + directory + nknuvr.gpkltt(20149), ConsoleColor.DarkYellow);
                return new List<TLicense>();
            }

            var licenses = new List<TLicense>();
            // Matching is on the end of the name only: the type's product name, a fixed separator
            // and the primary suffix. Files for every product name and namespace of this license
            // type are therefore picked up.
            var files = Directory.GetFiles(directory).Where(file => file.EndsWith(ProductTypeName + nknuvr.gpkltt(19788) + LicenseFileSuffix)).ToList();
            foreach (var path in files)
            {
                // LoadFromFile already returns null for missing, unreadable, undeserializable or
                // expired files, so only the IsValid check is left for this loop.
                var license = LoadFromFile(path);
                if (license != null)
                {
                    if (license.IsValid)
                    {
                        licenses.Add(license);
                    }
                }
            }

            return licenses;
        }

        /// <summary>
        /// Opens a license of a product from the license folder. 
        /// </summary>
        /// <param name="productName">The product name.</param>
        /// <param name="licenseNamespace">The licenseNameSpace.</param>
        /// <returns>The Contract</returns>
        public static TLicense Load(string productName, string licenseNamespace = "")
        {
            // The path is built the same way as in Save and DeleteLicense, so the same product
            // name and namespace always point at the same file.
            var path = LicenseFileBase<TLicense>.BuildFilePath(productName, licenseNamespace);
            TLicense license = LoadFromFile(path);

            if (license == null)
            {
                return null;
            }

            // Expiry was already rejected inside LoadFromFile; this step also rejects licenses
            // whose derived IsValid is false, logging them and returning null.
            if (license.IsValid)
            {
                return license;
            }

            IronSoftware.Logger.Log(nknuvr.gpkltt(20138) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20136), ConsoleColor.DarkYellow);

            return null;
        }

        /// <summary>
        /// Opens a license from a file in the license directory. 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static TLicense LoadFromFile(string path)
        {
            // A missing file is logged and gives null instead of letting the read helpers throw.
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20127) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20125), ConsoleColor.DarkYellow);
                return null;
            }

            // The format comes from the TLicense attribute and not from the file contents, so each
            // license type reads files in one format only.
            var text = LicenseFileBase<TLicense>.UsesEncodedFormat ? LicenseFileBase<TLicense>.ReadEncodedFile(path) : LicenseFileBase<TLicense>.ReadTextFile(path);
            // A failed read gives null text, which Deserialize logs and turns into a null result.
            LicenseFileBase<TLicense> license = LicenseFileBase<TLicense>.Deserialize(text);

            if (license == null)
            {
                return null;
            }

            // Expired licenses are dropped here, so neither Load nor LoadAll ever returns one.
            if (license.IsExpired)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20127) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20217), ConsoleColor.DarkYellow);
                return null;
            }

            // The path is recorded only for licenses that passed all checks; it is the path that
            // was read, which may differ from what GetFilePath would build.
            license.FilePath = path;

            return (TLicense)license;
        }

        /// <summary>
        /// Save license to file
        /// </summary>
        public void Save()
        {
            // The product name is part of the file name, so saving without it stops here. SaveTo
            // checks again for callers that give their own path.
            if (String.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20177) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20030), ConsoleColor.DarkYellow);
                return;
            }

            var path = LicenseFileBase<TLicense>.BuildFilePath(ProductName, LicenseNamespace);
            SaveTo(path);
        }

        /// <summary>
        /// Saves the license to a specific file path.
        /// </summary>
        /// 
        /// <param name="path"></param>
        public void SaveTo(string path)
        {
            if (string.IsNullOrEmpty(ProductName))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20006) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(19983), ConsoleColor.DarkYellow);
                return;
            }

            // This is stamped before ComputeChecksum and Serialize, so both see the new time and
            // the written file carries it.
            LastCheck = DateTime.UtcNow;

            // The derived type decides what the checksum covers. It is set before serializing so
            // that the Checksum property lands in the file.
            Checksum = ComputeChecksum();

            var json = Serialize();

            // An empty serialization result is logged and nothing is written.
            if (String.IsNullOrEmpty(json))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20087) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20073), ConsoleColor.DarkYellow);
                return;
            }

            // Both write helpers catch and log their own errors, so FilePath is assigned here
            // whether or not the write worked.
            if (LicenseFileBase<TLicense>.UsesEncodedFormat)
            {
                LicenseFileBase<TLicense>.WriteEncodedFile(json, path);
                FilePath = path;
            }
            else
            {
                WriteTextFile(json, path);
                FilePath = path;
            }
        }

        /// <summary>
        /// Deserialize a license.
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static TLicense Deserialize(string json)
        {
            // Null comes in when a read helper failed; it is logged separately from parse errors.
            if (json == null)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20057) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20401), ConsoleColor.DarkYellow);
                return null;
            }

            try
            {
                // Json.NET builds the concrete TLicense. FilePath and the other JsonIgnore members
                // stay at their defaults, and malformed JSON is caught below and logged with the
                // exception message.
                return JsonConvert.DeserializeObject<TLicense>(json);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20057) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20370) + ex.Message +
                                     nknuvr.gpkltt(20365), ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// Serialize the license to json. 
        /// </summary>
        public string Serialize()
        {
            // Uses compact single-line output. JsonIgnore members such as FilePath,
            // LicenseNamespace and IsValid are left out, while public properties of the derived
            // type are included.
            return JsonConvert.SerializeObject(this, Formatting.None);
        }

        /// <summary>
        /// Clear the license folder
        /// </summary>
        public static void ClearFolder()
        {
            var directory = LicenseFileBase<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20467) + directory + nknuvr.gpkltt(20449), ConsoleColor.DarkYellow);
                return;
            }

            // Every top-level file in the directory is removed, whatever its product or license
            // type; subdirectories are not touched.
            var files = Directory.GetFiles(directory);

            for (var index = 0; index < files.Length; index++)
            {
                var path = files[index];
                // Each deletion has its own try, so one locked or protected file is logged and the
                // remaining files are still processed.
                try
                {
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(nknuvr.gpkltt(20438) + path + nknuvr.gpkltt(20272) + ex.Message + nknuvr.gpkltt(20265),
                        ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Deletes this product's license files of the marked kind from the license folder
        /// </summary>
        public static void ClearProductFiles()
        {
            var directory = LicenseFileBase<TLicense>.GetLicenseDirectory();
            if (!Directory.Exists(directory))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20271) + directory + nknuvr.gpkltt(20253), ConsoleColor.DarkYellow);
                return;
            }

            var files = Directory.GetFiles(directory);

            for (var index = 0; index < files.Length; index++)
            {
                var path = files[index];
                try
                {
                    // The File.Exists check skips entries that disappeared after listing. The name
                    // filter keeps files of other license types, judged by type name and primary
                    // suffix.
                    if (File.Exists(path) &&
                        path.EndsWith(LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(20338) + LicenseFileBase<TLicense>.LicenseFileSuffix))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(nknuvr.gpkltt(20336) + path + nknuvr.gpkltt(20306) + ex.Message + nknuvr.gpkltt(20299),
                        ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Deletes a license from disk
        /// </summary>
        /// <param name="productName">The product name of the license.</param>
        /// <param name="licenseNamespace">NameSpace for the license files.</param>
        public static void DeleteLicense(string productName, string licenseNamespace = "")
        {
            // An empty or null product name is refused before any path is built.
            if (String.IsNullOrEmpty(productName))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(20297) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(19604), ConsoleColor.DarkYellow);
                return;
            }

            // The path uses the same naming as Save, so this removes what Save wrote for that
            // product name and namespace.
            var path = LicenseFileBase<TLicense>.BuildFilePath(productName, licenseNamespace);
            if (!File.Exists(path))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19612) + path + nknuvr.gpkltt(19593), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19710) + path + nknuvr.gpkltt(19672) + ex.Message + nknuvr.gpkltt(19505),
                    ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Deletes the product license from disk.
        /// </summary>
        public void DeleteFromDisk()
        {
            // This works only after a load or save has set FilePath. A license built in memory and
            // never saved is just logged.
            if (String.IsNullOrEmpty(FilePath))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19511), ConsoleColor.DarkYellow);
                return;
            }

            if (!File.Exists(FilePath))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19474) + FilePath + nknuvr.gpkltt(19487), ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19468) + FilePath + nknuvr.gpkltt(19566) + ex.Message + nknuvr.gpkltt(19527),
                    ConsoleColor.DarkYellow);
            }
        }

        private static string GetLicenseDirectory()
        {
            // The directory is fetched again on every call with a fixed argument; nothing is
            // cached between operations.
            return nknusk.tiwnuj(nknuvr.gpkltt(19525));
        }

        private static string GetFileName(string productName, string licenseNamespace)
        {
            // Parts are joined with one fixed separator, in this order: namespace (left out when
            // null or empty), product name (a fixed fallback only when null, while an empty string
            // stays empty), product type name, then suffix. For namespace "ns", product "P" and
            // type name "T", the result is ns, P, T and the suffix, each followed by the separator
            // except the last.
            return (string.IsNullOrEmpty(licenseNamespace) ? 
                "" : 
                licenseNamespace + nknuvr.gpkltt(19535)) + (productName ?? nknuvr.gpkltt(19533)) + nknuvr.gpkltt(19535) + LicenseFileBase<TLicense>.ProductTypeName + 
                   nknuvr.gpkltt(19535) + LicenseFileBase<TLicense>.LicenseFileSuffix;
        }

        /// <summary>
        /// Gets the file path to the license. 
        /// </summary>
        public string GetFilePath()
        {
            // Builds the path from the current ProductName and LicenseNamespace, so it can differ
            // from FilePath after a LoadFromFile on another path or after those properties change.
            return BuildFilePath(ProductName, LicenseNamespace);
        }

        private static string BuildFilePath(string productName, string licenseNamespace)
        {
            var directory = LicenseFileBase<TLicense>.GetLicenseDirectory();
            var fileName = LicenseFileBase<TLicense>.GetFileName(productName, licenseNamespace);
            return Path.Combine(directory, fileName);
        }

        private static string ReadEncodedFile(string path)
        {
            try
            {
                // Read license source
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    // The buffer is sized to the whole file, and the bytes are turned back into
                    // text by nknusk.tiwnut. FileMode.Open throws on a missing file, which the
                    // catch logs before returning null.
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    return nknusk.tiwnut(bytes);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19893) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(19882) + ex.Message +
                                     nknuvr.gpkltt(19854), ConsoleColor.DarkYellow);
            }

            return null;
        }

        // Just literally open & get text file.
        private static string ReadTextFile(string path)
        {
            try
            {
                // The whole file is returned as text with no checks; any I/O error becomes a
                // logged null.
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19852) + LicenseFileBase<TLicense>.ProductTypeName + nknuvr.gpkltt(19965) + ex.Message + nknuvr.gpkltt(19905),
                    ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void WriteEncodedFile(string json, string path)
        {
            // The text is turned into bytes before the try, so an exception from nknusk.tiwnur is
            // not caught here and reaches the caller of SaveTo.
            byte[] bytes = nknusk.tiwnur(json);
            try
            {
                // Write license to file
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    // FileMode.Create replaces any earlier file. Unlike WriteTextFile, this path
                    // creates no missing directory, so a missing folder shows up as a logged
                    // exception.
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19911) + path + nknuvr.gpkltt(19744) + ex.Message + nknuvr.gpkltt(19737),
                    ConsoleColor.DarkYellow);
            }
        }

        private void WriteTextFile(string json, string path)
        {
            try
            {
                string directory = Path.GetDirectoryName(path);
                // Path.GetDirectoryName is empty for a bare file name, and then no directory is
                // created and the file goes to the working directory.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // Replaces any existing file at the path with the new JSON.
                File.WriteAllText(path, json);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(19743) + path + nknuvr.gpkltt(19832) + ex.Message + nknuvr.gpkltt(19793),
                    ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Creates the license.
        /// </summary>
        protected LicenseFileBase()
        {
        }
    }
}
