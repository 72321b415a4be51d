/*
 * Keeps license records as JSON files in a shared storage folder, with one file per product key
 * and model type. Each derived model T supplies its own production-key rule and checksum and
 * picks, by an attribute, whether files are encrypted. Saving sets LastCheck, then the checksum,
 * then serializes and writes the file. Loading reads the file, decrypting if needed, then
 * deserializes it and drops expired records. Static helpers list, look up, remove and purge files.
 * They all find files by the same name pattern built from the product key and the model's Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions;

/// <summary>
/// T must be the deriving type itself, so the static helpers can return the concrete model and read
/// attributes from it. Each closed T gets its own copy of the static members.
/// </summary>
internal abstract class Model<T> where T : Model<T>
{
    /// <summary>
    /// Appended after a separating dot, so every file name ends in Name followed by "..lic".
    /// </summary>
    public static readonly string LicenseFileExtension = ".lic";
    public static readonly string StorageRelativePath = ".iron/licenses";
    /// <summary>
    /// Name of the variable passed to LicenseStorage.GetStorageFolder, which resolves the storage
    /// folder.
    /// </summary>
    public static readonly string StorageEnv = "IRONSOFT_LICENSE_STORAGE";

    string? PrvLicenseKey;
    string? PrvProductName;
    DateTime? PrvExpirationDate;
    DateTime? PrvLastCheck;
    string? PrvChecksum;
    string? PrvLoadedFilePath;

    /// <summary>
    /// Decided by each derived model. GetCache and GetCacheList drop any record for which this is
    /// false.
    /// </summary>
    [JsonIgnore()]
    public abstract bool IsProductionKey { get; }

    /// <summary>
    /// Called by SaveLicense just before serializing, once LastCheck has been refreshed.
    /// </summary>
    public abstract string CalcCecksum();

    [JsonProperty("LicenseKey")]
    public string? LicenseKey { get => PrvLicenseKey; set => PrvLicenseKey = value; }

    [JsonProperty("ProductName")]
    public string? ProductName { get => PrvProductName; set => PrvProductName = value; }

    [JsonProperty("ExpirationDate")]
    public DateTime? ExpirationDate { get => PrvExpirationDate; set => PrvExpirationDate = value; }

    [JsonProperty("LastCheck")]
    public DateTime? LastCheck { get => PrvLastCheck; set => PrvLastCheck = value; }

    [JsonProperty("Checksum")]
    public string? Checksum { get => PrvChecksum; set => PrvChecksum = value; }

    [JsonIgnore()]
    public string? LoadedFilePath { get => PrvLoadedFilePath; private set => PrvLoadedFilePath = value; }

    /// <summary>
    /// Not used as a directory. BuildLicenseFileName puts it in front of the file name followed by
    /// a dot, so "X" turns "K.Foo..lic" into "X.K.Foo..lic".
    /// </summary>
    [JsonIgnore()]
    public virtual string? OverrideLicenseFolder { get; set; } = "";

    [JsonIgnore()]
    public static bool IsAutoLoadFromFile
    {
        get
        {
            // The true flag also finds the attribute on base classes of T. With no attribute,
            // files are read and written as plain text.
            object[] arr = typeof(T).GetCustomAttributes(typeof(AutoLoadFromFileAttribute), true);
            if (arr.Length == 0)
                return false;

            return ((AutoLoadFromFileAttribute)arr.First()).Enabled;
        }
    }

    [JsonIgnore()]
    public static string Name
    {
        get
        {
            // With no attribute, every "Model" in the type name is removed, so LicenseModel
            // becomes "License". This value is part of every file name.
            object[] arr = typeof(T).GetCustomAttributes(typeof(ModelNameAttribute), true);
            if (arr.Length == 0)
                return typeof(T).Name.Replace("Model", "");

            return ((ModelNameAttribute)arr.First()).Name;
        }
    }

    [JsonIgnore()]
    public bool IsExpired
    {
        get
        {
            DateTime? exp = ExpirationDate;
            var today = DateTime.UtcNow;

            // A record with no expiration date never expires.
            if (!exp.HasValue)
                return false;

            return exp.Value < today;
        }
    }

    [JsonIgnore()]
    public virtual bool NeedRevalidate
    {
        get
        {
            DateTime? lastCheck = LastCheck;
            DateTime now = DateTime.UtcNow;
            // True only when a check has been recorded and it is more than 7 days old. A LastCheck
            // of the 1st gives true from just after the 8th, and a null LastCheck gives false.
            return lastCheck.HasValue && lastCheck.Value.AddDays(7) < now;
        }
    }

    /// <summary>
    /// List all licenses in storage
    /// </summary>
    public static List<T> GetCacheList()
    {
        // A missing folder gives an empty list instead of an exception.
        string storagePath = GetStoragePath();
        if (!Directory.Exists(storagePath))
        {
            Log($"License directory - {storagePath} - not exists ", ConsoleColor.DarkYellow);
            return new List<T>();
        }

        var list = new List<T>();
        // Matching the name suffix keeps other models' files out of the list. Each match still
        // goes through Load, so expired, unreadable and non-production records are left out too.
        var licenseFiles = Directory.GetFiles(storagePath).Where(p => p.EndsWith(Name + "." + LicenseFileExtension)).ToList();
        foreach (var item in licenseFiles)
        {
            var license = Load(item);
            if (license != null && license.IsProductionKey)
            {
                list.Add(license);
            }
        }

        return list;
    }

    /// <summary>
    /// Get license from storage that match with product key, return null if not found
    /// </summary>
    /// <param name="productKey">exact product key string</param>
    public static T? GetCache(string productKey, string overrideLicenseFolder = "")
    {
        // The path depends only on the key, the prefix and Name, so a lookup finds only a file
        // written under the same key and the same prefix.
        string filename = GetLicenseFilename(productKey, overrideLicenseFolder);
        var model = Load(filename);
        if (model is null)
            return default;

        // A record that loads and has not expired is still refused here unless it is a production
        // key.
        if (!model.IsProductionKey)
        {
            Log($"{Name} License Key Expired", ConsoleColor.DarkYellow);
            model = null;
            return model;
        }
        return model;
    }

    /// <summary>
    /// Load license from file in storage
    /// </summary>
    /// <param name="fullFilename">license full file path</param>
    /// <returns>License object or NULL if not found, invalid or expired</returns>
    public static T? Load(string fullFilename)
    {
        if (!File.Exists(fullFilename))
        {
            Log($"{Name} License Key not exists ", ConsoleColor.DarkYellow);
            return default;
        }

        // Both readers return null on an I/O or decryption error, and ModelFromJson then turns
        // that null into a null result.
        var json = IsAutoLoadFromFile ? LoadFromEncryptedFile(fullFilename) : LoadPlainText(fullFilename);
        var model = (T?)ModelFromJson(json);
        if (model is null)
            return default;

        // Expired records are refused, but the file stays on disk.
        if (model.IsExpired)
        {
            Log($"{Name} License Key Expired", ConsoleColor.DarkYellow);
            return default;
        }

        // Set only on success. The instance Remove() deletes this path.
        model.LoadedFilePath = fullFilename;
        return model;
    }

    /// <summary>
    /// Write license to <see cref="GetStoragePath"/>
    /// </summary>
    public void SaveLicense()
    {
        // ProductName stands in for the product key in the file name, so without it there is no
        // file to write.
        if (string.IsNullOrEmpty(ProductName))
        {
            Log($"{Name} License Key is not valid", ConsoleColor.DarkYellow);
            return;
        }
        string filename = GetLicenseFilename(ProductName, OverrideLicenseFolder);
        SaveLicense(filename);
    }

    /// <summary>
    /// Write license to specified file
    /// </summary>
    /// <param name="filename">full file path</param>
    public void SaveLicense(string filename)
    {
        // This check repeats here because callers may pass their own path directly.
        if (string.IsNullOrEmpty(ProductName))
        {
            Log($"{Name} License Key is not valid", ConsoleColor.DarkYellow);
            return;
        }
        // LastCheck is set before the checksum is computed and the record serialized, so the file
        // holds the new time and a checksum taken after it.
        LastCheck = DateTime.UtcNow;

        Checksum = CalcCecksum();
        var json = ModelToJson();

        if (string.IsNullOrEmpty(json))
        {
            Log($"{Name} License Key could not be serialized", ConsoleColor.DarkYellow);
            return;
        }

        // The same attribute picks the format when loading, so T has to keep it unchanged or its
        // earlier files are read the wrong way.
        if (IsAutoLoadFromFile)
        {
            SaveLicenseEncrypted(json, filename);
            LoadedFilePath = filename;
        }
        else
        {
            SaveLicenseFile(json, filename);
            LoadedFilePath = filename;
        }
    }

    public static T? ModelFromJson(string? json)
    {
        // Only null is caught here. A string that fails to parse is caught below, and the JSON
        // literal "null" comes back as a null model.
        if (json == null)
        {
            Log($"{Name} License Key is empty", ConsoleColor.DarkYellow);
            return default;
        }

        try
        {
            var model = JsonConvert.DeserializeObject<T>(json);
            return model;
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"{Name} License Key", $": invalid format / corrupt file. ", ex.Message, $", license key will be deleted from application storage and re-create after you start application agains"
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
            return default;
        }
    }

    public string ModelToJson()
    {
        // Fields marked JsonIgnore, such as LoadedFilePath and OverrideLicenseFolder, are left
        // out, so they are not restored on load.
        return JsonConvert.SerializeObject(this, Formatting.None);
    }

    /// <summary>
    /// Delete all license file in license storage
    /// </summary>
    public static void PurgeLicenseCache()
    {
        var folder = GetStoragePath();
        if (!Directory.Exists(folder))
        {
            Log($"License directory - {folder} - not exists ", ConsoleColor.DarkYellow);
            return;
        }
        // A file that cannot be deleted is logged and skipped, and the loop goes on to the rest.
        var files = Directory.GetFiles(folder);
        for (int i = 0; i < files.Length; i++)
        {
            var file = files[i];
            try
            {
                File.Delete(file);
            }
            catch (Exception ex)
            {
                string[] messages = [
                     $"License - {file} - ", ex.Message, $", license file will be deleted from application storage and re-create after you start application again"
                ];
                Log(string.Concat(messages), ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Delete all license file in license storage for specific model
    /// </summary>
    public static void PurgeCache()
    {
        var folder = GetStoragePath();
        if (!Directory.Exists(folder))
        {
            Log($"License directory - {folder} - not exists ", ConsoleColor.DarkYellow);
            return;
        }
        var files = Directory.GetFiles(folder);
        for (int i = 0; i < files.Length; i++)
        {
            var file = files[i];
            try
            {
                // Only files whose names end in this model's suffix are deleted. Files of other
                // models stay.
                if (file != null 
                    && File.Exists(file) 
                    && file.EndsWith(Model<T>.Name + "." + LicenseFileExtension))
                    File.Delete(file);
            }
            catch (Exception ex)
            {
                string[] messages = [
                     $"License - {file} - ", ex.Message, $", license file will be deleted from application storage and re-create after you start application again"
                ];
                Log(string.Concat(messages), ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Remove (delete) license file from license storage determined from <see cref="Model{T}.Name"/> and the product key, 
    /// Model<T>.Name is determined from <see cref="ModelNameAttribute"/>, if not found, it will be used model name without "Model"
    /// </summary>
    public static void Remove(string? productKey, string overrideLicenseFolder = "")
    {
        // Null or empty keys are refused here. The filename builder would otherwise put "unknown"
        // in the name.
        if (string.IsNullOrEmpty(productKey))
        {
            Log($"{Name} Remove productKey is empty ", ConsoleColor.DarkYellow);
            return;
        }
        string filename = GetLicenseFilename(productKey, overrideLicenseFolder);
        if (!File.Exists(filename))
        {
            Log($"License - {filename} - not exists ", ConsoleColor.DarkYellow);
            return;
        }
        try
        {
            File.Delete(filename);
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"License - {filename} - ", ex.Message, $", license file will be deleted from application storage and re-create after you start application again"
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Delete license file that relate to this object
    /// </summary>
    public void Remove()
    {
        // Empty until this instance has been loaded from a file or saved to one.
        if (string.IsNullOrEmpty(LoadedFilePath))
        {
            Log("License Remove LoadedFilePath is empty", ConsoleColor.DarkYellow);
            return;
        }
        if (!File.Exists(LoadedFilePath))
        {
            Log($"License - {LoadedFilePath} - not exists ", ConsoleColor.DarkYellow);
            return;
        }
        try
        {
            File.Delete(LoadedFilePath);
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"License - {LoadedFilePath} - ", ex.Message, $", license file will be deleted from application storage and re-create after you start application again"
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
    }


    static string GetStoragePath()
    {
        var storage = LicenseStorage.GetStorageFolder(StorageEnv);
        return storage;
    }

    static string BuildLicenseFileName(string? productKey, string? overrideLicenseFolder)
    {
        // An empty or null prefix adds nothing. Key "K", prefix "", Name "Foo" gives "K.Foo..lic",
        // and a null key becomes "unknown.Foo..lic".
        string prefix = string.IsNullOrEmpty(overrideLicenseFolder) ? "" : overrideLicenseFolder + ".";
        return string.Concat(prefix, productKey ?? "unknown", ".", Name, ".", LicenseFileExtension);
    }

    /// <summary>
    /// Full path of the license file for this object
    /// </summary>
    public string GetLicenseFilename()
    {
        // Uses ProductName as the product key, the same way SaveLicense() does.
        return GetLicenseFilename(ProductName, OverrideLicenseFolder);
    }

    static string GetLicenseFilename(string? productKey, string? overrideLicenseFolder)
    {
        string licenseFolder = GetStoragePath();
        string licenseFile = Path.Combine(licenseFolder, BuildLicenseFileName(productKey, overrideLicenseFolder));
        return licenseFile;
    }

    /// <summary>
    /// Load from Encrypted file.
    /// </summary>
    static string? LoadFromEncryptedFile(string fullFilename)
    {
        try
        {
            // The whole file is read into one buffer and handed to LicenseStorage, which gives
            // back the decrypted JSON.
            using (var fs = new FileStream(fullFilename, FileMode.Open))
            {
                var buff = new byte[fs.Length];
                fs.Read(buff, 0, buff.Length);
                return LicenseStorage.ReadPasswordAndDecryptData(buff);
            }
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"Load {Name} License File is failed. ", ex.Message
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
        return default;
    }

    /// <summary>
    /// Load from plain text file.
    /// </summary>
    static string? LoadPlainText(string fullFilename)
    {
        try
        {
            return File.ReadAllText(fullFilename);
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"Load {Name} License File is failed. ", ex.Message
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
        return default;
    }

    /// <summary>
    /// Save to Encrypted file.
    /// </summary>
    static void SaveLicenseEncrypted(string raw, string filename)
    {
        // Encryption runs outside the try block, so its exceptions reach the caller. Only write
        // errors are caught here.
        var encrypted = LicenseStorage.EncryptAndWritePassword(raw);
        try
        {
            // FileMode.Create replaces any existing file. This path does not create missing
            // folders, unlike the plain-text writer.
            using (var fs = new FileStream(filename, FileMode.Create))
            {
                fs.Write(encrypted, 0, encrypted.Length);
            }
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"Save License File to {filename} is failed. ", ex.Message
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Save to Plain text file.
    /// </summary>
    void SaveLicenseFile(string raw, string filename)
    {
        try
        {
            var directory = Path.GetDirectoryName(filename);
            // The loop runs at most once. It creates the parent folder only when a directory part
            // exists and is missing.
            while (true)
            {
                if (string.IsNullOrEmpty(directory))
                    break;

                if (Directory.Exists(directory))
                    break;

                Directory.CreateDirectory(directory);
                break;
            }

            // Overwrites an existing file with the new JSON.
            File.WriteAllText(filename, raw);
        }
        catch (Exception ex)
        {
            string[] messages = [
                 $"Save License File to {filename} is failed. ", ex.Message
            ];
            Log(string.Concat(messages), ConsoleColor.DarkYellow);
        }
    }
}
