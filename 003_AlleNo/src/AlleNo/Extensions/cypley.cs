/*
 * Keeps licenses of the derived type g as files in one shared directory, one file per product name
 * and optional prefix, and loads, saves and deletes them. The static members work on typeof(g):
 * jnpcce names the type and jnpccd chooses encoded or plain file content, both taken from
 * attributes on g. Saving goes through vwfjxw, which stamps jnpcca and jnpccb, serializes with
 * vwfjxy and writes the file. Loading goes through vwfjxu, which reads the file, deserializes with
 * vwfjxx and drops expired results. Callers find the same file when they pass the same product
 * name and prefix.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Base class for all license types.
/// </summary>
/// <typeparam name="g">The specific license type that inherits from this base.</typeparam>
internal abstract class cypley<g> where g : cypley<g> {
    /// <summary>
    /// File extension for license files.
    /// </summary>
    public static readonly string rpxrqr = cyplgy.clyyck(18612);

    public static readonly string rpxrqs = cyplgy.clyyck(18509);

    public static readonly string rpxrqt = cyplgy.clyyck(18534);

    /// <summary>
    /// Backs tnwftj. When it is empty, BuildFileName leaves out both the prefix and its separator.
    /// </summary>
    private string fileNamePrefix = "";

    /// <summary>
    /// vwfjxs keeps only licenses for which this is true, and vwfjxt returns null when it is false.
    /// </summary>
    [Newtonsoft.Json.iga]
    public abstract bool xlmafw { get; }

    /// <summary>
    /// vwfjxw stores the result in jnpccb right after setting jnpcca, so the value is computed with
    /// the new check time already in place.
    /// </summary>
    public abstract string wnbwja();

    /// <summary>
    /// The license key for this license.
    /// </summary>
    [Newtonsoft.Json.igf("LicenseKey")]
    public string? jnpcbx {
        get;
        set;
    }

    /// <summary>
    /// The product name this license covers.
    /// </summary>
    [Newtonsoft.Json.igf("ProductName")]
    public string? jnpcby {
        get;
        set;
    }

    /// <summary>
    /// When this license expires.
    /// </summary>
    [Newtonsoft.Json.igf("ExpirationDate")]
    public DateTime? jnpcbz { get; set; } = null;

    /// <summary>
    /// Last time the license was checked.
    /// </summary>
    [Newtonsoft.Json.igf("LastCheck")]
    public DateTime? jnpcca { get; set; } = null;

    /// <summary>
    /// Checksum of the license object.
    /// </summary>
    [Newtonsoft.Json.igf("Checksum")]
    public string? jnpccb {
        get;
        set;
    }

    /// <summary>
    /// File path where this license is stored.
    /// </summary>
    [Newtonsoft.Json.iga]
    public string? jnpccc {
        get;
        // Set by vwfjxu after a successful load and by vwfjxw after a save. vwfjyc uses it to know
        // which file to delete.
        private set;
    }

    /// <summary>
    /// Prefix for the file name of this license.
    /// </summary>
    [Newtonsoft.Json.iga]
    public virtual string tnwftj {
        get {
            return
                fileNamePrefix;
        }

        set {
            fileNamePrefix =
                value;
        }
    }

    /// <summary>
    /// Whether license files of this type are stored in encoded form.
    /// </summary>
    [Newtonsoft.Json.iga]
    public static bool jnpccd {
        // Static on the generic type, so each closed g gets its own answer. It reads the first
        // cyplfa attribute on g (inherited ones included) and returns false when g has none.
        get {
            var attributes = typeof(
                g).GetCustomAttributes(
                typeof(
                    cyplfa),
                true);
            if (attributes.Length > 0) {
                return ((cyplfa)
                    attributes.First()).cvmvaz;
            }

            return false;
        }
    }

    /// <summary>
    /// Name of this license type.
    /// </summary>
    [Newtonsoft.Json.iga]
    public static string jnpcce {
        // Without a cyplez attribute, the name is g's type name with every occurrence of a fixed
        // substring removed. This name is part of every file name, so renaming g changes which
        // files match unless the attribute is set.
        get {
            var attributes = typeof(
                g).GetCustomAttributes(
                typeof(
                    cyplez),
                true);
            if (attributes.Length == 0) {
                return typeof(
                        g).Name
                    .Replace(
                        cyplgy.clyyck(22958),
                        "");
            }

            return ((cyplez)
                attributes.First()).sveliq;
        }
    }

    /// <summary>
    /// Whether the license has expired based on expiration date.
    /// </summary>
    [Newtonsoft.Json.iga]
    public bool jnpccf {
        // A missing expiration date never counts as expired. A set date counts only when it is
        // strictly earlier than DateTime.UtcNow, and jnpcbz is compared as stored, with no
        // conversion.
        get {
            var expiration = jnpcbz;
            var now =
                DateTime.UtcNow;
            return expiration is not null &&
                expiration.Value < now;
        }
    }

    /// <summary>
    /// Whether the license is due for a new check.
    /// </summary>
    [Newtonsoft.Json.iga]
    public virtual bool xlmafx {
        get {
            var lastCheck = jnpcca;
            var now =
                DateTime.UtcNow;

            var threshold =
                now.AddDays(
                    5);

            return lastCheck is not null &&
                lastCheck.Value < threshold;
        }
    }

    /// <summary>
    /// Loads all available licenses of this type from the local directory.
    /// </summary>
    public static List<g> vwfjxs() {
        // Returns an empty list, never null, when the directory does not exist.
        IronSoftware.Logger.Log(
            cyplgy.clyyck(22948) +
            jnpcce +
            cyplgy.clyyck(22925),
            ConsoleColor.DarkYellow);

        var directory =
            GetLicenseDirectory();

        if (!Directory.Exists(
                directory)) {
            IronSoftware.Logger.Log(
                cyplgy.clyyck(22918) +
                directory +
                cyplgy.clyyck(22896),
                ConsoleColor.DarkYellow);
            return new();
        }

        var licenses =
            new List<
                g>();

        // Selects files by their name ending: the type name, a fixed string and the extension
        // rpxrqr. The filter therefore ignores product name and prefix and picks up every file of
        // this type.
        var files =
            Directory.GetFiles(
                    directory)
                .Where(
                    file =>
                        file
                            .EndsWith(
                                jnpcce + cyplgy.clyyck(18444) + rpxrqr))
                .ToList();

        // Each file goes through vwfjxu, so missing, unreadable, unparsable and expired files are
        // skipped before the xlmafw test. The final log line compares the number kept with the
        // number of matching files.
        foreach (var file in files) {
            var license =
                vwfjxu(
                    file);

            if (license is not null && license.xlmafw) {
                licenses.Add(
                    license);
            }
        }

        IronSoftware.Logger.Log(
            string.Format(
                cyplgy.clyyck(22881),
                licenses.Count,
                jnpcce) +
            string.Format(
                cyplgy.clyyck(22859),
                files.Count),
            ConsoleColor.DarkYellow);

        return licenses;
    }

    /// <summary>
    /// Gets a valid license of this type stored for the given product name.
    /// </summary>
    public static g? vwfjxt(string productName, string prefix = "") {
        IronSoftware.Logger.Log(cyplgy.clyyck(22455) + jnpcce + cyplgy.clyyck(22397), ConsoleColor.DarkYellow);

        // The path is built from the arguments, not from any instance's tnwftj. To find a file
        // written by vwfjxv, the caller must pass the same prefix the saving instance had.
        var path = BuildFilePath(productName, prefix);

        // A null result from vwfjxu covers a missing file, a read failure, bad JSON and an expired
        // license alike.
        if (vwfjxu(path) is g license) {
            if (!license.xlmafw) {
                IronSoftware.Logger.Log(cyplgy.clyyck(22389) + jnpcce + cyplgy.clyyck(22391), ConsoleColor.DarkYellow);
                return null;
            }

            IronSoftware.Logger.Log(cyplgy.clyyck(22389) + jnpcce + cyplgy.clyyck(22370), ConsoleColor.DarkYellow);
            return license;
        }

        return null;
    }

    /// <summary>
    /// Loads a license from a file; returns nothing for missing, unreadable or expired licenses.
    /// </summary>
    public static g? vwfjxu(string path) {
        // A missing file is reported as null, not as an exception.
        if (!File.Exists(path)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(22314) + jnpcce + cyplgy.clyyck(22308), ConsoleColor.DarkYellow);
            return null;
        }

        // Both readers return null on failure, and vwfjxx turns a null input into a null license.
        var content = jnpccd ? ReadEncodedFile(path) : ReadPlainFile(path);
        var license = vwfjxx(content);
        if (license is null) {
            return null;
        }

        // An expired license is discarded here but its file stays on disk.
        if (license.jnpccf) {
            IronSoftware.Logger.Log(cyplgy.clyyck(22314) + jnpcce + cyplgy.clyyck(22280), ConsoleColor.DarkYellow);
            return null;
        }

        // Set only on success, so a license returned from here can later delete its own file with
        // vwfjyc.
        license.jnpccc = path;
        return license;
    }

    /// <summary>
    /// Saves this license to its default location.
    /// </summary>
    public void vwfjxv() {
        IronSoftware.Logger.Log(cyplgy.clyyck(21744) + jnpcce + cyplgy.clyyck(21734), ConsoleColor.DarkYellow);

        // The product name is required because it is part of the file name. The instance's tnwftj
        // supplies the prefix.
        if (string.IsNullOrEmpty(jnpcby)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(21718) + jnpcce + cyplgy.clyyck(21679), ConsoleColor.DarkYellow);
            throw new InvalidOperationException(cyplgy.clyyck(21718) + jnpcce + cyplgy.clyyck(21673));
        }

        var path = BuildFilePath(jnpcby, tnwftj);
        vwfjxw(path);
    }

    /// <summary>
    /// Saves this license to the given path.
    /// </summary>
    public void vwfjxw(string path) {
        IronSoftware.Logger.Log(cyplgy.clyyck(21665) + jnpcce + cyplgy.clyyck(21658), ConsoleColor.DarkYellow);

        // The check also runs when an explicit path is given, so no license without a product name
        // is ever written.
        if (string.IsNullOrEmpty(jnpcby)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(21642), ConsoleColor.DarkYellow);
            throw new InvalidOperationException(cyplgy.clyyck(21585) + jnpcce + cyplgy.clyyck(21546));
        }

        // Order matters: jnpcca is set before wnbwja runs, and both are set before vwfjxy builds
        // the text that gets written.
        jnpcca = DateTime.UtcNow;
        jnpccb = wnbwja();
        var content = vwfjxy();

        if (jnpccd) {
            WriteEncodedFile(content, path);
        } else {
            WritePlainFile(content, path);
        }

        jnpccc = path;
    }

    /// <summary>
    /// Creates a license from its JSON text.
    /// </summary>
    public static g? vwfjxx(string? json) {
        // Never throws on bad input. A null string returns null, and any exception from
        // deserialization is logged and turned into null.
        IronSoftware.Logger.Log(cyplgy.clyyck(21997) + jnpcce + cyplgy.clyyck(21971), ConsoleColor.DarkYellow);

        if (json is null) {
            IronSoftware.Logger.Log(cyplgy.clyyck(21940) + jnpcce + cyplgy.clyyck(21916), ConsoleColor.DarkYellow);
            return null;
        }

        try {
            return Newtonsoft.Json.ifs.DeserializeObject<g>(json);
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(21940), jnpcce, cyplgy.clyyck(21878), ex.Message, cyplgy.clyyck(21847)), ConsoleColor.DarkYellow);
            return null;
        }
    }

    /// <summary>
    /// Serializes this license to JSON.
    /// </summary>
    public string vwfjxy() {
        IronSoftware.Logger.Log(cyplgy.clyyck(21837) + jnpcce + cyplgy.clyyck(21815), ConsoleColor.DarkYellow);
        return Newtonsoft.Json.ifs.SerializeObject(this, default(Newtonsoft.Json.ifm));
    }

    /// <summary>
    /// Deletes every file in the license directory.
    /// </summary>
    public static void vwfjxz() {
        // Deletes every file in the shared directory regardless of license type, unlike vwfjya. A
        // failure on one file is logged and the loop moves on to the next.
        IronSoftware.Logger.Log(cyplgy.clyyck(21215), ConsoleColor.DarkYellow);

        var directory = GetLicenseDirectory();
        if (!Directory.Exists(directory)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(21115) + directory + cyplgy.clyyck(21472), ConsoleColor.DarkYellow);
            return;
        }

        foreach (var file in Directory.GetFiles(directory)) {
            try {
                File.Delete(file);
                IronSoftware.Logger.Log(cyplgy.clyyck(21457) + file + cyplgy.clyyck(21451), ConsoleColor.DarkYellow);
            } catch (Exception ex) {
                IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(21445), file, cyplgy.clyyck(21405), ex.Message, cyplgy.clyyck(21451)), ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Deletes every license file of this type.
    /// </summary>
    public static void vwfjya() {
        IronSoftware.Logger.Log(cyplgy.clyyck(21304) + jnpcce + cyplgy.clyyck(21274), ConsoleColor.DarkYellow);

        var directory = GetLicenseDirectory();
        if (!Directory.Exists(directory)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(21266) + directory + cyplgy.clyyck(20681), ConsoleColor.DarkYellow);
            return;
        }

        foreach (var file in Directory.GetFiles(directory)) {
            try {
                // Uses the same suffix test as vwfjxs, so only files of this type are removed. The
                // File.Exists check skips files that disappeared after the listing was taken.
                if (File.Exists(file) && file.EndsWith(jnpcce + cyplgy.clyyck(20653) + rpxrqr)) {
                    File.Delete(file);
                    IronSoftware.Logger.Log(cyplgy.clyyck(20649) + file + cyplgy.clyyck(20622), ConsoleColor.DarkYellow);
                }
            } catch (Exception ex) {
                IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(20502), file, cyplgy.clyyck(20894), ex.Message, cyplgy.clyyck(20622)), ConsoleColor.DarkYellow);
            }
        }
    }

    /// <summary>
    /// Deletes the license file stored for the given product name.
    /// </summary>
    public static void vwfjyb(string? productName, string prefix = "") {
        // Returns without deleting when the product name is null or empty, even though
        // BuildFileName has a fallback for null.
        IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(20220), jnpcce, cyplgy.clyyck(20146), productName, cyplgy.clyyck(20128)), ConsoleColor.DarkYellow);

        if (string.IsNullOrEmpty(productName)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(20130) + jnpcce + cyplgy.clyyck(20085), ConsoleColor.DarkYellow);
            return;
        }

        var path = BuildFilePath(productName, prefix);
        if (!File.Exists(path)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(20051) + path + cyplgy.clyyck(20007), ConsoleColor.DarkYellow);
            return;
        }

        try {
            File.Delete(path);
            IronSoftware.Logger.Log(cyplgy.clyyck(20467) + path + cyplgy.clyyck(20128), ConsoleColor.DarkYellow);
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(20453), path, cyplgy.clyyck(20427), ex.Message, cyplgy.clyyck(20128)), ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// Deletes the file this license was loaded from or saved to.
    /// </summary>
    public void vwfjyc() {
        // Works only on an instance that was loaded by vwfjxu or saved by vwfjxw. Otherwise jnpccc
        // is empty and nothing is deleted.
        IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(20302), jnpcce, cyplgy.clyyck(20289), jnpccc, cyplgy.clyyck(20239)), ConsoleColor.DarkYellow);

        if (string.IsNullOrEmpty(jnpccc)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(20233), ConsoleColor.DarkYellow);
            return;
        }

        if (!File.Exists(jnpccc)) {
            IronSoftware.Logger.Log(cyplgy.clyyck(19692) + jnpccc + cyplgy.clyyck(19681), ConsoleColor.DarkYellow);
            return;
        }

        try {
            File.Delete(jnpccc);
            IronSoftware.Logger.Log(cyplgy.clyyck(19627) + jnpccc + cyplgy.clyyck(20239), ConsoleColor.DarkYellow);
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(19609), jnpccc, cyplgy.clyyck(19548), ex.Message, cyplgy.clyyck(20239)), ConsoleColor.DarkYellow);
        }
    }

    private static string GetLicenseDirectory() {
        // Every license type shares this one directory, so types are told apart only by file name.
        return cyplej.plewqr(cyplgy.clyyck(19959));
    }

    private static string BuildFileName(string? productName, string prefix) {
        // The name is built as [prefix + separator] + product + separator + type name + separator
        // + rpxrqr. With prefix "" the first part is dropped entirely, and a null product name is
        // replaced by a fixed string.
        var separator = cyplgy.clyyck(19949);
        return string.Concat(
            string.IsNullOrEmpty(prefix) ? "" : prefix + separator,
            productName ?? cyplgy.clyyck(19951),
            separator,
            jnpcce,
            separator,
            rpxrqr);
    }

    /// <summary>
    /// Every lookup, save and delete by product name goes through here, so changing the name layout
    /// orphans files already on disk.
    /// </summary>
    private static string BuildFilePath(string? productName, string prefix) {
        IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(19937), jnpcce, cyplgy.clyyck(19896), productName, cyplgy.clyyck(19850)), ConsoleColor.DarkYellow);

        var fileName = BuildFileName(productName, prefix);
        var directory = GetLicenseDirectory();
        var path = Path.Combine(directory, fileName);

        IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(19850), jnpcce, cyplgy.clyyck(19844), path, cyplgy.clyyck(19850)), ConsoleColor.DarkYellow);
        return path;
    }

    /// <summary>
    /// Reads the whole file into a buffer sized from the stream length and passes it to
    /// cyplej.plewra for decoding. Any exception is logged and null is returned.
    /// </summary>
    private static string? ReadEncodedFile(string path) {
        IronSoftware.Logger.Log(cyplgy.clyyck(19737) + jnpcce + cyplgy.clyyck(19713), ConsoleColor.DarkYellow);

        try {
            using (var stream = new FileStream(path, FileMode.Open)) {
                var bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                return cyplej.plewra(bytes);
            }
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(19190), jnpcce, cyplgy.clyyck(19175), ex.Message, cyplgy.clyyck(19139)), ConsoleColor.DarkYellow);
        }

        return null;
    }

    /// <summary>
    /// Any exception is logged and null is returned, which vwfjxu then treats as no license.
    /// </summary>
    private static string? ReadPlainFile(string path) {
        IronSoftware.Logger.Log(cyplgy.clyyck(19022) + jnpcce + cyplgy.clyyck(18990), ConsoleColor.DarkYellow);

        try {
            return File.ReadAllText(path);
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(18979), jnpcce, cyplgy.clyyck(19421), ex.Message, cyplgy.clyyck(19385)), ConsoleColor.DarkYellow);
        }

        return null;
    }

    /// <summary>
    /// The bytes come from cyplej.plewqy outside the try, so a failure there reaches the caller.
    /// FileMode.Create replaces any existing file.
    /// </summary>
    private static void WriteEncodedFile(string content, string path) {
        IronSoftware.Logger.Log(cyplgy.clyyck(19387) + path + cyplgy.clyyck(19350), ConsoleColor.DarkYellow);

        var bytes = cyplej.plewqy(content);
        try {
            using (var stream = new FileStream(path, FileMode.Create)) {
                stream.Write(bytes, 0, bytes.Length);
                IronSoftware.Logger.Log(cyplgy.clyyck(19344) + jnpcce + cyplgy.clyyck(19307), ConsoleColor.DarkYellow);
            }
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(19288), path, cyplgy.clyyck(19261), ex.Message, cyplgy.clyyck(19350)), ConsoleColor.DarkYellow);
        }
    }

    /// <summary>
    /// File.WriteAllText overwrites an existing file. Exceptions are logged and not rethrown, so
    /// vwfjxw carries on as if the write succeeded.
    /// </summary>
    private void WritePlainFile(string content, string path) {
        try {
            File.WriteAllText(path, content);
            IronSoftware.Logger.Log(cyplgy.clyyck(19238) + jnpcce + cyplgy.clyyck(19211), ConsoleColor.DarkYellow);
        } catch (Exception ex) {
            IronSoftware.Logger.Log(string.Concat(cyplgy.clyyck(18680), path, cyplgy.clyyck(18653), ex.Message, cyplgy.clyyck(18630)), ConsoleColor.DarkYellow);
        }
    }
}
