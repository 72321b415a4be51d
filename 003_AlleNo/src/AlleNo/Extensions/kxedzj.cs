using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions;

/// <summary>
/// Base class for license implementations that are stored as local license files.
/// </summary>
abstract class kxedzj<g> where g : kxedzj<g>
{
    /// <summary>
    /// Shared name parts for license files: gmqwft is the extension appended by BuildFileName and
    /// matched by pmlaxx and pmlayf.
    /// </summary>
    public static readonly string gmqwft = kxeebj.xlhhvp(4675);
    public static readonly string gmqwfu = kxeebj.xlhhvp(4628);
    public static readonly string gmqwfv = kxeebj.xlhhvp(4806);

    private string licenseKey;
    private string productName;
    private DateTime? expirationDate;
    private DateTime? lastCheck;
    private string checksum;
    private string filePath;
    private string fileNamePrefix = "";

    protected kxedzj()
    {
    }

    /// <summary>
    /// Whether the license is valid.
    /// </summary>
    [JsonIgnore]
    public abstract bool qrtkvb { get; }

    /// <summary>
    /// Computes the checksum of the license.
    /// </summary>
    public abstract string pmlayp();

    /// <summary>
    /// The license key.
    /// </summary>
    [JsonProperty("LicenseKey")]
    public string hyssuw
    {
        get => licenseKey;
        set => licenseKey = value;
    }

    /// <summary>
    /// The product name. This is for a human-readable reference.
    /// </summary>
    [JsonProperty("ProductName")]
    public string hyssux
    {
        get => productName;
        set => productName = value;
    }

    /// <summary>
    /// The expiration date of the current license.
    /// </summary>
    [JsonProperty("ExpirationDate")]
    public DateTime? hyssuy
    {
        get => expirationDate;
        set => expirationDate = value;
    }

    /// <summary>
    /// The last date the license was checked.
    /// </summary>
    [JsonProperty("LastCheck")]
    public DateTime? hyssuz
    {
        get => lastCheck;
        set => lastCheck = value;
    }

    /// <summary>
    /// The checksum to decide if a license is authentic.
    /// </summary>
    [JsonProperty("Checksum")]
    public string hyssva
    {
        get => checksum;
        set => checksum = value;
    }

    /// <summary>
    /// The file path from where the license was loaded.
    /// </summary>
    [JsonIgnore]
    public string hyssvb
    {
        get => filePath;
        private set => filePath = value;
    }

    /// <summary>
    /// The prefix of the license file name.
    /// </summary>
    [JsonIgnore]
    public virtual string hyssvh
    {
        get => fileNamePrefix;
        set => fileNamePrefix = value;
    }

    /// <summary>
    /// Whether the license file is encrypted or kept in plain text.
    /// </summary>
    [JsonIgnore]
    public static bool hyssvc
    {
        get
        {
            // Reads the flag from the first kxedzl attribute on the concrete type g. When g has no
            // such attribute, the fallback comes from kxeebk.xlhhvs(0), so plain or encrypted
            // storage is decided per type, not per instance.
            object[] attributes = typeof(g).GetCustomAttributes(typeof(kxedzl), kxeebk.xlhhvs(1) != 0);
            return attributes.Length != 0 ? ((kxedzl)attributes.First()).urniae : kxeebk.xlhhvs(0) != 0;
        }
    }

    /// <summary>
    /// The name of the license type.
    /// </summary>
    [JsonIgnore]
    public static string hyssvd => typeof(g).GetCustomAttributes(typeof(kxedzk), kxeebk.xlhhvs(1) != 0).Length != 0 ? ((kxedzk)typeof(g).GetCustomAttributes(typeof(kxedzk), kxeebk.xlhhvs(1) != 0).First()).gdejjh : typeof(g).Name.Replace(kxeebj.xlhhvp(390), "");

    /// <summary>
    /// Whether the license key has been validated and is expired.
    /// </summary>
    [JsonIgnore]
    public bool hyssve
    {
        get
        {
            DateTime currentDate = DateTime.UtcNow;

            // A null expiration date never counts as expired. The comparison is against UTC now,
            // so stored dates are expected in UTC.
            return hyssuy.HasValue && hyssuy.GetValueOrDefault() < currentDate;
        }
    }

