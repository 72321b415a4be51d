using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using IronSoftware;

namespace AlleNo.Extensions;

/// <summary>
/// Base runtime model for a license configuration file.
/// Provides common metadata, serialization, and persistence logic.
/// </summary>
internal abstract class LicenseConfig<T> where T : LicenseConfig<T>
{
    public static readonly string EXTENSION = ".json";

    public static readonly string JSON_FILE_NAME_SUFFIX = "-LicenseConfig";

    public static readonly string CHECK_SUFFIX = ".enc";

    [JsonIgnore]
    public abstract bool ChecksumVerified { get; }

    public abstract string GetIssuerSecret();

    // -----------------------------
    // PERSISTED FIELDS (CHECKSUM INCLUDED)
    // -----------------------------

    [JsonProperty("LicenseKey")]
    public string? LicenseKey { get; set; }

    [JsonProperty("ProductName")]
    public string? ProductName { get; set; }

    [JsonProperty("ExpirationDate")]
    public DateTime? ExpirationDate { get; set; }

    [JsonProperty("LastCheck")]
    public DateTime? LastCheck { get; set; }

    [JsonProperty("Checksum")]
    public string? Checksum { get; set; }

    // -----------------------------
    // RUNTIME-ONLY FIELDS
    // -----------------------------
    [JsonIgnore]
    public string? Location { get; private set; }

    /// <summary>
    /// Version is not persisted. It must be set before Save() to choose the versioned file name.
    /// </summary>
    [JsonIgnore]
    public virtual string Version { get; set; } = "";

    /// <summary>
    /// Determines whether license files of this model are read and written as raw byte streams,
    /// as declared on the model type. Returns false when nothing is declared.
    /// </summary>
    [JsonIgnore]
    public static bool UseByteStorage
    {
        get
        {
            var attribute = typeof(T).GetCustomAttributes(typeof(LicenseStorageAttribute), true);
            // Only the first attribute found is used, and inherited declarations count. With no
            // attribute the result is false.
            return attribute.Length > 0 && ((LicenseStorageAttribute)attribute.First()).UseByteStream;
        }
    }

    /// <summary>
    /// Gets the license file name suffix based on the active license model.
    /// </summary>
    [JsonIgnore]
    public static string JsonFileNameSuffix =>
        typeof(T).GetCustomAttributes(typeof(LicenseConfigAttribute), true).Length > 0
            ? ((LicenseConfigAttribute)typeof(T).GetCustomAttributes(typeof(LicenseConfigAttribute), true)
                .First()).Suffix
            : typeof(T).Name.Replace("LicenseConfig", "");

    /// <summary>
    /// Determines whether the current license has expired based on its expiration date.
    /// Returns true if ExpirationDate is set and is earlier than the current UTC time;
    /// otherwise, returns false.
    /// </summary>
    [JsonIgnore]
    public bool IsExpired => ExpirationDate is { } date && date < DateTime.UtcNow;

    /// <summary>
    /// Determines whether the license requires a cache refresh based on its expiration date or last check timestamp.
    /// </summary>
    [JsonIgnore]
    public virtual bool ShouldCacheRefresh
    {
        get
        {
            var deadline = DateTime.UtcNow.AddDays(LicenseConfig.CacheDurationDays);

            // A license with no expiration date always asks for a refresh, whatever its last check
            // time.
            return ExpirationDate switch
            {
                null => true,
                _ => LastCheck is null || LastCheck.Value < deadline
            };
        }
    }

    // -----------------------------
    // LOADING
    // -----------------------------

    /// <summary>
    /// Loads all license configurations of the current model from the license directory.
    /// </summary>
    /// <remarks>
    /// Only files whose names end with the model's suffix and extension are considered. Files that
    /// cannot be loaded or whose checksum is not verified are skipped.
    /// </remarks>
    public static List<T> LoadAllLicenses()
    {
        var directory = GetLicenseDirectory();

        // A missing directory yields an empty list rather than an exception.
        if (!Directory.Exists(directory))
        {
            Logger.Log("License directory not found: " + directory + ".", ConsoleColor.DarkYellow);
            return [];
        }
        var results = new List<T>();

        var files = Directory.GetFiles(directory);

        // This must match the ending built in GetJsonFileName, the suffix followed by "-.json". If
        // either side changes alone, saved files stop being found here and by
        // ClearAllSpecificLicenses.
        var licenseKeyFiles = files.Where(f =>
            f.EndsWith(JsonFileNameSuffix + "-" + EXTENSION)).ToList();


        foreach (var file in licenseKeyFiles)
        {
            var config = Load(file);
            // A file that fails to read, parse, or pass the expiry check comes back null. An
            // unverified checksum is dropped as well, so one bad file never stops the others from
            // loading.
            if (config is not null && config.ChecksumVerified)
            {
                results.Add(config);
            }
        }

        return results;
    }

