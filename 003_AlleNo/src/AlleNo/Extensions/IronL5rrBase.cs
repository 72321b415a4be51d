using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using IronSoftware;
using Newtonsoft.Json;

#nullable enable
namespace AlleNo.Extensions;

/// <summary>
/// Represents an abstract base class for licensing or registration objects, providing common properties and methods
/// for managing license information, serialization, and persistence.
/// </summary>
/// <remarks>Derived classes implement specific licensing schemes or types of license objects by defining
/// provider-specific checksums. The base class offers standardized handling for serialization to
/// and from JSON and encoded files, expiration checks, and license checksum management. Typical usage involves
/// creating or loading license objects and persisting or removing them as needed.</remarks>
/// <typeparam name="T">The concrete type that implements the licensing logic and inherits from IronL5rrBase. Must be a class.</typeparam>
[Obfuscation(Exclude = true, Feature = "renaming")]
internal abstract class IronL5rrBase<T> where T : IronL5rrBase<T>
{
    /// <summary>
    /// Static fields of a generic class exist once per closed type T. Every T gets the same values
    /// from the static constructor.
    /// </summary>
    public static readonly string ExtensionFile;
    public static readonly string BackupExtension;
    public static readonly string BackupExtensionWithDot;

    protected IronL5rrBase() { }

    static IronL5rrBase()
    {
        ExtensionFile = "ironlic";
        BackupExtension = "ironlicbak";
        BackupExtensionWithDot = "." + BackupExtension;
    }

    /// <summary>
    /// Gets the checksum value derived from the current state of the object.
    /// </summary>
    /// <remarks>The checksum is a string representation calculated from provider-specific checksum data.
    /// It is stored with the license when the license information is updated.</remarks>
    public abstract string ChecksumString();

    /// <summary>
    /// Checks if the license is a valid license or a helper license
    /// </summary>
    [JsonIgnore]
    public abstract bool IsHelperLicense { get; }