    /// <summary>
    /// Whether the license has been checked lately.
    /// </summary>
    [JsonIgnore]
    public virtual bool qrtkvc
    {
        get
        {
            DateTime currentDate = DateTime.UtcNow;
            // The threshold is now shifted by kxeebk.xlhhvv(5) days. The result is true only when
            // a last-check date exists and falls before that threshold. A null date always gives
            // false.
            DateTime thresholdDate = currentDate.AddDays(kxeebk.xlhhvv(5));
            return hyssuz.HasValue && hyssuz.GetValueOrDefault() < thresholdDate;
        }
    }

    /// <summary>
    /// Attempts to load all existing valid license files from the default folder.
    /// </summary>
    /// <returns>License files if found</returns>
    public static List<g> pmlaxx()
    {
        Logger.Log(kxeebj.xlhhvp(384) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1641), ConsoleColor.DarkYellow);

        var folder = GetLicenseFolder();

        if (!Directory.Exists(folder))
        {
            Logger.Log(kxeebj.xlhhvp(1628) + folder + kxeebj.xlhhvp(1583), ConsoleColor.DarkYellow);
            return new List<g>();
        }

        List<g> licenses = new List<g>();

        // Matches on the file-name ending only: type name, separator and extension. Files of other
        // license types sharing the folder are skipped whatever their key or prefix.
        var licenseFiles = Directory.GetFiles(folder)
                                     .Where(path => path.EndsWith(kxedzj<g>.hyssvd + kxeebj.xlhhvp(4778) + kxedzj<g>.gmqwft)).ToList();

        foreach (string licenseFile in licenseFiles)
        {
            g license = pmlaxz(licenseFile);
            // pmlaxz has already dropped missing, unreadable, malformed and expired files. Here
            // licenses that fail qrtkvb are also dropped, which is why the closing log reports
            // both the kept count and the file count.
            if (license != null && license.qrtkvb)
            {
                licenses.Add(license);
            }
        }

        Logger.Log(
            string.Format(kxeebj.xlhhvp(1564), licenses.Count, kxedzj<g>.hyssvd) +
            string.Format(kxeebj.xlhhvp(1538), licenseFiles.Count), ConsoleColor.DarkYellow);