    /// <summary>
    /// Loads and validates license information from a file associated with the specified product and version.
    /// </summary>
    /// <param name="licenseKey">The license key.</param>
    /// <param name="version">The version of the product for which the license is being loaded.</param>
    /// <returns>An instance of type T representing the license configuration if the license file is found and valid; otherwise,
    /// null.</returns>
    public static T? Load(string licenseKey, string? version = "")
    {
        var filePath = GetLicenseFilePath(licenseKey, version);

        var config = Load(filePath);

        if (config == null)
        {
            return default;
        }

        // This overload adds the checksum check on top of Load(filePath). A caller gets either a
        // config that is current and verified, or null.
        if (!config.ChecksumVerified)
        {
            Logger.Log("Checksum of " + JsonFileNameSuffix + " could not be verified. Returning default instance.", ConsoleColor.DarkYellow);
            return default;
        }

        return config;
    }

    /// <summary>
    /// Loads configuration from the specified file, if available and not expired.
    /// </summary>
    /// <returns>An instance of type T containing the loaded configuration if the file exists and the license has not expired; otherwise, null.</returns>
    public static T? Load(string filePath)
    {
        if (!File.Exists(filePath))
        {
            Logger.Log("No " + JsonFileNameSuffix + " file found. Returning default instance.", ConsoleColor.DarkYellow);
            return default;
        }
        // The storage mode is read from the model type, so every instance of T reads and writes
        // its files the same way.
        var content = UseByteStorage
            ? LoadJsonFile(filePath)
            : LoadDataFile(filePath);

        T? file = DeserializeDataFile(content);

        if (file == null)
        {
            return default;
        }

        // Expiry is checked here for every load path. Checksum verification is left to the
        // callers, so this overload alone can return an unverified config.
        if (file.IsExpired)
        {
            Logger.Log("No " + JsonFileNameSuffix + " file in force. The license has expired.", ConsoleColor.DarkYellow);
            return default;
        }

        // Location is assigned only after parsing and the expiry check succeed. Because of that,
        // Clear() on an instance can only target a file that loaded as a current license.
        file.Location = filePath;

        return file;
    }

    // -----------------------------
    // SAVING
    // -----------------------------

    /// <summary>
    /// Saves the license configuration to the file derived from the product name and version.
    /// </summary>
    public void Save()
    {
        // A product name is required because the file name is built from it. Without the check the
        // path would fall back to the "default" name part.
        if (string.IsNullOrEmpty(ProductName))
        {
            Logger.Log("Product name is null. Cannot save " + JsonFileNameSuffix + ".", ConsoleColor.DarkYellow);
            return;
        }
        var filePath = GetLicenseFilePath(ProductName, Version);

        Save(filePath);
    }

    /// <summary>
    /// Updates the last check time and checksum, then writes the license configuration to the specified file.
    /// </summary>
    public void Save(string filePath)
    {
        // This is repeated here because this overload can be called directly with any path, and
        // the saved record must still carry a product name.
        if (string.IsNullOrEmpty(ProductName))
        {
            Logger.Log("Product name is null. Cannot write " + JsonFileNameSuffix + ".", ConsoleColor.DarkYellow);
            return;
        }

        // Both values are set before ToJsonString, so the serialized text carries the new check
        // time and checksum. They are assigned on this instance even when the later write fails.
        LastCheck = DateTime.UtcNow;
        Checksum = GetIssuerSecret();

        var json = ToJsonString();

        if (string.IsNullOrEmpty(json))
        {
            Logger.Log("Failed to serialize " + JsonFileNameSuffix + ". Nothing was written.", ConsoleColor.DarkYellow);
            return;
        }

        // Location is updated in both branches even if the write helper caught an error and wrote
        // nothing.
        if (UseByteStorage)
        {
            WriteDataFile(json, filePath);
            Location = filePath;
            return;
        }

        WriteJsonFile(json, filePath);
        Location = filePath;
    }

