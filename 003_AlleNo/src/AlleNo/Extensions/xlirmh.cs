/*
 * Stores one license record per file as JSON, either as plain text or as bytes passed through the
 * xlirlh helpers, in a single folder chosen by GetStorageFolder. Each concrete type T picks its
 * storage mode with an xlirmj attribute and its file-name tag with LicenseProductAttribute. File
 * names are built from user name, product name, ProductTypeName and FileExtension. Loading goes
 * path, then read, then Deserialize, then an expiry check, and finally the FilePath stamp. Saving
 * refreshes LastCheck and Checksum before serializing. Nearly every failure is logged and turned
 * into a default(T) return rather than an exception; Save and SaveTo are the exceptions and throw
 * when ProductName is empty.
 */
namespace AlleNo.Extensions;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

#pragma warning disable
/// <summary>
/// The constraint T : LicenseFile&lt;T&gt; lets the static loaders return the concrete subtype and
/// lets the static properties read attributes declared on that subtype through typeof(T).
/// </summary>
internal abstract class LicenseFile<T> where T : LicenseFile<T>
{
    public static readonly string FileExtension;
    public static readonly string AlternateText;
    public static readonly string ExtraText;
    private string licenseKey;
    private string productName;
    private System.Nullable<System.DateTime> expirationDate;
    private System.Nullable<System.DateTime> lastCheck;
    private string checksum;
    private string filePath;

    protected LicenseFile()
    {
    }

    /// <summary>
    /// Runs once for each closed type LicenseFile&lt;T&gt;, so every subtype gets its own copy of
    /// these static strings before any static member such as LoadAll or ProductTypeName is used.
    /// </summary>
    static LicenseFile()
    {
        FileExtension = xliroi.ynfrlg(1014);
        ExtraText = xliroi.ynfrlg(1001);
        AlternateText = xliroi.ynfrlg(999);
    }
    