    [field: Obfuscation(Exclude = true)] 
        [JsonProperty("LicenseKey")] public string? LicenseKey { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] set; }

    [JsonProperty("ProductName")]
    
    [field: Obfuscation(Exclude = true)] 
        public string? ProductName { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] set; }

    [JsonProperty("ExpirationDate")]
    
    [field: Obfuscation(Exclude = true)] 
        public DateTime? ExpirationDate { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] set; }

    [JsonProperty("LastCheck")]
    
    [field: Obfuscation(Exclude = true)] 
        public DateTime? LastCheck { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] set; }

    /// <summary>
    /// The obfuscated embedded value, this is what is checked
    /// </summary>
    [JsonProperty("Checksum")]
    
    [field: Obfuscation(Exclude = true)] 
        public string? Checksum { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] set; }

    [JsonIgnore]
    
    [field: Obfuscation(Exclude = true)] 
        public string? FilePath { [Obfuscation(Exclude = true)] get; [Obfuscation(Exclude = true)] private set; }

    /// <summary>
    /// A generic iron module license getter
    /// </summary>
    [JsonIgnore]
    public virtual string moduleName { get; set; } = "";

    /// <summary>
    /// Checks if an object has properties set from a json file 
    /// </summary>
    [JsonIgnore]
    public static bool IsJsonFile
    {
        get
        {
            // inherit: true lets an attribute on a base class of T apply. With no attribute the
            // type uses the encoded format.
            var attributes = typeof(T).GetCustomAttributes(typeof(JsonFileAttribute), inherit: true);
            if (attributes.Length > 0)
            {
                return ((JsonFileAttribute)attributes.First()).IsJsonFile;
            }
            return false;
        }
    }

    /// <summary>
    /// Gets the module name used in the names of the license files.
    /// </summary>
    /// <remarks>Inheriting classes can set this name with an attribute. If no attribute is present,
    /// the class name without its prefix is used.</remarks>
    [JsonIgnore]
    public static string LicenseModuleFileName
    {
        get
        {
            // inherit: true lets a base class of T supply the module name for its derived types.
            var attributes = typeof(T).GetCustomAttributes(typeof(LicenseModuleNameAttribute), inherit: true);
            if (attributes.Length == 0)
            {
                // Replace removes every occurrence of the prefix, not just a leading one. A type
                // named IronL5rrExcel with no attribute yields "Excel".
                return typeof(T).Name.Replace("IronL5rr", "");
            }

            return ((LicenseModuleNameAttribute)attributes.First()).LibraryName;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the license has expired based on the current UTC date.
    /// </summary>
    [JsonIgnore]
    public bool IsExpired => ExpirationDate < DateTime.UtcNow;

    /// <summary>
    /// Checks if the cache file has expired, beyond 3 days
    /// </summary>
    [JsonIgnore]
    public virtual bool IsCacheExpired
    {
        get
        {
            // A license with no recorded check counts as not expired here.
            if(LastCheck == null)
                return false; 
            var startvalue = LastCheck;
            // The comparison is strict. With now at 10:00 UTC on day 10, a LastCheck before 10:00
            // on day 7 is expired, and one at exactly 10:00 on day 7 is not.
            var nudgeValue = DateTime.UtcNow.AddDays(-3);
            return startvalue < nudgeValue;
        }
    }

    /// <summary>
    /// Loads all valid license objects from the license files in the configured directory.
    /// </summary>
    /// <remarks>Only license files that pass validation are included in the returned collection. If the
    /// directory does not exist or contains no valid license files, an empty list is returned. This method does not
    /// throw exceptions for common file access errors; any issues are logged.</remarks>
    /// <returns>A list of T instances representing valid licenses found in the license directory. The list is empty if no valid
    /// licenses are present or the directory does not exist.</returns>
    public static List<T> Load()
    {
        var licensePath = GetLicenseDirectory();

        if (!Directory.Exists(licensePath))
        {
            Logger.Log($"License directory not found at: {licensePath}", ConsoleColor.Red);
            // Callers always get a list, empty when the folder is missing.
            return [];
        }
        
        var results = new List<T>();
        // Files are matched by the suffix "<module>.ironlic" only, so backups ending in
        // ".ironlicbak" and other modules' files are not loaded.
        var files = Directory.GetFiles(licensePath)
            .Where(f => f.EndsWith(LicenseModuleFileName + '.' + ExtensionFile))
            .ToList();

        foreach (var filePath in files)
        {
            var license = LoadLicense(filePath);
            // Expired and unreadable files have already become null in LoadLicense. Helper
            // licenses are read but left out of the result.
            if (license != null && !license.IsHelperLicense)
            {
                results.Add(license);
            }
        }

        return results;
    }

    /// <summary>
    /// Loads a license object from the specified license key and checksum.
    /// </summary>
    /// <param name="licenseKey">The license key used to locate the corresponding license file.</param>
    /// <param name="checksum">An optional checksum that is part of the license file name.</param>
    /// <returns>An instance of type T representing the loaded license, or <see langword="null"/> if the file does not
    /// exist, the license is not valid or it is a helper license.</returns>
    [return: MaybeNull]
    public static T LoadFromLicense(string licenseKey, string checksum = "")
    {
        var filePath = GetFilePath(licenseKey, checksum);
        var licence = LoadLicense(filePath);
        if (licence == null)
        {
            return default;
        }

        // Unlike Load, which skips helper licenses without a message, this path logs the
        // rejection.
        if (licence.IsHelperLicense)
        {               
            Logger.Log($"The license file for {LicenseModuleFileName} is a helper license. Please provide a valid license.", ConsoleColor.Red);
            return default;
        }
        return licence;
    }

    /// <summary>
    /// Loads and validates a license from the specified file path.
    /// </summary>
    /// <remarks>If the file does not exist, cannot be read or the license has expired, the method
    /// returns null. Log messages are recorded for these conditions.</remarks>
    /// <param name="filePath">The path to the license file to load.</param>
    /// <returns>An instance of T representing the loaded license if the file is valid and not expired; otherwise, null.</returns>
    public static T? LoadLicense(string filePath)
    {
        if (!File.Exists(filePath))
        {
            Logger.Log($"The license file for {LicenseModuleFileName} not found at this path: {filePath}", ConsoleColor.Red);
            return default;
        }

        // The storage format comes from JsonFileAttribute on the type, not from the file's
        // content, so every file of a type is read the same way. Either reader returns null on
        // failure, and FromJson then returns null, so this method never throws for unreadable
        // content.
        var contentString = IsJsonFile ? ReadLicenseJson(filePath) : ReadEncodedLicense(filePath);
        IronL5rrBase<T>? licence = FromJson(contentString);
        if (licence == null)
        {
            return default;
        }

        if (licence.IsExpired)
        {
            Logger.Log($"The license file for {LicenseModuleFileName} has expired at {licence.ExpirationDate}", ConsoleColor.Red);
            return default;
        }

        // FilePath is set only after the expiry check, so it is only ever set here for a license
        // that was read and not expired. deleteFromFilePath deletes by this path.
        licence.FilePath = filePath;
        return (T)licence;
    }

    /// <summary>
    /// Updates the license information, including checksum and last check timestamp, and saves it to disk.
    /// </summary>
    /// <remarks>Logs an error if the license key is missing.</remarks>
    public void UpdateLicenseInformation()
    {
        // The checksum is computed once here for the file name and again when the overload stores
        // it.
        if(string.IsNullOrEmpty(LicenseKey))
        {
            Logger.Log($"License key is not set for {LicenseModuleFileName}. Please set the license key", ConsoleColor.Red);
            return;
        }
        
        // The file name embeds the current checksum, so when the checksum changes a new file is
        // written and a file under the old checksum is left in place.
        var filePath = GetFilePath(LicenseKey, ChecksumString());
        UpdateLicenseInformation(filePath);
    }
    

    /// <summary>
    /// Updates the license information, including checksum and last check timestamp, and saves it to the given path.
    /// </summary>
    /// <remarks>Logs errors if the license key or file path is missing. File write errors are logged.</remarks>
    public void UpdateLicenseInformation(string? path)
    {
        if (string.IsNullOrEmpty(LicenseKey))
        {
            Logger.Log($"License key is not set for {LicenseModuleFileName}. Please set the license key", ConsoleColor.Red);
            return;
        }

        // LastCheck and Checksum are set before ToJson so the written file carries the new values.
        // They stay changed on this object even when the path check below returns without writing.
        LastCheck = DateTime.UtcNow;
        Checksum = ChecksumString();
        var licenseDefinition = ToJson();

        // A missing path returns before anything is written, so FilePath keeps its earlier value.
        if (string.IsNullOrEmpty(path))
        {
            Logger.Log($"License path is not set for {LicenseModuleFileName}. That is odd, the license has been fetched, unexpected state", ConsoleColor.Red);
            return;
        }
        
        if (IsJsonFile)
        {
            StoreLicense(licenseDefinition, path);
            FilePath = path;
        }
        else
        {
            StoreEncryptedLicense(licenseDefinition, path);
            FilePath = path;
        }
    }

    [return: MaybeNull]
    public static T FromJson(string? json)
    {
        if(json == null)
        {
            return default;
        }

        try
        {
            // JSON text "null" deserializes to null rather than throwing. FilePath is not in the
            // JSON, so a deserialized license has no path until LoadLicense sets it.
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error deserializing license for {LicenseModuleFileName}: {ex.Message}. Please check your license", ConsoleColor.Red);
        }

        return default;
    }

    public string ToJson()
    {
        // Serializes the runtime type, so derived-class properties are written too. Members marked
        // JsonIgnore, such as FilePath and moduleName, are left out.
        return JsonConvert.SerializeObject(this, Formatting.None);
    }

    /// <summary>
    /// Deletes all files located in the designated license directory.
    /// </summary>
    /// <remarks>If an error occurs while deleting any file, the error is logged and execution continues with the
    /// next file. This method does not throw exceptions for file deletion failures.</remarks>
    public static void DeleteAllFiles()
    {
        var licensePath = GetLicenseDirectory();
        if (!Directory.Exists(licensePath))
        {
            Logger.Log($"License directory not found at: {licensePath}", ConsoleColor.Red);
            return;
        }

        // Every file in the folder is deleted, including other modules' licenses and backups, not
        // only files of this type.
        var files = Directory.GetFiles(licensePath);
        for (int i = 0; i < files.Length; i++)
        {
            var filePath = files[i];
            try
            {
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error deleting license file at {filePath}: {ex.Message}", ConsoleColor.Red);
            }
        }
    }

    /// <summary>
    /// Deletes the license files of this license type located in the directory returned by GetLicenseDirectory().
    /// </summary>
    /// <remarks>If the directory does not exist, no action is taken. Exceptions encountered while deleting
    /// individual files are logged, but do not interrupt the operation on other files.</remarks>
    public static void DeleteExpiredLicenses()
    {
        var licensePath = GetLicenseDirectory();
        if (!Directory.Exists(licensePath))
        {
            Logger.Log($"License directory not found at: {licensePath}", ConsoleColor.Red);
            return;
        }

        var files = Directory.GetFiles(licensePath);
        for (var i = 0; i < files.Length; i++)
        {
            var filePath = files[i];
            try
            {
                // Only files ending in "<module>.ironlic" are deleted, so other modules' licenses
                // and backups stay. File.Exists rechecks in case a file is gone since the listing.
                if (!File.Exists(filePath) || !filePath.EndsWith(LicenseModuleFileName + '.' + ExtensionFile))
                {
                    continue;
                }

                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error deleting license file at {filePath}: {ex.Message}", ConsoleColor.Red);
            }
        }
    }

    /// <summary>
    /// Deletes the license file associated with the specified license key and checksum, if it exists.
    /// </summary>
    /// <remarks>If an error occurs while deleting the file, the error is logged. No exception is thrown if
    /// the file does not exist.</remarks>
    /// <param name="licenseKey">The license key used to identify the license file to delete.</param>
    /// <param name="checksum">An optional checksum that is part of the license file name.</param>
    public static void DeleteFromLicense(string? licenseKey, string checksum = "")
    {
        if (string.IsNullOrEmpty(licenseKey)) {
            Logger.Log($"License key is not set for {LicenseModuleFileName}. Please set the license key and then try deleting the license", ConsoleColor.Red);
            return;
        }

        var filePath = GetFilePath(licenseKey, checksum);
        // File.Delete does not throw for a missing file, so this check exists to log the case.
        if (!File.Exists(filePath))
        {
            Logger.Log($"License file not found at: {filePath}", ConsoleColor.Red);
            return;
        }

        try
        {
            File.Delete(filePath);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error deleting license file at {filePath}: {ex.Message}", ConsoleColor.Red);
        }
    }

    /// <summary>
    /// Deletes the license file from the file system if it exists and a valid file path is set.
    /// </summary>
    /// <remarks>If the license file path is not set or the file does not exist, the method exits without
    /// performing any action. Logging is used to indicate failure cases. This method does not throw
    /// exceptions for file deletion errors; such errors are logged instead.</remarks>
    public void deleteFromFilePath()
    {
        if (string.IsNullOrEmpty(FilePath))
        {
            Logger.Log("License file path is not set. Please set the license file path and then try deleting the license", ConsoleColor.Red);
            return;
        }

        // File.Delete does not throw for a missing file, so this check exists to log the case.
        if (!File.Exists(FilePath))
        {
            Logger.Log($"License file not found at this path: {FilePath}", ConsoleColor.Red);
            return;
        }

        try
        {
            File.Delete(FilePath);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error deleting license file at {FilePath}: {ex.Message}", ConsoleColor.Red);
        }
    }

    /// <summary>
    /// Retrieves the directory path where license files are stored.
    /// </summary>
    /// <returns>A string containing the full path to the license storage directory.</returns>
    private static string GetLicenseDirectory()
    {
        return LicenseStorage.ResolveDirectory(@"..\..\..\..\..\..\..\..\Registry\Linux\Development\Daily Builds\License\");
    }

    private static string GetFileNameWithLicenseNameChecksumAddOn(string? licenseKey, string checksum)
    {
        // File name layout is "[checksum.]key.module.ironlic". For checksum "abc", key "K1" and
        // module "Excel" this gives "abc.K1.Excel.ironlic". An empty checksum gives
        // "K1.Excel.ironlic", and a null key becomes the literal part "NONE".
        var checksumPart = string.IsNullOrEmpty(checksum) ? "" : checksum + ".";
        var keyPart = licenseKey ?? "NONE";
        return checksumPart + keyPart + "." + LicenseModuleFileName + "." + ExtensionFile;
    }

    public string GetUnverifiedFilePath()
    {
        return GetFilePath(ProductName, moduleName);
    }
    
    /// <summary>
    /// Constructs the full file path for the license file based on the specified license key and checksum.
    /// </summary>
    /// <param name="licenseKey">The license key used to identify the license file.</param>
    /// <param name="checksum">An optional checksum value to include in the file name. If empty, the license file name is generated without a checksum.</param>
    /// <returns>A string containing the full path to the license file in the designated license directory.</returns>
    private static string GetFilePath(string? licenseKey, string checksum)
    {
        var directory = GetLicenseDirectory();
        string fileName = GetFileNameWithLicenseNameChecksumAddOn(licenseKey, checksum);
        string fullPath = Path.Combine(directory, fileName);
        return fullPath;
    }

    /// <summary>
    /// Reads the license file at the specified path, returning its decoded text content as a string.
    /// </summary>
    /// <remarks>This method does not throw exceptions for I/O, access, or security errors; all such errors
    /// are logged, and the method returns null.</remarks>
    /// <param name="filePath">The full path to the license file to read.</param>
    /// <returns>A string containing the decoded contents of the license file if the read operation succeeds; otherwise,
    /// null.</returns>
    [return: MaybeNull]
    private static string ReadEncodedLicense(string filePath)
    {
        try
        {
            // FileMode.Open throws for a missing file, and that is caught and logged. The buffer
            // is sized from the file length so the whole file is handed to Decode.
            using var fileStream = new FileStream(filePath, FileMode.Open);
            var buffer = new byte[fileStream.Length];
            fileStream.Read(buffer, 0, buffer.Length);
            return LicenseStorage.Decode(buffer);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error reading and parsing license file for {LicenseModuleFileName} at {filePath}: {ex.Message}. Please check your license", ConsoleColor.Red);
        }

        return default;
    }

    [return: MaybeNull]
    private static string ReadLicenseJson(string filePath)
    {
        try
        {
            return File.ReadAllText(filePath);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error reading and parsing license file for {LicenseModuleFileName} at {filePath}: {ex.Message}. Please check your license", ConsoleColor.Red);
        }

        return default;
    }

    /// <summary>
    /// Writes the specified license data to an encoded file at the given path.
    /// </summary>
    /// <remarks>The method does not throw exceptions for common file I/O or access errors; instead, it logs any error
    /// messages encountered during the write operation.</remarks>
    /// <param name="licenseData">The contents of the license to be encoded and stored.</param>
    /// <param name="filePath">The path to the file where the encoded license data will be saved. The file will be created if it does not
    /// exist; otherwise, it will be overwritten.</param>
    private static void StoreEncryptedLicense(string licenseData, string filePath)
    {
        // Encode runs outside the try, so an exception from it reaches the caller. Only stream
        // errors are logged.
        byte[] bytes = LicenseStorage.Encode(licenseData);
        try
        {
            // FileMode.Create truncates an existing file. The folder is not created here, so a
            // missing folder makes the constructor throw, and that is logged.
            using var fileStream = new FileStream(filePath, FileMode.Create);
            fileStream.Write(bytes, 0, bytes.Length);
        }
        catch (Exception ex)
        {
            Logger.Log($"Error writing license file for {LicenseModuleFileName} at {filePath}: {ex.Message}. Please check that you have the permission to write the licence in this directory, or contact support if it persists", ConsoleColor.Red);
        }
    }

    /// <summary>
    /// Writes the specified license data to the given file path, creating any necessary directories.
    /// </summary>
    /// <remarks>If the directory specified in the path does not exist, it will be created automatically. Any
    /// exceptions encountered during file writing are logged, and the method does not throw exceptions to the
    /// caller.</remarks>
    /// <param name="licenseData">The license information to be written to the file.</param>
    /// <param name="filePath">The fully qualified path where the license file will be saved. The directory will be created if it does not
    /// exist.</param>
    private void StoreLicense(string licenseData, string filePath)
    {
        try
        {
            var directory = Path.GetDirectoryName(filePath);
            // GetDirectoryName gives null or empty for a bare file name. The file is then written
            // relative to the current directory, and no folder is created.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            
            File.WriteAllText(filePath, licenseData);
        }
        catch (Exception ex)
        {
            Logger.Log("Error writing license file at " + filePath + ": " + ex.Message + ". Please check that you have the permission to write the licence in this directory, or contact support if it persists", ConsoleColor.Red);
        }
    }
}