        return licenses;
    }

    /// <summary>
    /// Obtains a license from its license key.
    /// If the license cannot be loaded this method will return null.
    /// </summary>
    /// <returns>A loaded license, unless the license key was not valid</returns>
    public static g pmlaxy(string key, string prefix = "")
    {
        Logger.Log(kxeebj.xlhhvp(1667) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1900), ConsoleColor.DarkYellow);

        var licenseFilePath = GetLicenseFilePath(key, prefix);
        g license = pmlaxz(licenseFilePath);

        if (license == null)
            return null;

        if (!license.qrtkvb)
        {
            Logger.Log(kxeebj.xlhhvp(1892) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1890), ConsoleColor.DarkYellow);
            return null;
        }

        Logger.Log(kxeebj.xlhhvp(1892) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1841), ConsoleColor.DarkYellow);
        return license;
    }

    /// <summary>
    /// Obtains a license from a local file path.
    /// </summary>
    public static g pmlaxz(string path)
    {
        // A missing file yields null rather than an exception. The read helpers and pmlayc also
        // turn read or parse failures into null, so callers only ever need a null check.
        if (!File.Exists(path))
        {
            Logger.Log(kxeebj.xlhhvp(1939) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1937), ConsoleColor.DarkYellow);
            return null;
        }

        string serializedLicense;
        if (hyssvc)
        {
            serializedLicense = ReadEncryptedLicense(path);
        }
        else
        {
            serializedLicense = ReadPlainLicense(path);
        }

        g license = pmlayc(serializedLicense);
        if (license == null)
            return null;

        // An expired license is rejected but its file is left on disk. Only the delete methods
        // remove it.
        if (license.hyssve)
        {
            Logger.Log(kxeebj.xlhhvp(1939) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1141), ConsoleColor.DarkYellow);
            return null;
        }

        // The path is recorded only after a successful load, so pmlayh removes exactly the file
        // this instance came from.
        license.hyssvb = path;
        return license;
    }

    /// <summary>
    /// Saves the current license instance as a license file with the current product name.
    /// Throws an exception if the Product Name is empty or null.
    /// </summary>
    public void pmlaya()
    {
        Logger.Log(kxeebj.xlhhvp(1117) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1106), ConsoleColor.DarkYellow);

        // The file name is built from the product name, not the license key. A record saved here
        // is found again by pmlaxy or pmlayg only when they are called with the same product name
        // and prefix.
        if (string.IsNullOrEmpty(hyssux))
        {
            Logger.Log(kxeebj.xlhhvp(1090) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1051), ConsoleColor.DarkYellow);
            throw new InvalidOperationException(kxeebj.xlhhvp(1090) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1037));
        }

        var licenseFilePath = GetLicenseFilePath(hyssux, hyssvh);

        pmlayb(licenseFilePath);
    }

    /// <summary>
    /// Saves the current license instance as a license file and sets the license file path property.
    /// </summary>
    /// <param name="path">Path where the license will be saved.</param>
    public void pmlayb(string path)
    {
        string serializedLicense = default(string);
        Logger.Log(kxeebj.xlhhvp(1209) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1183), ConsoleColor.DarkYellow);
        if (string.IsNullOrEmpty(hyssux))
        {
            Logger.Log(kxeebj.xlhhvp(1373), ConsoleColor.DarkYellow);
            throw new InvalidOperationException(kxeebj.xlhhvp(1316) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(1481));
        }

        // Stamped before serializing so that the written JSON carries the new last-check time.
        hyssuz = DateTime.UtcNow;

        serializedLicense = pmlayd();

        hyssva = pmlayp();

        if (hyssvc)
        {
            WriteEncryptedLicense(serializedLicense, path);
        }
        else
        {
            WritePlainLicense(serializedLicense, path);
        }

        // The write helpers log and swallow IO errors, so this path is set even when nothing was
        // written.
        hyssvb = path;
    }

    /// <summary>
    /// Attempts to deserialize the license into an instance from a Json string.
    /// </summary>
    public static g pmlayc(string json)
    {
        Logger.Log(kxeebj.xlhhvp(6695) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6665), ConsoleColor.DarkYellow);

        if (json == null)
        {
            Logger.Log(kxeebj.xlhhvp(6894) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6870), ConsoleColor.DarkYellow);
            return null;
        }

        try
        {
            // Any parse exception is logged and turned into null below, so callers never see JSON
            // errors.
            return JsonConvert.DeserializeObject<g>(json);
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(6894) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6843) + ex.Message + kxeebj.xlhhvp(6810),
                            ConsoleColor.DarkYellow);
        }

        return null;
    }

    /// <summary>
    /// Attempts to serialize the license into a Json string
    /// </summary>
    /// <returns>The serialized license as a json string</returns>
    public string pmlayd()
    {
        Logger.Log(kxeebj.xlhhvp(6808) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7038), ConsoleColor.DarkYellow);

        // Members marked JsonIgnore are left out: validity, file path, prefix, encryption flag and
        // type name. Only the JsonProperty fields and those a derived type adds are written.
        return JsonConvert.SerializeObject(this, Formatting.None);
    }

    /// <summary>
    /// Removes all license files from the default license folder.
    /// </summary>
    public static void pmlaye()
    {
        Logger.Log(kxeebj.xlhhvp(7017), ConsoleColor.DarkYellow);

        var folder = GetLicenseFolder();


        if (!Directory.Exists(folder))
        {
            Logger.Log(kxeebj.xlhhvp(6979) + folder + kxeebj.xlhhvp(6961), ConsoleColor.DarkYellow);
            return;
        }

        // Deletes every file in the folder regardless of license type or extension. A failure on
        // one file is logged and the loop goes on with the rest.
        var files = Directory.GetFiles(folder);
        for (int i = 0; i < files.Length; i++)
        {
            string path = files[i];
            try
            {
                File.Delete(path);
                Logger.Log(kxeebj.xlhhvp(6942) + path + kxeebj.xlhhvp(6932), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log(kxeebj.xlhhvp(6930) + path + kxeebj.xlhhvp(7109) + ex.Message + kxeebj.xlhhvp(6932),
                                ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Removes all license files of the current product and license type.
    /// </summary>
    public static void pmlayf()
    {
        Logger.Log(kxeebj.xlhhvp(6262) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6228), ConsoleColor.DarkYellow);

        var folder = GetLicenseFolder();


        if (!Directory.Exists(folder))
        {
            Logger.Log(kxeebj.xlhhvp(6192) + folder + kxeebj.xlhhvp(6159), ConsoleColor.DarkYellow);
            return;
        }

        var files = Directory.GetFiles(folder);
        for (int i = 0; i < files.Length; i++)
        {
            string path = files[i];
            try
            {
                // Re-checks existence because a file can vanish between the listing and this
                // point. The suffix test is the same one pmlaxx uses to pick files.
                if (!File.Exists(path) || !path.EndsWith(kxedzj<g>.hyssvd + kxeebj.xlhhvp(6396) + kxedzj<g>.gmqwft))
                {
                    continue;
                }

                File.Delete(path);
                Logger.Log(kxeebj.xlhhvp(6394) + path + kxeebj.xlhhvp(6384), ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log(kxeebj.xlhhvp(6352) + path + kxeebj.xlhhvp(6501) + ex.Message + kxeebj.xlhhvp(6384),
                                ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Removes the license file of a specific license key
    /// </summary>
    /// <param name="key">The license key whose license file is deleted from the file system</param>
    public static void pmlayg(string key, string prefix = "")
    {
        Logger.Log(kxeebj.xlhhvp(6444) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6435) + key + kxeebj.xlhhvp(6421), ConsoleColor.DarkYellow);

        // An empty key stops here. BuildFileName would otherwise substitute a fixed name for a
        // null key and delete that file.
        if (string.IsNullOrEmpty(key))
        {
            Logger.Log(kxeebj.xlhhvp(6419) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(6630), ConsoleColor.DarkYellow);
            return;
        }

        var licenseFilePath = GetLicenseFilePath(key, prefix);


        if (!File.Exists(licenseFilePath))
        {
            Logger.Log(kxeebj.xlhhvp(6622) + licenseFilePath + kxeebj.xlhhvp(6611), ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(licenseFilePath);
            Logger.Log(kxeebj.xlhhvp(6592) + licenseFilePath + kxeebj.xlhhvp(6421), ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(6582) + licenseFilePath + kxeebj.xlhhvp(6552) + ex.Message + kxeebj.xlhhvp(6421),
                            ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Delete this license from its location on the file system.
    /// </summary>
    public void pmlayh()
    {
        Logger.Log(kxeebj.xlhhvp(7776) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7755) + hyssvb + kxeebj.xlhhvp(7738), ConsoleColor.DarkYellow);

        // Empty when this instance was neither loaded from nor saved to a file.
        if (string.IsNullOrEmpty(hyssvb))
        {
            Logger.Log(kxeebj.xlhhvp(7920), ConsoleColor.DarkYellow);
            return;
        }

        if (!File.Exists(hyssvb))
        {
            Logger.Log(kxeebj.xlhhvp(7895) + hyssvb + kxeebj.xlhhvp(7880), ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            File.Delete(hyssvb);
            Logger.Log(kxeebj.xlhhvp(7992) + hyssvb + kxeebj.xlhhvp(7738), ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(7982) + hyssvb + kxeebj.xlhhvp(7952) + ex.Message + kxeebj.xlhhvp(7738), ConsoleColor.DarkYellow);
        }
    }

    private static string GetLicenseFolder()
    {
        // Every load, save and delete goes through this one folder, so changing it moves all
        // license files at once.
        return kxedyv.twiwgs(kxeebj.xlhhvp(8084));
    }

    private static string BuildFileName(string key, string prefix)
    {
        // Layout is [prefix + sep] + key + sep + typeName + sep + extension, where sep is
        // kxeebj.xlhhvp(7291). For example, prefix "P", key "K" and type "T" give "P", sep, "K",
        // sep, "T", sep, extension. With an empty prefix the leading part and its separator are
        // left out, and a null key is replaced by a fixed name.
        var fileName = (string.IsNullOrEmpty(prefix) ? "" : prefix + kxeebj.xlhhvp(7291)) +
            (key ?? kxeebj.xlhhvp(7227)) +
            kxeebj.xlhhvp(7291) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7291) + kxedzj<g>.gmqwft;
        return fileName;
    }

    private static string GetLicenseFilePath(string key, string prefix)
    {
        Logger.Log(kxeebj.xlhhvp(7219) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7209) + key + kxeebj.xlhhvp(7185), ConsoleColor.DarkYellow);

        var folder = GetLicenseFolder();
        var fileName = BuildFileName(key, prefix);
        // The file name carries the key and prefix directly, so characters that are not valid in a
        // file name must not appear in either.
        var licenseFilePath = Path.Combine(folder, fileName);

        Logger.Log(kxeebj.xlhhvp(7185) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7183) + licenseFilePath + kxeebj.xlhhvp(7185), ConsoleColor.DarkYellow);

        return licenseFilePath;
    }

    /// <summary>
    /// Attempts to read the serialized license from an encrypted file.
    /// </summary>
    /// <param name="path">The encrypted file name.</param>
    /// <returns>The decrypted serialized license in string format.</returns>
    private static string ReadEncryptedLicense(string path)
    {
        string serializedLicense = null;
        Logger.Log(kxeebj.xlhhvp(7414) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7390), ConsoleColor.DarkYellow);
        try
        {
            // FileMode.Open throws on a missing file. That exception, like decryption errors, is
            // caught below and yields null.
            using (var fs = new FileStream(path, FileMode.Open))
            {
                // The buffer is sized to the whole file because decryption takes the full byte
                // array at once.
                var encryptedBytes = new byte[fs.Length];
                fs.Read(encryptedBytes, 0, encryptedBytes.Length);
                serializedLicense = kxedyv.twiwhb(encryptedBytes);

            }
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(7379) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7360) + ex.Message + kxeebj.xlhhvp(7324), ConsoleColor.DarkYellow);
        }

        return serializedLicense;
    }

    /// <summary>
    /// Attempts to read the serialized license from an unencrypted file.
    /// </summary>
    /// <param name="path">The file name.</param>
    /// <returns>The unencrypted serialized license in string format.</returns>
    private static string ReadPlainLicense(string path)
    {
        Logger.Log(kxeebj.xlhhvp(7322) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7546), ConsoleColor.DarkYellow);

        try
        {
            return File.ReadAllText(path);
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(7535) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7516) + ex.Message + kxeebj.xlhhvp(7480), ConsoleColor.DarkYellow);
        }

        return null;
    }

    /// <summary>
    /// Attempts to save a serialized license instance to an encrypted file.
    /// </summary>
    /// <param name="serializedLicense">The license in string format.</param>
    /// <param name="path">The file name.</param>
    private static void WriteEncryptedLicense(string serializedLicense, string path)
    {
        Logger.Log(kxeebj.xlhhvp(7478) + path + kxeebj.xlhhvp(7445), ConsoleColor.DarkYellow);

        // Encryption runs outside the try block, so an exception from kxedyv.twiwgz reaches the
        // caller instead of being logged.
        var encryptedBytes = kxedyv.twiwgz(serializedLicense);

        try
        {
            // FileMode.Create truncates an existing file, so a re-save replaces the old record
            // instead of appending to it.
            using (var fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(encryptedBytes, 0, encryptedBytes.Length);
                Logger.Log(kxeebj.xlhhvp(7443) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7654), ConsoleColor.DarkYellow);
            }
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(7643) + path + kxeebj.xlhhvp(7612) + ex.Message + kxeebj.xlhhvp(7445), ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Attempts to save a serialized license instance as a json file in string format.
    /// </summary>
    /// <param name="serializedLicense">The license in string format.</param>
    /// <param name="path">The file path.</param>
    private void WritePlainLicense(string serializedLicense, string path)
    {
        try
        {
            // Overwrites any existing file at the path.
            File.WriteAllText(path, serializedLicense);
            Logger.Log(kxeebj.xlhhvp(7589) + kxedzj<g>.hyssvd + kxeebj.xlhhvp(7558), ConsoleColor.DarkYellow);
        }
        catch (Exception ex)
        {
            Logger.Log(kxeebj.xlhhvp(4731) + path + kxeebj.xlhhvp(4700) + ex.Message + kxeebj.xlhhvp(4677), ConsoleColor.DarkYellow);
        }
    }

}
