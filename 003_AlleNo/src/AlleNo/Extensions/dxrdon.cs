/*
 * Keeps license key records of a derived type T as JSON files in a license key folder and reads
 * them back. The static Load overloads build or list file paths, read each file either as bytes
 * decoded by dxrdom.xdfymn or as plain text, deserialize with Newtonsoft.Json, drop expired
 * records, and store the path in FilePath. Save stamps LastCheck, recomputes Checksum through the
 * derived GenerateChecksum, serializes, and writes with the matching encoding.
 * IsMachineLicenseType, an attribute on T, picks the file format for both reading and writing, so
 * the two sides must agree. Clear, Purge and both Remove methods delete files, logging rather than
 * throwing when a delete fails.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base class for all AlleNo license key managers
    /// </summary>
    /// <typeparam name="T">Type inheriting from dxrdon{T}</typeparam>
    abstract internal class dxrdon<T> where T : dxrdon<T>
    {
        /// <summary>
        /// FileExtension ends every name built by GetLicenseKeyFileName and every suffix that Load
        /// and Purge match.
        /// </summary>
        public static readonly string FileExtension = dxrdqr.kfvkop(2524);
        public static readonly string SecondaryExtension = dxrdqr.kfvkop(2534);
        public static readonly string TertiaryExtension = dxrdqr.kfvkop(2518);

        /// <summary>
        /// Backing fields for the JSON-mapped properties below; Newtonsoft reads and writes them
        /// through the public properties.
        /// </summary>
        private string? _licenseKey;
        private string? _productName;
        private DateTime? _expirationDate;
        private DateTime? _lastCheck;
        private string? _checksum;
        private string? _filePath;

        /// <summary>
        /// Decided per record by the derived class; both Load overloads return only records where
        /// this is true.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public abstract bool IsMachineLicense { get; }
        /// <summary>
        /// Save calls this before serializing, so the stored Checksum reflects the field values
        /// present at save time, including the fresh LastCheck.
        /// </summary>
        public abstract string GenerateChecksum();

        /// <summary>
        /// The license key for an IronXL nuget package
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LicenseKey")]
        public string? LicenseKey
        {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        /// <summary>
        /// The name of the product this license is for
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ProductName")]
        public string? ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// The expiration date of this license key
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ExpirationDate")]
        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        /// <summary>
        /// When was this license key last checked
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LastCheck")]
        public DateTime? LastCheck
        {
            get { return _lastCheck; }
            set { _lastCheck = value; }
        }

        /// <summary>
        /// A checksum to verify file haven't been tampered with. 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Checksum")]
        public string? Checksum
        {
            get { return _checksum; }
            set { _checksum = value; }
        }

        /// <summary>
        /// The path to the file where this instance of <see cref="dxrdon{T}"/> was loaded from
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string? FilePath
        {
            get { return _filePath; }
            private set { _filePath = value; }
        }

        /// <summary>
        /// Not persisted in the JSON; the parameterless Save passes it as the second argument when
        /// it builds the file path.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual string CredentialsCreatedByInfo
        {
            get { return _credentialsCreatedByInfo; }
            set { _credentialsCreatedByInfo = value; }
        }

        /// <summary>
        /// Starts empty, so GetLicenseKeyFileName leaves out the leading segment it would fill.
        /// </summary>
        private string _credentialsCreatedByInfo = "";

        /// <summary>
        /// Is this type of license key a machine license or a developer license
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static bool IsMachineLicenseType
        {
            get
            {
                // Reads the dxrdop attribute declared directly on T (inherit is false); with no
                // attribute the type counts as false. LoadFromFilePath and Save both branch on
                // this, so a file written under one setting is read back with the other decoder.
                var attrs = typeof(T).GetCustomAttributes(typeof(dxrdop), false);
                return attrs.Any() ? ((dxrdop)attrs.First()).exewvj : false;
            }
        }

        /// <summary>
        /// The name of the license key folder
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static string FolderName
        {
            get
            {
                // Uses the dxrdoo attribute's qupbqq when T carries one; otherwise it is T's class
                // name with a fixed kfvkop substring removed. Renaming T without the attribute
                // changes which file names match.
                var attrs = typeof(T).GetCustomAttributes(typeof(dxrdoo), false);
                return !attrs.Any() ? typeof(T).Name.Replace(dxrdqr.kfvkop(31571), "") : ((dxrdoo)attrs.First()).qupbqq;
            }
        }

        /// <summary>
        /// Has the license expired
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HasExpired
        {
            get
            {
                var exp = ExpirationDate;
                var now = DateTime.UtcNow;
                // A record with no ExpirationDate never expires.
                if(exp is null)
                {
                    return false;
                } else
                {
                    // Compared with UtcNow; DateTime comparison uses ticks only and ignores Kind,
                    // so a stored local time is treated as if it were UTC.
                    return exp < now;
                }
            }
        }

        /// <summary>
        /// Should this License Key be rechecked by the API
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool ShouldCheckWithServer
        {
            get
            {
                var now = DateTime.UtcNow;

                var lastCheck = LastCheck;
                // A record that was never checked always asks for a check.
                if(lastCheck is null)
                {
                    return true;
                } else
                {
                    return lastCheck < now.AddDays(7);
                }
            }
        }

        /// <summary>
        /// Load the license key files from the license key folder
        /// </summary>
        public static List<T> Load()
        {
            // The list form returns every unexpired machine-valid record of this type found in the
            // folder.
            Logger.Log($"Begin {FolderName} Load", ConsoleColor.DarkYellow);

            var keyLocation = GetLicenseKeyFolderLocation();

            // A missing folder is not an error here and nothing is created; the result is simply
            // empty.
            if(!Directory.Exists(keyLocation))
            {
                Logger.Log($"The folder for license key management ({keyLocation}) doesn't exist.  It will be created upon writing."
                    , ConsoleColor.DarkYellow);
                return new List<T>();
            }

            var ret = new List<T>();

            var allLicenseKeyFiles = Directory.GetFiles(keyLocation);
            // The folder path comes from a fixed argument that does not involve T, so files are
            // filtered by the FolderName and FileExtension suffix, skipping files that belong to
            // other record types.
            var licenseKeyFiles = allLicenseKeyFiles.Where(x => x.EndsWith(FolderName + dxrdqr.kfvkop(2443) + FileExtension)).ToList();

            foreach(var file in licenseKeyFiles)
            {
                // Null covers a missing, unreadable, undeserializable or expired file; such files
                // are skipped and left on disk.
                var licenseKeySettings = LoadFromFilePath(file);
                if (licenseKeySettings is null)
                {
                    continue;
                }

                // Records that are not valid for this machine are dropped from the result but not
                // deleted.
                if (licenseKeySettings.IsMachineLicense)
                {
                    ret.Add(licenseKeySettings);
                }
            }
            Logger.Log($"End {FolderName} Loaded {ret.Count} license keys licenseKeyFiles:{licenseKeyFiles.Count}"
                , ConsoleColor.DarkYellow);
            return ret;
        }

        public static T? Load(string licenseKey, string productName = "")
        {
            Logger.Log($"Begin {FolderName} Load", ConsoleColor.DarkYellow);

            // The path is derived from the key and product name, so the same productName used at
            // save time must be passed to find the file.
            var filePath = GetLicenseKeyFilePath(licenseKey, productName);
            var ret = LoadFromFilePath(filePath);

            if (ret is null)
            {
                return default;
            }

            // A present but non-machine record yields null, and its file stays in place.
            if (!ret.IsMachineLicense)
            {
                Logger.Log($"End {FolderName} Load, license key found, but not valid for machine", ConsoleColor.DarkYellow);
                return default;
            }

            Logger.Log($"End {FolderName} Load, license key found", ConsoleColor.DarkYellow);
            return ret;
        }

        /// <summary>
        /// Load an object of type T from file located at <paramref name="filePath"/>
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>Settings loaded from file or null if file doesn't exist</returns>
        public static T? LoadFromFilePath(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Logger.Log($"End {FolderName} LoadFromFilePath, no license key found", ConsoleColor.DarkYellow);
                return null;
            }

            // The decoder is chosen from T's attribute, not from the file's contents.
            string? json = IsMachineLicenseType ? LoadObfuscatedFile(filePath) : LoadUnobfuscatedFile(filePath);
            // A null from either reader flows through LoadFromJson as null, so read failures look
            // the same as a missing key to callers.
            var result = LoadFromJson(json);

            if (result is null)
            {
                return null;
            }

            // Expired records are reported as absent; their files are not removed.
            if (result.HasExpired)
            {
                Logger.Log($"End {FolderName} LoadFromFilePath, license key has expired", ConsoleColor.DarkYellow);
                return null;
            }

            // FilePath has a private setter and is set only here and in Save, so the instance
            // Remove works only on records that were loaded or saved.
            result.FilePath = filePath;
            return result;
        }

        /// <summary>
        /// Save this instance of class <see cref="dxrdon{T}"/> to file. 
        /// This always saves to the default folder location path. Runs the <see cref="GenerateChecksum"/> prior to save, 
        /// so this cannot be used to force bypass the Checksum evaluation.
        /// </summary>
        public void Save()
        {
            Logger.Log($"Begin {FolderName} license key Save", ConsoleColor.DarkYellow);

            // ProductName is required before any path is built; an empty one throws instead of
            // writing a file.
            if(string.IsNullOrEmpty(ProductName))
            {
                Logger.Log($"Unable to save {FolderName} license key, the ProductName is not specified", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Unable to save {FolderName} license key, please load from key using the Load(licenseKey, [productName]) method first");
            }

            // The path is built by GetLicenseKeyFilePath from ProductName and
            // CredentialsCreatedByInfo, then written through the path-taking overload.
            string licenseKeyPath = GetLicenseKeyFilePath(ProductName, CredentialsCreatedByInfo);
            Save(licenseKeyPath);
        }

        /// <summary>
        /// Save an instance of class <see cref="dxrdon{T}"/> to file at location <paramref name="licenseKeyFilePath"/>.  
        /// Runs the <see cref="GenerateChecksum"/> prior to save, so this cannot be used to force bypass the Checksum evaluation.
        /// </summary>
        /// <param name="licenseKeyFilePath">The destination for the file save</param>
        public void Save(string licenseKeyFilePath)
        {
            Logger.Log($"Begin {FolderName} license key Save", ConsoleColor.DarkYellow);

            if(string.IsNullOrEmpty(ProductName))
            {
                Logger.Log("The ProductName is not specified", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Unable to save {FolderName} license key, the ProductName is not specified");
            }

            // LastCheck is updated first so that GenerateChecksum sees it and the serialized JSON
            // carries it.
            LastCheck = DateTime.UtcNow;

            string json;

            // The checksum is assigned before ToJson runs; the reverse order would write the
            // previous checksum into the file.
            Checksum = GenerateChecksum();

            json = ToJson();

            // Write failures inside either writer are logged and not rethrown, so callers get no
            // exception from I/O errors here.
            if (IsMachineLicenseType)
            {
                WriteObfuscatedFile(json, licenseKeyFilePath);
                FilePath = licenseKeyFilePath;
            }
            else
            {
                WriteUnobfuscatedFile(json, licenseKeyFilePath);
                FilePath = licenseKeyFilePath;
            }
        }

        /// <summary>
        /// Convert a JSON string to a type <see cref="dxrdon{T}"/>
        /// </summary>
        /// <param name="json">The JSON string to be converted</param>
        /// <returns>An object of type T</returns>
        public static T? LoadFromJson(string? json)
        {
            Logger.Log($"Begin {FolderName} LoadFromJson", ConsoleColor.DarkYellow);
            // A null input, a parse failure, or the JSON literal null all return default, which
            // callers treat as no record.
            if(json is null)
            {
                Logger.Log($"End {FolderName} LoadFromJson, json is null", ConsoleColor.DarkYellow);
                return default;
            }

            T? ret = default;

            try
            {
                ret = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Log($"End {FolderName} Failed to deserialize, JSON content could not be converted ex:{ex.Message}", ConsoleColor.DarkYellow);
                return default;
            }
            return ret;
        }

        /// <summary>
        /// Converts this instance of T to a JSON string
        /// </summary>
        /// <returns>JSON formatted string</returns>
        public string ToJson()
        {
            Logger.Log($"Begin {FolderName} ToJson", ConsoleColor.DarkYellow);
            // Serializes public instance properties without indentation; members marked
            // JsonIgnore, such as FilePath, HasExpired and CredentialsCreatedByInfo, are left out.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Delete all license key files from the license key folder
        /// </summary>
        public static void Clear()
        {
            Logger.Log("Begin Clear", ConsoleColor.DarkYellow);
            string folder = GetLicenseKeyFolderLocation();
            if (!Directory.Exists(folder))
            {
                Logger.Log($"End Clear, license key folder {folder} not found", ConsoleColor.DarkYellow);
                return ;
            }

            // Deletes every file in the folder, whatever its suffix, so records of other types
            // sharing the folder go too; each failure is logged and the loop continues.
            string[] files = Directory.GetFiles(folder);
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                    Logger.Log($"End Clear, deleted {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"End Clear, Failed to delete {file} due to exception {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        public static void Purge()
        {
            Logger.Log($"Begin {FolderName} Purge", ConsoleColor.DarkYellow);
            string folder = GetLicenseKeyFolderLocation();
            if (!Directory.Exists(folder))
            {
                Logger.Log($"End Purge, license key folder {folder} not found", ConsoleColor.DarkYellow);
                return;
            }

            string[] files = Directory.GetFiles(folder);
            foreach (string file in files)
            {
                try
                {
                    // Unlike Clear, only files with this type's FolderName suffix are deleted; the
                    // File.Exists check skips files that disappeared after the listing.
                    if(!File.Exists(file) || !file.EndsWith(FolderName + dxrdqr.kfvkop(714) + FileExtension))
                    {
                        continue;
                    }

                    File.Delete(file);
                    Logger.Log($"End Purge, deleted {file}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"End Purge, Failed to delete {file} due to exception {ex.Message}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Delete the license key file associated with this license key
        /// </summary>
        /// <param name="licenseKey">The license key for which to delete its license key file</param>
        /// <param name="productName">The product name for this license key</param>
        public static void Remove(string? licenseKey, string productName = "")
        {

            Logger.Log($"Begin {FolderName} Remove", ConsoleColor.DarkYellow);
           
            // An empty or null key returns without touching the disk.
            if (string.IsNullOrEmpty(licenseKey))
            {
                Logger.Log($"End {FolderName} Remove, license key is empty", ConsoleColor.DarkYellow);
                return;
            }

            // Uses the same path scheme as the single-key Load, so the productName used at save
            // time must be passed.
            string licenseKeyFile = GetLicenseKeyFilePath(licenseKey, productName);
            if(!File.Exists(licenseKeyFile))
            {
                Logger.Log($"End Remove, license key file {licenseKeyFile} not found", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(licenseKeyFile);
                Logger.Log($"End Remove, deleted {licenseKeyFile}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"End Remove, Failed to delete {licenseKeyFile} due to exception {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Delete the license key file from its current location
        /// </summary>
        public void Remove()
        {
            Logger.Log($"Begin {FolderName} Remove {FilePath}", ConsoleColor.DarkYellow);

            // Without a FilePath from a load or save there is nothing to delete.
            if (string.IsNullOrEmpty(FilePath))
            {
                Logger.Log("End Remove, license key file path is empty", ConsoleColor.DarkYellow);
                return;
            }

            if(!File.Exists(FilePath))
            {
                Logger.Log($"End Remove, license key file {FilePath} not found", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(FilePath!);
                Logger.Log($"End Remove, deleted {FilePath}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"End Remove, Failed to delete {FilePath} due to exception {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private static string GetLicenseKeyFolderLocation()
        {
            // The folder location comes from dxrdom.xdfyme with a fixed lookup string; nothing in
            // this class creates the folder.
            return dxrdom.xdfyme(dxrdqr.kfvkop(1566));
        }

        private static string GetLicenseKeyFileName(string? licenseKey, string productName)
        {
            // The name is an optional productName plus separator, then the key (or a fixed
            // fallback when null), separator, FolderName, separator and FileExtension. For
            // example, an empty productName and key ABC give ABC, separator, FolderName,
            // separator, extension.
            return (string.IsNullOrEmpty(productName) ? "" : productName + dxrdqr.kfvkop(1560)) + (licenseKey ?? dxrdqr.kfvkop(1558)) + dxrdqr.kfvkop(1560) + FolderName + dxrdqr.kfvkop(1560) + FileExtension;
        }

        private static string GetLicenseKeyFilePath(string? licenseKey, string productName)
        {
            Logger.Log($"Begin GetLicenseKeyFilePath {FolderName}", ConsoleColor.DarkYellow);

            string filename = GetLicenseKeyFileName(licenseKey, productName);
            string fileLocation = GetLicenseKeyFolderLocation();
            // Path.Combine joins the folder and the built name; the name itself contains no
            // directory part unless the key or product name does.
            string licenseKeyFilePath = Path.Combine(fileLocation, filename);

            Logger.Log($"End GetLicenseKeyFilePath {FolderName} filePath:{licenseKeyFilePath}", ConsoleColor.DarkYellow);
            return licenseKeyFilePath;
        }

        private static string? LoadObfuscatedFile(string filePath)
        {
            Logger.Log($"Begin {FolderName} LoadObfuscatedFile", ConsoleColor.DarkYellow);
            try
            {
                // FileMode.Open throws for a missing file; the catch below turns that and any
                // other error into a null result.
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    // The buffer is sized from the stream length, and the whole byte array is
                    // handed to dxrdom.xdfymn to produce the JSON text.
                    var encodedFile = new byte[fs.Length];
                    fs.Read(encodedFile, 0, encodedFile.Length);
                    var json = dxrdom.xdfymn(encodedFile);
                    return json;
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"End {FolderName} Failed to LoadObfuscatedFile, exception {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static string? LoadUnobfuscatedFile(string filePath)
        {
            Logger.Log($"Begin {FolderName} LoadUnobfuscatedFile", ConsoleColor.DarkYellow);

            try
            {
                // Plain-text format: the file content is the JSON itself.
                return File.ReadAllText(filePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"End {FolderName} Failed to LoadUnobfuscatedFile, exception {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        private static void WriteObfuscatedFile(string json, string filePath)
        {
            Logger.Log($"Begin WriteObfuscatedFile filePath:{filePath}", ConsoleColor.DarkYellow);

            // Encoding happens outside the try, so an exception from dxrdom.xdfyml reaches the
            // caller of Save, while file errors below are only logged.
            byte[] bytes = dxrdom.xdfyml(json);
            try
            {
                // FileMode.Create replaces any existing file at the path, truncating it before the
                // bytes are written.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    fs.Write(bytes, 0, bytes.Length);
                    Logger.Log($"End {FolderName} WriteObfuscatedFile", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"End Failed to WriteObfuscatedFile, tried to write {filePath} and it failed, exception {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        private void WriteUnobfuscatedFile(string json, string filePath)
        {
            try
            {
                // Overwrites any existing file at the path with the JSON text.
                File.WriteAllText(filePath, json);
                Logger.Log($"End {FolderName} WriteUnobfuscatedFile", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"End Failed to WriteUnobfuscatedFile, tried to write {filePath} and it failed, exception {ex.Message}", ConsoleColor.DarkYellow);
            }
        }
    }
}