    // -----------------------------
    // CLEAR
    // -----------------------------

    /// <summary>
    /// Removes all files from the license directory.
    /// </summary>
    /// <remarks>Every file in the directory is deleted, regardless of file name. Missing directories are
    /// logged; files that cannot be deleted are logged and skipped.</remarks>
    public static void ClearAllLicenses()
    {
        var directory = GetLicenseDirectory();

        if (!Directory.Exists(directory))
        {
            Logger.Log("License directory not found: " + directory + ".", ConsoleColor.DarkYellow);
            return;
        }

        var files = Directory.GetFiles(directory);

        foreach (var file in files)
        {
            try
            {
                // Every file in the directory is removed, including files of other models and
                // unrelated files. Errors on one file do not stop the rest.
                File.Delete(file);
            }
            catch (Exception ex)
            {
                Logger.Log("Failed to delete license file: " + file + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Removes all license configuration files for the current license model from the configured directory.
    /// </summary>
    /// <remarks>Only files whose names end with the current model's suffix and extension are removed.
    /// Other files in the directory are not affected. If the license directory does not exist, the method logs an error
    /// and returns without deleting any files.</remarks>
    public static void ClearAllSpecificLicenses()
    {
        var directory = GetLicenseDirectory();

        if (!Directory.Exists(directory))
        {
            Logger.Log("License directory not found: " + directory + ".", ConsoleColor.DarkYellow);
            return;
        }

        var files = Directory.GetFiles(directory);

        foreach (var file in files)
        {
            try
            {
                // The existence check is inside the try. A file that disappears between listing
                // and deletion is skipped, and any other failure is logged so the loop goes on
                // with the remaining files.
                if (!File.Exists(file) || !file.EndsWith(JsonFileNameSuffix + "-" + EXTENSION))
                {
                    continue;
                }

                File.Delete(file);
            }
            catch (Exception ex)
            {
                Logger.Log("Failed to delete license file: " + file + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Deletes the license file associated with the specified product and version, if it exists.
    /// </summary>
    /// <remarks>If the file does not exist, the method logs a message and returns.
    /// Exceptions thrown during file deletion are caught and logged, and the method does not throw.</remarks>
    public static void Clear(string? licenseKey, string? version = "")
    {
        // An empty key is refused rather than mapped to the "default" file name, so a missing key
        // cannot delete that file.
        if (string.IsNullOrEmpty(licenseKey))
        {
            Logger.Log("License key is required to clear " + JsonFileNameSuffix + ".", ConsoleColor.DarkYellow);
            return;
        }
        var filePath = GetLicenseFilePath(licenseKey, version);

        // A missing file is logged and treated as nothing to do. It is not an error.
        if (!File.Exists(filePath))
        {
            Logger.Log("License file does not exist for clearing: " + filePath + ".", ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(filePath);
        }
        catch (Exception ex)
        {
            Logger.Log("Failed to delete license file: " + filePath + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Deletes the license file this configuration was loaded from or saved to.
    /// </summary>
    /// <remarks>If no location is set or the file does not exist, the
    /// method logs a message and returns without performing any action. Any exceptions encountered while deleting the
    /// file are caught and logged; the method does not throw.</remarks>
    public void Clear()
    {
        if (string.IsNullOrEmpty(Location))
        {
            Logger.Log("License location is not set. Nothing to clear.", ConsoleColor.DarkYellow);
            return;
        }

        if (!File.Exists(Location))
        {
            Logger.Log("No license file to clear at " + Location + ".", ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(Location);
        }
        catch (Exception ex)
        {
            Logger.Log("Failed to delete license file: " + Location + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }
    }

    // -----------------------------
    // INTERNAL HELPERS
    // -----------------------------
    
    /// <summary>
    /// Returns the directory path where license files are stored.
    /// </summary>
    /// <returns>A string containing the full path to the application's license file directory.</returns>
    private static string GetLicenseDirectory()
    {
        var directory = Paths.ConfigDirectory("");
        return directory;
    }

    /// <param name="licenseKey">The name part used to generate the file name.</param>
    /// <param name="version">The version of the product for which the license path is requested. If empty, no version prefix is used.</param>
    /// <returns>A string containing the full file system path to the license file.</returns>
    private static string GetLicenseFilePath(string? licenseKey, string? version = "")
    {
        var result = Path.Combine(GetLicenseDirectory(), GetJsonFileName(licenseKey, version));
        return result;
    }

    /// <summary>
    /// Generates the license file name for the specified name part and version.
    /// </summary>
    /// <param name="licenseKey">The name part. If <see langword="null"/>, a default placeholder is used.</param>
    /// <param name="version">The version of the product. If empty, no version prefix is used.</param>
    /// <returns>A string containing the license file name for the specified name part and version.</returns>
    private static string GetJsonFileName(string? licenseKey = null, string? version = "")
    {
        // Worked example: version "1.2", key "ABC" and suffix "Excel" give "1.2-ABC-Excel-.json".
        // With an empty or null version the prefix is dropped, giving "ABC-Excel-.json". A null
        // key becomes "default". The dash before the extension is part of the pattern that the
        // directory-wide scans match on.
        var result = (string.IsNullOrEmpty(version) ? "" : version + "-") + (licenseKey ?? "default") + "-" + JsonFileNameSuffix + "-" + EXTENSION;
        return result;
    }
    /// <summary>
    /// This uses ProductName as the name part, the same as Save(), so it points to the file that
    /// Save() would write.
    /// </summary>
    public string GetLocalLicensePath()
    {
        var result = GetLicenseFilePath(ProductName, Version);
        return result;
    }

    /// <summary>
    /// Serializes the current instance to a JSON string representation.
    /// </summary>
    /// <returns>A JSON string representing the current object.</returns>
    public string ToJsonString()
    {
        // Properties marked JsonIgnore, such as Location, Version and the computed flags, are left
        // out. Only the persisted fields reach the file.
        var result = JsonConvert.SerializeObject(this, Formatting.None);
        return result;
    }

    private static string? LoadJsonFile(string filePath)
    {
        try
        {
            using var file = new FileStream(filePath, FileMode.Open);

            var data = new byte[file.Length];

            file.Read(data, 0, data.Length);

            return data.AsString();
        }
        catch (Exception ex)
        {
            Logger.Log("Error while reading license file for " + JsonFileNameSuffix + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }

        return null;
    }
    private static string? LoadDataFile(string filePath)
    {
        try
        {
            return File.ReadAllText(filePath);
        }
        catch (Exception ex)
        {
            Logger.Log("Error while reading license file for " + JsonFileNameSuffix + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }

        return null;
    }

    private static void WriteDataFile(string fileData, string targetPath)
    {
        var data = fileData.AsBytes();

        try
        {
            using var file = new FileStream(targetPath, FileMode.Create);

            file.Write(data, 0, data.Length);
        }
        catch (Exception ex)
        {
            Logger.Log("Error while writing license file to " + targetPath + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }
    }

    private void WriteJsonFile(string fileData, string targetPath)
    {
        try
        {
            var directoryPath = Path.GetDirectoryName(targetPath);
            // The loop body runs at most once and exits on the first break. It creates the
            // directory only when the path has a directory part that does not exist yet.
            while (true)
            {
                if (string.IsNullOrEmpty(directoryPath))
                    break;

                if (Directory.Exists(directoryPath))
                    break;

                Directory.CreateDirectory(directoryPath);

                break;
            }
            File.WriteAllText(targetPath, fileData);
        }
        catch (Exception ex)
        {
            Logger.Log("Error while writing license file to " + targetPath + ". Exception: " + ex.Message + ".", ConsoleColor.DarkYellow);
        }
    }

    /// <param name="json">A JSON string representation of the license file to deserialize.</param>
    /// <returns>An instance of type T representing the deserialized license file, or null if deserialization fails.</returns>
    public static T? DeserializeDataFile(string? json)
    {
        // Null content here means the read helper failed and already logged the error. This
        // returns null without trying to parse.
        if (json is null)
        {
            Logger.Log("Failed to deserialize license file for " + JsonFileNameSuffix + ". JSON is potentially null.", ConsoleColor.DarkYellow);
            return null;
        }

        try
        {
            // Any parse exception is caught below, so a corrupt file yields null instead of
            // throwing to the loaders.
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch (Exception ex)
        {
            Logger.Log("Failed to deserialize license file for " + JsonFileNameSuffix + ". Expected valid JSON. Exception: " + ex.Message + ". Returning default instance.", ConsoleColor.DarkYellow);
        }
        return null;
    }
}
