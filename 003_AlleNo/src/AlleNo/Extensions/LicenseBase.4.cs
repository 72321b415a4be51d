/*
 * Stores license records of a derived type TLicense as files in one storage directory. Each type
 * is saved either as JSON text or as bytes made from that JSON, and an attribute on the type picks
 * which. Save and SaveTo stamp LastCheck and Checksum, serialize the record, and write it to a
 * path that GetFilePath builds from a name, an optional prefix, the type name and FileExtension.
 * LoadFromFile reverses this and rejects expired records, while Load and LoadAll also require
 * IsValid. Saving, loading and deleting all share the same path building, so a record is only
 * found again under the same name and prefix. Most failures are logged and turned into null or an
 * early return rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// The self-referencing constraint lets the static loaders return the concrete license type, and
/// makes the final cast in LoadFromFile valid. Each closed generic type gets its own copy of every
/// static field.
/// </summary>
internal abstract class LicenseBase<TLicense> where TLicense : LicenseBase<TLicense>
{
    protected LicenseBase()
    {
    }

    /// <summary>
    /// Initialized once for each closed type, then used as the last part of every file name and in
    /// the suffix filters of LoadAll and ClearCurrentType.
    /// </summary>
    public static readonly string FileExtension = trjlaz.toqqnl(1188);
    public static readonly string AuxiliaryValue1;
    public static readonly string AuxiliaryValue2;

    [JsonIgnore]
    public abstract bool IsValid { get; }

    /// <summary>
    /// SaveTo calls this after it updates LastCheck and before it serializes, so the returned value
    /// is written into the file along with the rest of the record.
    /// </summary>
    public abstract string ComputeChecksum();

    /// <summary>
    /// This property is not serialized. Save uses it as the file-name prefix, so a record read back
    /// from disk has an empty prefix until the caller sets it again before calling Save.
    /// </summary>
    [JsonIgnore]
    public virtual string StoragePrefix
    {
        get => storagePrefix;
        set => storagePrefix = value;
    }

    [JsonProperty("LicenseKey")]
    public string? LicenseKey
    {
        get => licenseKey;
        set => licenseKey = value;
    }


    [JsonProperty("ProductName")]
    public string? ProductName
    {
        get => productName;
        set => productName = value;
    }

    [JsonProperty("ExpirationDate")]
    public DateTime? ExpirationDate
    {
        get => expirationDate;
        set => expirationDate = value;
    }

    [JsonProperty("LastCheck")]
    public DateTime? LastCheck
    {
        get => lastCheck;
        set => lastCheck = value;
    }

    [JsonProperty("Checksum")]
    public string? Checksum
    {
        get => checksum;
        set => checksum = value;
    }

    /// <summary>
    /// The private setter means this is set only by LoadFromFile and SaveTo. A record built in
    /// memory and never saved has no path, and Delete then does nothing.
    /// </summary>
    [JsonIgnore]
    public string? FilePath
    {
        get => filePath;
        private set => filePath = value;
    }

    /// <summary>
    /// This is computed by reflection on every access and is false when TLicense has no trjkzb
    /// attribute. Because inherit is true, an attribute on a base type of TLicense also counts.
    /// </summary>
    [JsonIgnore]
    public static bool IsBinaryStorage => typeof(TLicense).GetCustomAttributes(typeof(trjkzb), true).Length != 0
        ? ((trjkzb)typeof(TLicense).GetCustomAttributes(typeof(trjkzb), true).First()).dsxlxc
        : false;

    /// <summary>
    /// The trjkza attribute's sltaqq value is used when present. Otherwise the type's own name is
    /// used, with every occurrence of a fixed substring removed.
    /// </summary>
    [JsonIgnore]
    public static string LicenseTypeName => typeof(TLicense).GetCustomAttributes(typeof(trjkza), true).Length != 0
        ? ((trjkza)typeof(TLicense).GetCustomAttributes(typeof(trjkza), true).First()).sltaqq
        : typeof(TLicense).Name.Replace(trjlaz.toqqnl(12676), "");

    /// <summary>
    /// A record with no ExpirationDate never expires. One whose date is even a second before the
    /// current UTC time counts as expired.
    /// </summary>
    [JsonIgnore]
    public bool IsExpired => ExpirationDate.HasValue && ExpirationDate.Value < DateTime.UtcNow;

    [JsonIgnore]
    public virtual bool NeedsCheck
    {
        get
        {
            DateTime currentLimit;

            var now = DateTime.UtcNow;
            currentLimit = now.AddDays(5);

            return LastCheck.HasValue && LastCheck.Value < currentLimit;
        }
    }

    /// <summary>
    /// Reads every file of this type from the storage directory. It returns an empty list rather
    /// than null when the directory does not exist.
    /// </summary>
    public static List<TLicense> LoadAll()
    {
        Logger.Log($"{trjlaz.toqqnl(12712)}{LicenseTypeName}{trjlaz.toqqnl(12737)}", ConsoleColor.DarkYellow);

        var storagePath = GetStorageDirectory();
        if (!Directory.Exists(storagePath))
        {
            Logger.Log($"{trjlaz.toqqnl(12305)}{storagePath}{trjlaz.toqqnl(12383)}", ConsoleColor.DarkYellow);
            return new List<TLicense>();
        }

        var licenses = new List<TLicense>();
        // The match is only on the end of the file name, type name plus separator plus extension,
        // so the name and prefix part of a file can be anything.
        var licenseFiles = Directory.GetFiles(storagePath).Where(f => f.EndsWith($"{LicenseTypeName}{trjlaz.toqqnl(1216)}{FileExtension}")).ToList();

        foreach (var path in licenseFiles)
        {
            var license = LoadFromFile(path);
            // The property pattern rejects both null, from a missing, unreadable, unparsable or
            // expired file, and records whose IsValid is false. The log then reports loaded
            // records against files found.
            if (license is { IsValid: true }) licenses.Add(license);
        }

        Logger.Log(string.Format(trjlaz.toqqnl(12364), licenses.Count, LicenseTypeName) + string.Format(trjlaz.toqqnl(12399), licenseFiles.Count), ConsoleColor.DarkYellow);

        return licenses;
    }

    /// <summary>
    /// The file is located the same way Save does, so name and prefix must match those used when
    /// saving. It returns null when the file is missing, unreadable or expired, and also when
    /// IsValid is false.
    /// </summary>
    public static TLicense? Load(string name, string prefix = "")
    {
        var excelFilePath = "";

        Logger.Log($"{trjlaz.toqqnl(12417)}{LicenseTypeName}{trjlaz.toqqnl(12451)}", ConsoleColor.DarkYellow);

        excelFilePath = GetFilePath(name, prefix);
        var location = LoadFromFile(excelFilePath);
        if (location == null)
            return null;

        if (!location.IsValid)
        {
            Logger.Log(trjlaz.toqqnl(12496) + LicenseTypeName + trjlaz.toqqnl(12494), ConsoleColor.DarkYellow);
            return null;
        }

        Logger.Log($"{trjlaz.toqqnl(12496)}{LicenseTypeName}{trjlaz.toqqnl(12528)}", ConsoleColor.DarkYellow);
        return location;

    }

    public static TLicense? LoadFromFile(string path)
    {
        if (!File.Exists(path))
        {
            Logger.Log($"{trjlaz.toqqnl(3895)}{LicenseTypeName}{trjlaz.toqqnl(3873)}", ConsoleColor.DarkYellow);
            return null;
        }

        // ReadBinary and ReadText both return null on a read error, and Deserialize turns that
        // null into a null result here.
        var json = IsBinaryStorage ? ReadBinary(path) : ReadText(path);

        var license = (LicenseBase<TLicense>?)Deserialize(json);
        if (license == null) return null;

        // Expiry is checked before FilePath is set, so an expired record is never returned by any
        // of the loaders.
        if (license.IsExpired)
        {
            Logger.Log($"{trjlaz.toqqnl(3895)}{LicenseTypeName}{trjlaz.toqqnl(3953)}", ConsoleColor.DarkYellow);
            return null;
        }

        license.FilePath = path;

        return (TLicense)license;
    }

    /// <summary>
    /// Stores the license to the file derived from its product name.
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public void Save()
    {
        Logger.Log($"{trjlaz.toqqnl(3975)}{LicenseTypeName}{trjlaz.toqqnl(4010)}", ConsoleColor.DarkYellow);

        if (string.IsNullOrEmpty(this.ProductName))
        {
            Logger.Log($"{trjlaz.toqqnl(4058)}{LicenseTypeName}{trjlaz.toqqnl(3614)}", ConsoleColor.DarkYellow);
            throw new InvalidOperationException($"{trjlaz.toqqnl(4058)}{LicenseTypeName}{trjlaz.toqqnl(3612)}");
        }


        // The file name comes from ProductName, not LicenseKey, so two records with the same
        // product name, prefix and type overwrite each other.
        var storageKey = GetFilePath(this.ProductName, StoragePrefix);
        this.SaveTo(storageKey);
    }

    /// <summary>
    /// Signs the license and stores it to the given file.
    /// </summary>
    /// <param name="path">A path to store the license file.</param>
    /// <exception cref="InvalidOperationException"></exception>
    public void SaveTo(string path)
    {
        Logger.Log($"{trjlaz.toqqnl(3587)}{LicenseTypeName}{trjlaz.toqqnl(3676)}", ConsoleColor.DarkYellow);

        if (string.IsNullOrEmpty(this.ProductName))
        {
            Logger.Log(trjlaz.toqqnl(3696), ConsoleColor.DarkYellow);
            throw new InvalidOperationException($"{trjlaz.toqqnl(3807)}{LicenseTypeName}{trjlaz.toqqnl(3828)}");
        }

        // LastCheck is set before ComputeChecksum runs, so the checksum is computed with the new
        // timestamp in place. Serialization follows both steps, so the file holds the updated
        // values.
        this.LastCheck = DateTime.UtcNow;
        this.Checksum = ComputeChecksum();

        var json = Serialize();
        // The write helpers catch and log their own I/O errors, so SaveTo returns normally and
        // sets FilePath even when nothing was written.
        if (IsBinaryStorage)
            WriteBinary(json, path);
        else
            WriteText(json, path);

        this.FilePath = path;
    }

    public static TLicense? Deserialize(string? json)
    {
        Logger.Log($"{trjlaz.toqqnl(3335)}{LicenseTypeName}{trjlaz.toqqnl(3422)}", ConsoleColor.DarkYellow);

        if (json == null)
        {
            Logger.Log($"{trjlaz.toqqnl(3399)}{LicenseTypeName}{trjlaz.toqqnl(3430)}", ConsoleColor.DarkYellow);
            return null;
        }

        TLicense? license = null;
        try
        {
            // Any exception from the parser is caught and logged below, and null is returned
            // instead. A JSON text of null also deserializes to null.
            license = JsonConvert.DeserializeObject<TLicense>(json);
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(3399)}{LicenseTypeName}{trjlaz.toqqnl(3511)}{ex.Message}{trjlaz.toqqnl(3542)}", ConsoleColor.DarkYellow);
            return null;
        }

        return license;
    }

    public string Serialize()
    {
        Logger.Log($"{trjlaz.toqqnl(3520)}{LicenseTypeName}{trjlaz.toqqnl(3095)}", ConsoleColor.DarkYellow);

        // The runtime type is serialized, so properties of the derived class are included, while
        // properties marked JsonIgnore, such as FilePath and StoragePrefix, are left out.
        return JsonConvert.SerializeObject(this);
    }

    /// <summary>
    /// Deletes every file in the storage directory, whatever its type or extension. A failure on
    /// one file is logged and the loop goes on to the next.
    /// </summary>
    public static void ClearAll()
    {
        Logger.Log(trjlaz.toqqnl(3134), ConsoleColor.DarkYellow);

        var storagePath = GetStorageDirectory();
        if (!Directory.Exists(storagePath))
        {
            Logger.Log($"{trjlaz.toqqnl(3160)}{storagePath}{trjlaz.toqqnl(3142)}", ConsoleColor.DarkYellow);
            return;
        }

        var files = Directory.GetFiles(storagePath);
        foreach (var path in files)
        {
            try
            {
                File.Delete(path);
                Logger.Log($"{trjlaz.toqqnl(3191)}{path}{trjlaz.toqqnl(3181)}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"{trjlaz.toqqnl(3179)}{path}{trjlaz.toqqnl(3213)}{ex.Message}{trjlaz.toqqnl(3181)}", ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Clears the cached license files of the current license type.
    /// </summary>
    public static void ClearCurrentType()
    {
        Logger.Log($"{trjlaz.toqqnl(3249)}{LicenseTypeName}{trjlaz.toqqnl(3322)}", ConsoleColor.DarkYellow);

        var storagePath = GetStorageDirectory();
        if (!Directory.Exists(storagePath))
        {
            Logger.Log($"{trjlaz.toqqnl(3314)}{storagePath}{trjlaz.toqqnl(2948)}", ConsoleColor.DarkYellow);
            return;
        }

        var files = Directory.GetFiles(storagePath);
        foreach (var path in files)
        {
            try
            {
                // Only files whose names end in this type's suffix are deleted. The existence
                // check skips files removed since the directory was listed.
                if (File.Exists(path) == false || !path.EndsWith($"{LicenseTypeName}{trjlaz.toqqnl(2997)}{FileExtension}"))
                    continue;

                File.Delete(path);
                Logger.Log($"{trjlaz.toqqnl(2978)}{path}{trjlaz.toqqnl(3032)}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"{trjlaz.toqqnl(3030)}{path}{trjlaz.toqqnl(3064)}{ex.Message}{trjlaz.toqqnl(3032)}", ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Deletes the desired license file.
    /// </summary>
    /// <param name="name">Name the license file is stored under.</param>
    public static void DeleteByName(string name, string prefix = "")
    {
        Logger.Log($"{trjlaz.toqqnl(3041)}{LicenseTypeName}{trjlaz.toqqnl(2580)}{name}{trjlaz.toqqnl(2566)}", ConsoleColor.DarkYellow);

        // A null or empty name returns before any path is built, so BuildFileName's null fallback
        // is never used from here.
        if (string.IsNullOrEmpty(name))
        {
            Logger.Log($"{trjlaz.toqqnl(2564)}{LicenseTypeName}{trjlaz.toqqnl(2651)}", ConsoleColor.DarkYellow);
            return;
        }

        var path = GetFilePath(name, prefix);
        if (File.Exists(path) == false)
        {
            Logger.Log($"{trjlaz.toqqnl(2643)}{path}{trjlaz.toqqnl(2628)}", ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(path);
            Logger.Log($"{trjlaz.toqqnl(2677)}{path}{trjlaz.toqqnl(2566)}", ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(2688)}{path}{trjlaz.toqqnl(2810)}{ex.Message}{trjlaz.toqqnl(2566)}", ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Deletes this license file.
    /// </summary>
    public void Delete()
    {
        Logger.Log($"{trjlaz.toqqnl(2345)}{LicenseTypeName}{trjlaz.toqqnl(2408)}{FilePath}{trjlaz.toqqnl(2078)}", ConsoleColor.DarkYellow);

        // FilePath is empty unless the record came from LoadFromFile or was written by SaveTo. A
        // missing file or a failed delete is logged rather than thrown.
        if (string.IsNullOrEmpty(this.FilePath))
        {
            Logger.Log(trjlaz.toqqnl(2074), ConsoleColor.DarkYellow);
            return;
        }

        if (!File.Exists(FilePath))
        {
            Logger.Log($"{trjlaz.toqqnl(2121)}{FilePath}{trjlaz.toqqnl(2187)}", ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(FilePath);
            Logger.Log($"{trjlaz.toqqnl(2228)}{FilePath}{trjlaz.toqqnl(2078)}", ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(2210)}{FilePath}{trjlaz.toqqnl(2244)}{ex.Message}{trjlaz.toqqnl(2078)}", ConsoleColor.DarkYellow);
        }
    }


    private string? licenseKey;
    private string? productName;
    private DateTime? expirationDate;
    private DateTime? lastCheck;
    private string? checksum;
    private string? filePath;
    /// <summary>
    /// Starts empty, so Save uses no prefix unless StoragePrefix is set.
    /// </summary>
    private string storagePrefix = "";

    private static string GetStorageDirectory()
    {
        // Every path in this class is built from the directory that trjkyl.bqmpdh returns for this
        // fixed argument.
        return trjkyl.bqmpdh(trjlaz.toqqnl(1813));
    }

    private static string BuildFileName(string name, string prefix)
    {
        // The name becomes prefix plus separator when a prefix is given, then the name, separator,
        // type name, separator and extension. For example, name A, prefix P and type name T give
        // P, sep, A, sep, T, sep, ext. A null name is replaced by a fixed fallback string.
        return $"{(string.IsNullOrEmpty(prefix) ? "" : prefix + trjlaz.toqqnl(1858))}{name ?? trjlaz.toqqnl(1897)}{trjlaz.toqqnl(1858)}{LicenseTypeName}{trjlaz.toqqnl(1858)}{FileExtension}";
    }

    private static string GetFilePath(string name, string prefix)
    {
        Logger.Log($"{trjlaz.toqqnl(1972)}{LicenseTypeName}{trjlaz.toqqnl(2045)}{name}{trjlaz.toqqnl(1536)}", ConsoleColor.DarkYellow);

        var path = GetStorageDirectory();
        var licenseFile = BuildFileName(name, prefix);
        // Path.Combine joins the storage directory with the file name. Saving, loading and
        // DeleteByName all go through here.
        var storageKey = Path.Combine(path, licenseFile);

        Logger.Log($"{trjlaz.toqqnl(1536)}{LicenseTypeName}{trjlaz.toqqnl(1598)}{storageKey}{trjlaz.toqqnl(1536)}", ConsoleColor.DarkYellow);

        return storageKey;
    }

    private static string? ReadBinary(string path)
    {
        Logger.Log($"{trjlaz.toqqnl(1628)}{LicenseTypeName}{trjlaz.toqqnl(1661)}", ConsoleColor.DarkYellow);

        try
        {
            // FileMode.Open throws when the file is missing, and the catch turns that into null.
            // The whole file length is read in one call and turned into the JSON string by
            // trjkyl.bqmpdq.
            using (var fs = new FileStream(path, FileMode.Open))
            {
                var contentBytes = new byte[fs.Length];
                fs.Read(contentBytes, 0, contentBytes.Length);

                return trjkyl.bqmpdq(contentBytes);
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(1646)}{LicenseTypeName}{trjlaz.toqqnl(1693)}{ex.Message}{trjlaz.toqqnl(1721)}", ConsoleColor.DarkYellow);
            return null;
        }
    }

    private static string? ReadText(string path)
    {
        Logger.Log($"{trjlaz.toqqnl(1719)}{LicenseTypeName}{trjlaz.toqqnl(1751)}", ConsoleColor.DarkYellow);

        try
        {
            // Any exception is logged by the catch, and execution then falls through to the null
            // return.
            return File.ReadAllText(path);
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(1777)}{LicenseTypeName}{trjlaz.toqqnl(1340)}{ex.Message}{trjlaz.toqqnl(1368)}", ConsoleColor.DarkYellow);
        }

        return null;
    }

    /// <summary>
    /// Save license data in binary format
    /// </summary>
    private static void WriteBinary(string json, string path)
    {
        Logger.Log($"{trjlaz.toqqnl(1438)}{path}{trjlaz.toqqnl(1498)}", ConsoleColor.DarkYellow);

        // The JSON is turned into bytes before the try block, so an exception here reaches SaveTo,
        // unlike file errors.
        var licenseDataBuffer = trjkyl.bqmpdo(json);
        try
        {
            // FileMode.Create replaces any existing file, so a save overwrites the previous record
            // at this path.
            using (var fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(licenseDataBuffer, 0, licenseDataBuffer.Length);
                Logger.Log($"{trjlaz.toqqnl(1494)}{LicenseTypeName}{trjlaz.toqqnl(1517)}", ConsoleColor.DarkYellow);
            }
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(1039)}{path}{trjlaz.toqqnl(1072)}{ex.Message}{trjlaz.toqqnl(1498)}", ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// save license data in json format
    /// </summary>
    private void WriteText(string json, string path)
    {
        try
        {
            // Replaces any existing file at this path. Errors are logged and not rethrown.
            File.WriteAllText(path, json);
            Logger.Log($"{trjlaz.toqqnl(1105)}{LicenseTypeName}{trjlaz.toqqnl(1138)}", ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log($"{trjlaz.toqqnl(1127)}{path}{trjlaz.toqqnl(1160)}{ex.Message}{trjlaz.toqqnl(1201)}", ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Runs once for each closed generic type, before its static members are first used, and
    /// assigns both auxiliary values.
    /// </summary>
    static LicenseBase()
    {
        AuxiliaryValue1 = trjlaz.toqqnl(1233);
        AuxiliaryValue2 = trjlaz.toqqnl(1239);
    }
}
