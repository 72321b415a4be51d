/*
 * Persists license records as JSON in a shared licenses directory, one file per product name and
 * optional qualifier, while each concrete subclass supplies its own validity rule and checksum.
 * Static members act on the subclass given as TLicense. Load and LoadAll build or scan paths.
 * LoadFromFile reads text or binary content according to IsBinary, deserializes it and drops
 * expired records. Load and LoadAll then drop records whose IsValid is false. Save stamps
 * LastCheck and Checksum before writing, and loading and saving both record AbsolutePath so
 * DeleteCurrent can remove that same file. File read, write and delete errors are caught and
 * logged, so callers get null or nothing instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// The self-referencing constraint lets the static loaders return the concrete subclass and read
/// attributes and the type name from it.
/// </summary>
internal abstract class StoredLicense<TLicense> where TLicense : StoredLicense<TLicense>
{
    /// <summary>
    /// Assigned in the static constructor and appended after LicenseName and a dot, both when
    /// building file names and when matching them in LoadAll.
    /// </summary>
    public static readonly string LicenseFileExtension;

    public static readonly string RestrictIndexExtension;

    public static readonly string RestrictSiIndexExtension;

    private string licenseKey;
    
    private string productName;
    
    private DateTime? expirationDate;
    
    private DateTime? lastCheck;
    
    private string checksum;
    
    /// <summary>
    /// Not persisted; it is set only by a successful LoadFromFile or by Save, and it stays null on
    /// a freshly deserialized or newly built instance.
    /// </summary>
    private string absolutePath;
    
    /// <summary>
    /// Starts empty, so BuildFileName adds no qualifier prefix unless a caller sets one.
    /// </summary>
    private string qualifier = "";

    /// <summary>
    /// Checked by Load and LoadAll after LoadFromFile returns; LoadFromFile itself only rejects
    /// missing, unreadable or expired files.
    /// </summary>
    [JsonIgnore]
    public abstract bool IsValid { get; }

    /// <summary>
    /// Save calls this after refreshing LastCheck and stores the result in Checksum before
    /// serializing.
    /// </summary>
    public abstract string ComputeChecksum();

    [JsonProperty("LicenseKey")]
    public string LicenseKey {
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
    public string ProductName {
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
    public DateTime? ExpirationDate {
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
    public DateTime? LastCheck {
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
    public string Checksum {
        get
        {
            return checksum;
        }
        set
        {
            checksum = value;
        }
    }

    [JsonIgnore]
    public string AbsolutePath {
        get
        {
            return absolutePath;
        }
        private set
        {
            absolutePath = value;
        }
    }

    /// <summary>
    /// Ignored by JSON, so a loaded record keeps the empty default here; Update and GetExpectedPath
    /// then build the path without a qualifier unless the caller sets one again.
    /// </summary>
    [JsonIgnore]
    public virtual string Qualifier {
        get
        {
            return qualifier;
        }
        set
        {
            qualifier = value;
        }
    }

    /// <summary>
    /// Reads the first tvelgd attribute on TLicense, including inherited ones. With no such
    /// attribute it is false; otherwise its fwyfti value picks binary or plain-text storage.
    /// </summary>
    [JsonIgnore]
    public static bool IsBinary => typeof(TLicense)
        .GetCustomAttributes(typeof(tvelgd),inherit: true) is var a &&
        (a.Length == 0 ? 1 : 0) == 0 && ((tvelgd)a.First()).fwyfti;
    /// <summary>
    /// Prefers the juhqjb value of a tvelgc attribute. Without one it falls back to the subclass
    /// name with every "vpyfni" removed. It is used in every log tag and in file names.
    /// </summary>
    [JsonIgnore]
    public static string LicenseName
    {
        get
        {
            object[] a = typeof(TLicense).GetCustomAttributes(typeof(tvelgc), inherit: true);
            return a.Length == 0
                ? typeof(TLicense).Name.Replace("vpyfni",string.Empty)
                : ((tvelgc)a.First()).juhqjb;
        }
    }
    /// <summary>
    /// A null ExpirationDate never counts as expired; the date is compared against the current UTC
    /// time.
    /// </summary>
    [JsonIgnore]
    public bool IsExpired => ExpirationDate is var value && value.HasValue && value.GetValueOrDefault() < DateTime.UtcNow;

    /// <summary>
    /// True only when LastCheck is set and more than five days old. For example, a check six days
    /// ago gives true, a check four days ago gives false, and null gives false.
    /// </summary>
    [JsonIgnore]
    public virtual bool NeedsRecheck => LastCheck is var value &&
        (value.HasValue && value.GetValueOrDefault() < DateTime.UtcNow.AddDays(-5));

    /// <summary>
    /// Runs once per closed generic type, so each subclass gets its own copy of these values,
    /// though the values are the same.
    /// </summary>
    static StoredLicense()
    {
        LicenseFileExtension = ".ironxllic";
        RestrictIndexExtension = ".restrictokfindex";
        RestrictSiIndexExtension = ".restrictsi_incdx";
    }

    protected StoredLicense()
    {
    }

    /// <summary>
    /// Returns an empty list, not null, when the directory is missing. Files whose suffix does not
    /// match are skipped, as are files that load as null or fail IsValid.
    /// </summary>
    public static List<TLicense> LoadAll()
    {
        Logger.Log($"[C{LicenseName}.fvyeqb] Starting to load all stored licenses",ConsoleColor.DarkYellow);
        var directory = GetLicensesDirectory();
        if ((Directory.Exists(directory) ? 1 : 0) == 0)
        {
            Logger.Log("[" + directory + "] Directory does not exist",ConsoleColor.DarkYellow);
            return new List<TLicense>();
        }

        List<TLicense> list = new List<TLicense>();
        var array = Directory.GetFiles(directory);

        // The suffix is LicenseName, a dot and LicenseFileExtension, the same tail that
        // BuildFileName produces, so files from any name or qualifier match.
        List<string> list2 = array.Where(file => file.EndsWith(LicenseName + "." + LicenseFileExtension)).ToList();
        foreach (string item in list2)
        {
            TLicense val = LoadFromFile(item);
            if (!((object)val == null) && val.IsValid)
            {
                list.Add(val);
            }
        }

        // The two counts differ when files were present but expired, unreadable or invalid.
        Logger.Log(string.Format("[C{1}.svwgtx] Successfully loaded {0} valid licenses. ",list.Count,LicenseName) + string.Format("[uxllay] Found {0} license files",list2.Count),ConsoleColor.DarkYellow);
        return list;
    }

    /// <summary>
    /// Both a missing or expired file and a record failing IsValid come back as null; only the log
    /// output tells them apart.
    /// </summary>
    public static TLicense Load(string name, string qualifier = "")
    {
        Logger.Log("[C" + LicenseName + ".fvyeqc] Starting to load license",ConsoleColor.DarkYellow);
        string path = BuildPath(name, qualifier);
        TLicense val = LoadFromFile(path);
        if (!((object)val == null))
        {
            if ((val.IsValid ? 1 : 0) != 0)
            {
                Logger.Log("[C" + LicenseName + ".vyaqdj] Loaded license is found to be valid",ConsoleColor.DarkYellow);
                return val;
            }

            Logger.Log("[C" + LicenseName + ".wpbtfj] Loaded license is found to be invalid!",ConsoleColor.DarkYellow);
            return null;
        }

        return default;
    }

    /// <summary>
    /// Returns null for a missing file, for content that could not be read or parsed, and for an
    /// expired record.
    /// </summary>
    public static TLicense LoadFromFile(string path)
    {
        if ((File.Exists(path) ? 1 : 0) == 0)
        {
            Logger.Log("[C" + LicenseName + ".ezxdkc] License file does not exist",ConsoleColor.DarkYellow);
            return null;
        }

        // A read failure yields null, and Deserialize turns that null into a null result.
        string json = ((!IsBinary) ? ReadTextFile(path) : ReadBinaryFile(path));
        StoredLicense<TLicense> val = (StoredLicense<TLicense>)Deserialize(json);
        if (val == null)
        {
            return null;
        }

        TLicense val2;
        if (val.IsExpired)
        {
            Logger.Log("[C" + LicenseName + ".qvwjvf] License is expired",ConsoleColor.DarkYellow);
            val2 = null;
            return val2;
        }

        // Set only after the expiry check, so rejected records never carry a path.
        val.AbsolutePath = path;
        return (TLicense)(object)val;
    }

    /// <summary>
    /// Rebuilds the path from ProductName and the current Qualifier instead of reusing
    /// AbsolutePath, so it writes to the computed location even when the record was loaded from
    /// somewhere else.
    /// </summary>
    public void Update()
    {
        Logger.Log($"[C{LicenseName}.fvyfol] Updating license at last loaded path", ConsoleColor.DarkYellow);
        if (string.IsNullOrEmpty(ProductName))
        {
            Logger.Log("[C" + LicenseName + ".uhftuh] No license path to update license",ConsoleColor.DarkYellow);
            throw new InvalidOperationException($"[C{LicenseName}.uhftuh] No license path to update license");
        }

        string path = BuildPath(this.ProductName, Qualifier);
        this.Save(path);
    }

    /// <summary>
    /// Throws when ProductName is empty, even though the path is passed in explicitly.
    /// </summary>
    public void Save(string path)
    {
        string json = null;
        Logger.Log($"[C{LicenseName}.rstqfs] Saving license", ConsoleColor.DarkYellow);
        if (string.IsNullOrEmpty(ProductName))
        {
            Logger.Log("No license path to save license, list should have a name", ConsoleColor.DarkYellow);
            throw new InvalidOperationException("[C" + LicenseName + ".ostwey] No license path to save license, list should have a name");
        }

        // LastCheck is updated before ComputeChecksum and Serialize, so both the checksum and the
        // written JSON see the new timestamp.
        this.LastCheck = DateTime.UtcNow;
        this.Checksum = this.ComputeChecksum();
        json = this.Serialize();
        if (IsBinary)
        {
            StoredLicense<TLicense>.WriteBinaryFile(json, path);
            // AbsolutePath is set even when the write helper logged a failure, because those
            // helpers catch their own exceptions.
            this.AbsolutePath = path;
            return;
        }

        WriteTextFile(json, path);
        this.AbsolutePath = path;
    }

    /// <summary>
    /// Malformed JSON is logged and returns null instead of throwing.
    /// </summary>
    public static TLicense Deserialize(string json)
    {
        Logger.Log($"[C{LicenseName}.lmdslp] Deserializing license", ConsoleColor.DarkYellow);
        if (json == null)
        {
            Logger.Log("[C" + LicenseName + ".khmgbs] Deserialize container was null, no JSON",ConsoleColor.DarkYellow);
            return default;
        }

        try
        {
            return JsonConvert.DeserializeObject<TLicense>(json);
        }
        catch (Exception ex) {
            Logger.Log("[C" + LicenseName + ".khmgbs] DeserializeObject Exception:" + ex.Message + ".More Info: https://help.example/bugs/faq",ConsoleColor.DarkYellow);
        }
        return default;
    }

    /// <summary>
    /// Serializes the runtime subclass, so its own serializable members are written along with the
    /// base properties that are not marked JsonIgnore.
    /// </summary>
    public string Serialize()
    {
        Logger.Log($"[C{LicenseName}.hvtccs] Serializing license", ConsoleColor.DarkYellow);
        return JsonConvert.SerializeObject(this, Formatting.None);
    }

    /// <summary>
    /// Deletes every file in the licenses directory, whatever its type or extension. Each deletion
    /// has its own try, so one failure does not stop the others.
    /// </summary>
    public static void DeleteAllFiles()
    {
        Logger.Log("deleting all licenses (JSON files)",ConsoleColor.DarkYellow);
        string directory = GetLicensesDirectory();
        if ((Directory.Exists(directory) ? 1 : 0) == 0)
        {
            Logger.Log("[" + directory + ".tyhdac] Licenses directory does not exist so no licenses to delete",ConsoleColor.DarkYellow);
            return;
        }

        string[] files = Directory.GetFiles(directory);
        for (int i = 0; i < files.Length; i++)
        {
            string text = files[i];
            try
            {
                File.Delete(text);
                Logger.Log("[" + text + "] Deleted license",ConsoleColor.DarkYellow);
                continue;
            }
            catch (Exception ex) {
                Logger.Log("[" + text + "] Failed to delete license.Ex:" + ex.Message,ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Unlike DeleteAllFiles, this removes only files whose name ends with the suffix built in the
    /// condition below.
    /// </summary>
    public static void DeleteAll()
    {
        Logger.Log($"[C{LicenseName}.qfkqnc] Deleting all stored licenses", ConsoleColor.DarkYellow);
        var directory = GetLicensesDirectory();
        if ((Directory.Exists(directory) ? 1 : 0) == 0)
        {
            Logger.Log("[" + directory + ".xpsawm] Directory does not exist so no licenses to delete",ConsoleColor.DarkYellow);
            return;
        }

        string[] files = Directory.GetFiles(directory);
        for (int i = 0; i < files.Length; i++)
        {
            string text = files[i];
            try
            {
                if ((File.Exists(text) ? 1 : 0) == 0 || (text.EndsWith(LicenseName + ".restrictokfindex" + LicenseFileExtension) ? 1 : 0) == 0)
                {
                    continue;
                }

                File.Delete(text);
                Logger.Log("[" + text + "] Deleted license",ConsoleColor.DarkYellow);
            }
            catch (Exception ex) {
                Logger.Log("[" + text + "] Failed to delete license.Ex:" + ex.Message,ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// An empty or null name makes this a no-op, and a missing file is only logged.
    /// </summary>
    public static void Delete(string name, string qualifier = "")
    {
        Logger.Log("[C" + LicenseName + "] Deleting specific license for: '" + name + "'",ConsoleColor.DarkYellow);
        if (string.IsNullOrEmpty(name))
        {
            Logger.Log("[C" + LicenseName + ".jfuyyv] Can not delete license, App licensee can not be empty",ConsoleColor.DarkYellow);
            return;
        }

        string path = BuildPath(name, qualifier);
        if ((File.Exists(path) ? 1 : 0) == 0)
        {
            Logger.Log("[" + path + ".jytsss] license doesnot exist",ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(path);
            Logger.Log("[" + path + "] Deleted license",ConsoleColor.DarkYellow);
        }
        catch (Exception ex) {
            Logger.Log("[" + path + "] Failed to delete license.Ex:" + ex.Message,ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Depends on AbsolutePath from an earlier LoadFromFile or Save; the record in memory is left
    /// unchanged.
    /// </summary>
    public void DeleteCurrent()
    {
        Logger.Log($"[C{LicenseName}.frxjky] Deleting current license at {AbsolutePath}",ConsoleColor.DarkYellow);
        if (string.IsNullOrEmpty(AbsolutePath))
        {
            Logger.Log("No license to delete, license.AbsolutePath is empty as this license was never saved in disk",ConsoleColor.DarkYellow);
            return;
        }

        if ((File.Exists(AbsolutePath) ? 1 : 0) == 0)
        {
            Logger.Log("[" + AbsolutePath + "] license doesnot exist",ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(AbsolutePath);
            Logger.Log("[uuytet] Deleted license from [" + AbsolutePath + "]",ConsoleColor.DarkYellow);
        }
        catch (Exception ex) {
            Logger.Log("[uuytet] Failed to delete license from [" + AbsolutePath + "].Ex:" + ex.Message,ConsoleColor.DarkYellow);
        }
    }

    private static string GetLicensesDirectory()
    {
        // Every path built or scanned here comes from this single directory.
        return tvelfd.hschlx("ExampleVendor/licenses");
    }

    /// <summary>
    /// An empty qualifier adds no prefix, and a null name becomes a fixed default. For example,
    /// name "App" with qualifier "q" gives "q.App." plus LicenseName, a dot and
    /// LicenseFileExtension.
    /// </summary>
    private static string BuildFileName(string name, string qualifier)
    {
        return string.Concat(new string[6] { (!string.IsNullOrEmpty(qualifier) ? 0 : 1) != 0 ? "" : qualifier + ".", (name != null) ? name : "IRONXLIC",".",LicenseName,".",
            LicenseFileExtension });
    }

    /// <summary>
    /// Gives the path that Update would write to, from the current ProductName and Qualifier.
    /// </summary>
    public string GetExpectedPath()
    {
        return BuildPath(ProductName, Qualifier);
    }

    private static string BuildPath(string name, string qualifier)
    {
        string directory = default;
        string fileName = default;
        Logger.Log($"[C{LicenseName}.uafvmg] Reconstructing license path from {name}",ConsoleColor.DarkYellow);
        directory = GetLicensesDirectory();
        fileName = BuildFileName(name, qualifier);
        string path = Path.Combine(directory, fileName);
        Logger.Log($"[C{LicenseName}.cwlffi] The expected path was: {path}",ConsoleColor.DarkYellow);
        return path;
    }

    /// <summary>
    /// Loads the whole file into a buffer sized to the stream length and hands it to tvelfd.hschmg
    /// to get the JSON text. Any exception is logged and gives null.
    /// </summary>
    private static string ReadBinaryFile(string path)
    {
        Logger.Log($"[C{LicenseName}.ysbdwz] Reading binary license file",ConsoleColor.DarkYellow);
        try
        {
            using FileStream fileStream = new FileStream(path, FileMode.Open);
            byte[] array = new byte[fileStream.Length];
            fileStream.Read(array, 0, array.Length);
            return tvelfd.hschmg(array);
        }
        catch (Exception ex) {
            Logger.Log("[C" + LicenseName + ".gvapux] ReadLicense:" + ex.Message + ".More:https://help.example/bugs/faq",ConsoleColor.DarkYellow);
        }
        return null;
    }

    private static string ReadTextFile(string path)
    {
        Logger.Log($"[C{LicenseName}.nuvmuv] Reading text license file", ConsoleColor.DarkYellow);
        try
        {
            return File.ReadAllText(path);
        }
        catch (Exception ex) {
            Logger.Log("[C" + LicenseName + ".rquytj]ReadLicense:" + ex.Message + ".More:https://help.example/bugs/faq",ConsoleColor.DarkYellow);
        }
        return null;
    }

    /// <summary>
    /// The conversion by tvelfd.hschme runs outside the try, so an exception from it reaches Save's
    /// caller. Failures while opening or writing the file are only logged.
    /// </summary>
    private static void WriteBinaryFile(string content, string path)
    {
        Logger.Log("[" + path + ".bwozzt] Writing binary license file",ConsoleColor.DarkYellow);
        byte[] value = tvelfd.hschme(content);
        try
        {
            using FileStream fileStream = new FileStream(path, FileMode.Create);
            fileStream.Write(value, 0, value.Length);
            Logger.Log($"[C{LicenseName}.xyrhtn] Binary license file written ",ConsoleColor.DarkYellow);
        }
        catch (Exception ex) {
            Logger.Log("[" + path + ".ndllym] Error writing" + path + " binary file.Er:" + ex.Message,ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// File.WriteAllText replaces any existing content, and errors are logged instead of rethrown.
    /// </summary>
    private void WriteTextFile(string content, string path)
    {
        try
        {
            File.WriteAllText(path, content);
            Logger.Log($"[C{LicenseName}.qxudlm] JSON license file written",ConsoleColor.DarkYellow);
        }
        catch (Exception ex) {
            Logger.Log("[" + path + ".qrgrun]Error writing" + path + " license file.Er:" + ex.Message,ConsoleColor.DarkYellow);
        }
    }
}