    /// <summary>
    /// Decided by the subtype; LoadAll and Load use it to drop records after LoadFromPath has
    /// already rejected missing, unreadable and expired files.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public abstract bool IsValid {
        get;
    }
    
    /// <summary>
    /// Called by SaveTo after LastCheck has been refreshed, so whatever it reads sees the new
    /// timestamp; the result is stored in Checksum and written with the JSON.
    /// </summary>
    public abstract System.String ComputeChecksum();
    
    [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
    public string LicenseKey
    {
        get
        {
            return this.licenseKey;
        }
        set
        {
            this.licenseKey = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("ProductName")]
    public string ProductName
    {
        get
        {
            return this.productName;
        }
        set
        {
            this.productName = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("ExpirationDate")]
    public Nullable<System.DateTime> ExpirationDate
    {
        get
        {
            return this.expirationDate;
        }
        set
        {
            this.expirationDate = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("LastCheck")]
    public Nullable<System.DateTime> LastCheck
    {
        get
        {
            return this.lastCheck;
        }
        set
        {
            this.lastCheck = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("Checksum")]
    public string Checksum
    {
        get
        {
            return this.checksum;
        }
        set
        {
            this.checksum = value;
        }
    }

    /// <summary>
    /// Not serialized; it is set only by LoadFromPath and SaveTo through the private setter, and it
    /// is what DeleteFile removes.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public string FilePath
    {
        get
        {
            return this.filePath;
        }
        private set
        {
            this.filePath = value;
        }
    }

    private string userName = "";

    /// <summary>
    /// Excluded from JSON, so a freshly loaded instance has the empty default unless a subclass
    /// override or a caller supplies it. GetFilePath can therefore differ from FilePath for a
    /// record that was saved under a user name.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public virtual string UserName
    {
        get
        {
            return this.userName;
        }
        set
        {
            this.userName = value;
        }
    }

    /// <summary>
    /// Looks up the first xlirmj attribute on T, inherited ones included, and returns its yvisfu
    /// flag. Without the attribute, files are read and written as plain text.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public static bool UsesEncodedStorage
    {
        get
        {
            var attributes = typeof(T).GetCustomAttributes(typeof(xlirmj), true);
            if (attributes.Length != 0)
            {
                return ((xlirmj)System.Linq.Enumerable.First(attributes)).yvisfu;
            }

            return false;
        }
    }

    /// <summary>
    /// Uses the LicenseProductAttribute on T when there is one. Otherwise it falls back to T's
    /// class name with every occurrence of the string from xliroi.ynfrlg(5509) removed.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public static string ProductTypeName
    {
        get
        {
            var attributes = typeof(T).GetCustomAttributes(typeof(LicenseProductAttribute), true);
            if (attributes.Length == 0)
            {
                return typeof(T).Name.Replace(xliroi.ynfrlg(5509), "");
            }

            return ((LicenseProductAttribute)System.Linq.Enumerable.First(attributes)).ProductName;
        }
    }

    /// <summary>
    /// A record with no ExpirationDate never expires. Otherwise the stored value is compared with
    /// DateTime.UtcNow, so a date one second in the past already counts as expired.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public bool IsExpired
    {
        get
        {
            System.Nullable<System.DateTime> expiration = ExpirationDate;
            System.DateTime now = System.DateTime.UtcNow;
            if (!expiration.HasValue)
            {
                return false;
            }

            return expiration.Value < now;
        }
    }

    /// <summary>
    /// A record that has never been checked reports false. Otherwise the threshold is the current
    /// UTC time plus xliroj.ynfrlm(5) days, and the result is true when LastCheck lies before that
    /// threshold.
    /// </summary>
    [Newtonsoft.Json.JsonIgnoreAttribute()]
    public virtual bool NeedsRecheck
    {
        get
        {
            System.Nullable<System.DateTime> lastChecked = LastCheck;
            System.DateTime now = System.DateTime.UtcNow;
            System.DateTime threshold = now.AddDays(xliroj.ynfrlm(5));
            if (!lastChecked.HasValue)
            {
                return false;
            }

            return lastChecked.Value < threshold;
        }
    }

    /// <summary>
    /// A missing folder is logged and yields an empty list rather than an exception.
    /// </summary>
    public static System.Collections.Generic.List<T> LoadAll()
    {
        var folder = GetStorageFolder();
        if (!System.IO.Directory.Exists(folder))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5730), folder, xliroi.ynfrlg(5708)), System.ConsoleColor.DarkYellow);
            return new System.Collections.Generic.List<T>();
        }

        var licenses = new System.Collections.Generic.List<T>();
        // Selects files by name suffix only, namely ProductTypeName, a separator string and
        // FileExtension, so files of other license types in the same folder are skipped.
        var files = System.IO.Directory.GetFiles(folder).Where(file => file.EndsWith(ProductTypeName + xliroi.ynfrlg(986) + FileExtension)).ToList();
        foreach (var file in files)
        {
            // LoadFromPath already returns null for unreadable, unparsable or expired files; the
            // IsValid test then filters out the rest.
            var license = LoadFromPath(file);
            if (license != null && license.IsValid)
            {
                licenses.Add(license);
            }
        }

        return licenses;
    }
    
    /// <summary>
    /// Gets the license data from a file.
    /// </summary>
    /// <param name="productName">The product name.</param>
    /// <param name="userName">The username associated with this license, if any.</param>
    /// <returns>The deserialized license file data as a T.</returns>
    public static T Load(string productName, string userName = "")
    {
        // The path is rebuilt from the arguments the same way Save builds it, so the same
        // productName and userName pair locates the file Save wrote.
        var path = BuildFilePath(productName, userName);
        var license = LoadFromPath(path);
        if (license == null)
        {
            return default(T);
        }

        if (!license.IsValid)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5687), ProductTypeName, xliroi.ynfrlg(5661)), System.ConsoleColor.DarkYellow);
            return default(T);
        }

        return license;
    }

    /// <summary>
    /// Reads license data from a file path.
    /// </summary>
    /// <param name="path">The file path of the key file.</param>
    /// <returns>The deserialized license file data as a T.</returns>
    public static T LoadFromPath(string path)
    {
        // Checking existence first gives a distinct log message for a missing file. Read errors
        // are handled separately inside ReadEncoded and ReadText.
        if (!System.IO.File.Exists(path))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5646), ProductTypeName, xliroi.ynfrlg(5640)), System.ConsoleColor.DarkYellow);
            return default(T);
        }

        // Both readers return null on failure, and Deserialize turns that null into default(T).
        var content = UsesEncodedStorage ? ReadEncoded(path) : ReadText(path);
        LicenseFile<T> license = Deserialize(content);
        if (license == null)
        {
            return default(T);
        }

        // Expired records are rejected here, so no caller of LoadFromPath, including LoadAll and
        // Load, ever receives one.
        if (license.IsExpired)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5646), ProductTypeName, xliroi.ynfrlg(5867)), System.ConsoleColor.DarkYellow);
            return default(T);
        }

        // FilePath is ignored by the JSON serializer, so it can only be filled in after
        // deserialization, from the path that was actually read.
        license.FilePath = path;
        return (T)license;
    }
    
    public void Save()
    {
        // Save throws for a missing ProductName, while Delete only logs and returns in the same
        // case.
        if (string.IsNullOrEmpty(ProductName))
        {
            throw new System.InvalidOperationException(xliroi.ynfrlg(5843) + ProductTypeName + xliroi.ynfrlg(5802));
        }

        var path = BuildFilePath(ProductName, UserName);
        SaveTo(path);
    }

    public void SaveTo(string path)
    {
        if (string.IsNullOrEmpty(ProductName))
        {
            IronSoftware.Logger.Log(xliroi.ynfrlg(5794), System.ConsoleColor.DarkYellow);
            throw new System.InvalidOperationException(System.String.Concat(xliroi.ynfrlg(5989), ProductTypeName, xliroi.ynfrlg(5950)));
        }

        // LastCheck must be set before ComputeChecksum and Checksum before Serialize, otherwise
        // the file would carry a stale checksum or timestamp.
        LastCheck = System.DateTime.UtcNow;
        Checksum = ComputeChecksum();
        string json = Serialize();
        // WriteEncoded and WriteText log I/O errors instead of throwing, so FilePath is assigned
        // even when the write did not complete.
        if (UsesEncodedStorage)
        {
            WriteEncoded(json, path);
            FilePath = path;
            return;
        }

        WriteText(json, path);
        FilePath = path;
    }

    /// <summary>
    /// Loads the license object from its JSON text.
    /// </summary>
    /// <param name="json">The JSON text of the key file.</param>
    /// <returns>The license as an object.</returns>
    public static T Deserialize(string json)
    {
        // A null here usually comes from a failed ReadEncoded or ReadText call.
        if (json == null)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5921), ProductTypeName, xliroi.ynfrlg(5889)), System.ConsoleColor.DarkYellow);
            return default(T);
        }

        try
        {
            // Parse errors are caught and logged below, so malformed JSON produces default(T)
            // instead of an exception.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(5921), ProductTypeName, xliroi.ynfrlg(6116), exception.Message, xliroi.ynfrlg(6085)), System.ConsoleColor.DarkYellow);
            return default(T);
        }
    }
    
    public System.String Serialize()
    {
        // Uses single-line output. Members marked JsonIgnore, such as FilePath, UserName and the
        // computed flags, are left out, while public properties added by subclasses are included
        // by Newtonsoft's defaults.
        var json = Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        return json;
    }
    
    /// <summary>
    /// Removes every file in the storage folder, whatever its license type or extension. A failure
    /// on one file is logged and the loop continues with the next.
    /// </summary>
    public static void DeleteAllFiles()
    {
        var folder = GetStorageFolder();
        if (!System.IO.Directory.Exists(folder))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(2251), folder, xliroi.ynfrlg(2401)), System.ConsoleColor.DarkYellow);
            return;
        }

        var files = System.IO.Directory.GetFiles(folder);
        for (int index = 0; index < files.Length; index++)
        {
            var file = files[index];
            try
            {
                System.IO.File.Delete(file);
            }
            catch (System.Exception exception)
            {
                IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(2512), file, xliroi.ynfrlg(2596), exception.Message, xliroi.ynfrlg(2748)), System.ConsoleColor.DarkYellow);
            }
        }
    }
    
    /// <summary>
    /// Unlike DeleteAllFiles, this removes only files whose names end with this type's
    /// ProductTypeName suffix and FileExtension.
    /// </summary>
    public static void DeleteAllOfType()
    {
        var folder = GetStorageFolder();
        if (!System.IO.Directory.Exists(folder))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(2897), folder, xliroi.ynfrlg(2883)), System.ConsoleColor.DarkYellow);
            return;
        }

        var files = System.IO.Directory.GetFiles(folder);
        for (int index = 0; index < files.Length; index++)
        {
            var file = files[index];
            try
            {
                // The existence check covers a file that disappeared between the directory listing
                // and this iteration.
                if (System.IO.File.Exists(file) && file.EndsWith(System.String.Concat(ProductTypeName, xliroi.ynfrlg(3250), FileExtension)))
                {
                    System.IO.File.Delete(file);
                }
            }
            catch (System.Exception exception)
            {
                IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(3244), file, xliroi.ynfrlg(3368), exception.Message, xliroi.ynfrlg(3340)), System.ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Clears out data about the license
    /// </summary>
    /// <param name="productName">The product name.</param>
    /// <param name="userName">The username, if any.</param>
    public static void Delete(string productName, string userName = "")
    {
        // An empty product name is logged and ignored, because it would otherwise build a path
        // with the fallback product-name segment.
        if (string.IsNullOrEmpty(productName))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(3787), ProductTypeName, xliroi.ynfrlg(3924)), System.ConsoleColor.DarkYellow);
            return;
        }

        var path = BuildFilePath(productName, userName);
        if (!System.IO.File.Exists(path))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(4007), path, xliroi.ynfrlg(238)), System.ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            System.IO.File.Delete(path);
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(276), path, xliroi.ynfrlg(506), exception.Message, xliroi.ynfrlg(441)), System.ConsoleColor.DarkYellow);
        }
    }
    
    /// <summary>
    /// Clears out data about the license
    /// </summary>
    public void DeleteFile()
    {
        // Works only on instances that came from LoadFromPath or were saved with SaveTo, since
        // those are the only places FilePath is set.
        if (string.IsNullOrEmpty(FilePath))
        {
            IronSoftware.Logger.Log(xliroi.ynfrlg(416), System.ConsoleColor.DarkYellow);
            return;
        }

        if (!System.IO.File.Exists(FilePath))
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(386), FilePath, xliroi.ynfrlg(625)), System.ConsoleColor.DarkYellow);
            return;
        }

        try
        {
            System.IO.File.Delete(FilePath);
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(608), FilePath, xliroi.ynfrlg(582), exception.Message, xliroi.ynfrlg(553)), System.ConsoleColor.DarkYellow);
        }
    }
    
    /// <summary>
    /// Every method here stores files in this one folder, resolved by xlirlh.oaoxlc.
    /// </summary>
    private static string GetStorageFolder()
    {
        return xlirlh.oaoxlc(xliroi.ynfrlg(555));
    }

    private static string GetFileName(string productName, string userName)
    {
        // The user-name segment is added only when a user name is present. For userName "bob",
        // productName "Pro" and ProductTypeName "Pdf", with s as the ynfrlg(537) separator, the
        // result is "bob" s "Pro" s "Pdf" s FileExtension; without a user name it starts at "Pro".
        return System.String.Concat(
            string.IsNullOrEmpty(userName) ? "" : userName + xliroi.ynfrlg(537),
            productName ?? xliroi.ynfrlg(533),
            xliroi.ynfrlg(537),
            ProductTypeName,
            xliroi.ynfrlg(537),
            FileExtension);
    }
    
    /// <summary>
    /// Builds the path from the current ProductName and UserName, not from the path the instance
    /// was loaded from.
    /// </summary>
    public System.String GetFilePath()
    {
        var path = BuildFilePath(ProductName, UserName);
        return path;
    }

    private static string BuildFilePath(string productName, string userName)
    {
        var folder = GetStorageFolder();
        var fileName = GetFileName(productName, userName);
        var path = System.IO.Path.Combine(folder, fileName);
        return path;
    }

    private static string ReadEncoded(string path)
    {
        try
        {
            using (var stream = new System.IO.FileStream(path, System.IO.FileMode.Open))
            {
                // The buffer is sized from the stream length and filled by a single Read call
                // before its bytes are handed to xlirlh.oaoxll.
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return xlirlh.oaoxll(buffer);
            }
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(512), ProductTypeName, xliroi.ynfrlg(746), exception.Message, xliroi.ynfrlg(710)), System.ConsoleColor.DarkYellow);
        }

        // Reached only after an exception, including a file that cannot be opened; callers treat
        // null as "no content".
        return null;
    }

    private static string ReadText(string path)
    {
        try
        {
            return System.IO.File.ReadAllText(path);
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(696), ProductTypeName, xliroi.ynfrlg(674), exception.Message, xliroi.ynfrlg(894)), System.ConsoleColor.DarkYellow);
        }

        return null;
    }
    
    private static void WriteEncoded(System.String json, System.String path)
    {
        // The conversion runs outside the try block, so an exception thrown by xlirlh.oaoxlj
        // reaches the caller of SaveTo.
        var bytes = xlirlh.oaoxlj(json);

        try
        {
            // FileMode.Create truncates an existing file, so a shorter payload leaves no trailing
            // bytes from the old one.
            using (var stream = new System.IO.FileStream(path, System.IO.FileMode.Create))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(888), path, xliroi.ynfrlg(863), exception.Message, xliroi.ynfrlg(838)), System.ConsoleColor.DarkYellow);
        }
    }
    
    private void WriteText(System.String json, System.String path)
    {
        try
        {
            // WriteAllText creates or overwrites the file. Errors are logged and not rethrown.
            System.IO.File.WriteAllText(path, json);
        }
        catch (System.Exception exception)
        {
            IronSoftware.Logger.Log(System.String.Concat(xliroi.ynfrlg(832), path, xliroi.ynfrlg(807), exception.Message, xliroi.ynfrlg(775)), System.ConsoleColor.DarkYellow);
        }
    }
}

/// <summary>
/// Read by ProductTypeName, including when the attribute sits on a base class, to set the type tag
/// that appears in file names.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class)]
internal class LicenseProductAttribute : System.Attribute
{
    private readonly string productName;

    public string ProductName {
        get
        {
            return productName;
        }
    } 

    public LicenseProductAttribute(System.String productName)
    {
        this.productName = productName;
    }
}
