#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IronSoftware;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Generic class for all Iron products.
    /// </summary>
    internal abstract class kcxwbv<g>
        where g : kcxwbv<g>
    {
        #region Read Props

        /// <summary>
        /// Loaded licenses are kept only when this is true; a false value makes eptmtc skip the
        /// file and eptmtd return null.
        /// </summary>
        [JsonIgnore]
        public abstract bool sevkpa
        {
            get;
        }

        /// <summary>
        /// Computed on every save and stored in the checksum field just before serialising, so
        /// subclasses decide what the checksum covers.
        /// </summary>
        public abstract string ogjgaw();

        [JsonProperty("LicenseKey")]
        public string? sevkor
        {
            get;
            set;
        }

        [JsonProperty("ProductName")]
        public string? sevkos
        {
            get;
            set;
        }

        [JsonProperty("ExpirationDate")]
        public DateTime? sevkot
        {
            get;
            set;
        }

        [JsonProperty("LastCheck")]
        public DateTime? sevkou
        {
            get;
            set;
        }

        [JsonProperty("Checksum")]
        public string? sevkov
        {
            get;
            set;
        }

        /// <summary>
        /// Not Saved in the IDX, shows the file path
        /// </summary>
        [JsonIgnore]
        public string? sevkow
        {
            get;
            private set;
        }

        /// <summary>
        /// Used to support multiple versions of the same product in the same app domain
        /// </summary>
        [JsonIgnore]
        public virtual string sevkpc { get; set; } = "";
        #endregion

        #region Calculated Props

        /// <summary>
        /// True if the license is expired
        /// </summary>
        [JsonIgnore]
        public bool sevkoz => sevkot < DateTime.UtcNow;

        /// <summary>
        /// True if the license may have expired.
        /// This means we have not checked server for over 15 days
        /// </summary>
        [JsonIgnore]
        public virtual bool sevkpb
        {
            get
            {
                var now = DateTime.UtcNow;
                var threshold = now.AddDays(-15);

                // A license last checked 16 days ago counts as stale and one checked 14 days ago
                // does not. A null last-check time compares as false, so it never counts as stale.
                return sevkou < threshold;
            }
        }
        #endregion

        #region Static Members

        public static readonly string iqvpru;

        public static readonly string iqvprv;

        public static readonly string iqvprw;

        [JsonIgnore]
        public static bool sevkox
        {
            get
            {
                // The attributes are searched through inherited types and the first one wins. With
                // no attribute, files are plain JSON.
                var attributes = typeof(g).GetCustomAttributes(typeof(kcxwbx), true);
                if (attributes.Length > 0)
                    return ((kcxwbx) attributes.First()).owvmwz;
                else
                    return false;
            }
        }

        [JsonIgnore]
        public static string sevkoy
        {
            get
            {
                var attributes = typeof(g).GetCustomAttributes(typeof(kcxwbw), true);
                // Without the attribute, the type name is used with every "ISettings" removed, so
                // "FooISettings" becomes "Foo".
                if (attributes.Length == 0)
                    return typeof(g).Name.Replace("ISettings", "");

                return ((kcxwbw) attributes.First()).qbefui;
            }

        }

        // Get all files in the directory path that use the idx extension
        // Populate data (no locks)
        /// <summary>
        /// Load data from the license directory with .idx extension
        /// </summary>
        /// <remarks>Idx => obfuscated license file</remarks>
        public static List<g> eptmtc()
        {
            Logger.Log($"{sevkoy} - Loading all IDX files", ConsoleColor.DarkYellow);
            var current = eptmtn();
            if (!(Directory.Exists(current)))
            {
                Logger.Log($"The required library directory does not exist {current}", ConsoleColor.DarkYellow);
                return new List<g>();
            }

            var output = new List<g>();

            var allPaths = Directory.GetFiles(current);
            // Files are matched on the name suffix only, so "XFoo.idx" also matches when the name
            // here is "Foo".
            var list = allPaths.Where((string file) => file.EndsWith(sevkoy + "." + iqvpru)).ToList();
            foreach (var path in list)
            {
                // A null result covers missing, unreadable, undeserialisable and expired files,
                // and all of them are skipped.
                var settings = eptmte(path);
                if (settings != null)
                {
                    if (settings.sevkpa)
                        output.Add(settings);
                }
            }
            Logger.Log($"Loaded {output.Count} {sevkoy} license file(s) of {list.Count} total files", ConsoleColor.DarkYellow);
            return output;
        }

        /// <summary>
        /// Helper function to find the license file for a given product
        /// </summary>
        /// <returns>kcxwbv</returns>
        public static g? eptmtd(string qxtibj, string qxtibk = "")
        {
            Logger.Log($"{sevkoy} - Loading best license file", ConsoleColor.DarkYellow);
            // No search happens here: the single path is built from the product name and prefix
            // exactly as on save.
            var filePath = eptmtp(qxtibj, qxtibk);
            var output = eptmte(filePath);

            if (output == null)
            {
                return null;
            }
            // An invalid license is reported as absent.
            if (!output.sevkpa)
            {
                Logger.Log($"Deleting old {sevkoy} License File", ConsoleColor.DarkYellow);
                return null;
            }

            Logger.Log($"Loaded {sevkoy} License File", ConsoleColor.DarkYellow);
            return output;
        }

        /// <summary>
        /// Helper function to load the license file for a given path:
        /// If the settings type is marked for encryption, the file is decrypted. Otherwise it is read as plain JSON.
        /// </summary>
        /// <returns>kcxwbv</returns>
        public static g? eptmte(string qxtibj)
        {
            if (!(File.Exists(qxtibj)))
            {
                Logger.Log($"{sevkoy} - License File not found", ConsoleColor.DarkYellow);
                return default(g);
            }

            string? json;
            if (sevkox)
            {
                json = eptmtq(qxtibj);
            }
            else
            {
                json = eptmtr(qxtibj);
            }

            kcxwbv<g>? output = eptmth(json);

            if (output == null)
            {
                return default(g);
            }
            // An expired license loads as null, so callers treat it as absent. A null expiration
            // date never counts as expired.
            if (output.sevkoz)
            {
                // Has Expired
                Logger.Log($"Deleting old {sevkoy} License File", ConsoleColor.DarkYellow);
                return default(g);
            }

            // The source path is set only after a successful load; eptmtm relies on it to delete
            // this file.
            output.sevkow = qxtibj;

            return (g)output;
        }

        #endregion

        #region Public Members
        /// <summary>
        /// Save License info to the license directory with .idx extension
        /// </summary>
        /// <remarks>Idx => obfuscated license file</remarks>
        public void eptmtf()
        {
            Logger.Log($"Saving {sevkoy} License", ConsoleColor.DarkYellow);

            // The product name is part of the file name, so saving without one would use a path
            // that no load looks for.
            if (string.IsNullOrEmpty(sevkos))
            {
                Logger.Log($"Unknown/Unsupported {sevkoy} ProductName", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Unknown/Unsupported {sevkoy} ProductName");
            }

            // The prefix keeps licenses of different versions of the same product in separate
            // files.
            var filePath = eptmtp(sevkos, sevkpc);
            eptmtg(filePath);
        }

        /// <summary>
        /// Save License info to a custom file path with .idx extension
        /// </summary>
        /// <remarks>Idx => obfuscated license file</remarks>
        public void eptmtg(string qxtibj)
        {
            Logger.Log($"Saving {sevkoy} License", ConsoleColor.DarkYellow);

            if (string.IsNullOrEmpty(sevkos))
            {
                Logger.Log("Unknown/Unsupported Ironproject", ConsoleColor.DarkYellow);
                throw new InvalidOperationException($"Unknown/Unsupported {sevkoy} ProductName");
            }

            // Order matters: the last-check time is set before the checksum is computed, and both
            // are set before serialising so the written file holds them.
            var now = DateTime.UtcNow;
            sevkou = now;
            sevkov = ogjgaw();
            var json = eptmti();

            // The write format must match the read format chosen in eptmte. Changing the
            // encryption attribute leaves existing files unreadable, and they then load as null.
            if (sevkox)
            {
                eptmts(json, qxtibj);
            }
            else
            {
                eptmtt(json, qxtibj);
            }
            // The path is recorded even if the write failed, because write errors are only logged.
            sevkow = qxtibj;
        }

        /// <summary>
        /// Loads settings from JSON
        /// </summary>
        public static g? eptmth(string? qxtibj)
        {
            Logger.Log($"{sevkoy} - Deserializing JSON", ConsoleColor.DarkYellow);

            // Null arrives here when the file read failed.
            if (qxtibj is null)
            {
                Logger.Log($"{sevkoy} - JSON is null", ConsoleColor.DarkYellow);
                return default(g);
            }

            try
            {
                // Any deserialisation error gives null instead of throwing, and so does JSON that
                // is the literal null.
                return JsonConvert.DeserializeObject<g?>(qxtibj);
            }
            catch (Exception ex)
            {
                Logger.Log($"{sevkoy} - Could not deserialize JSON: {ex.Message} {Environment.NewLine}", ConsoleColor.DarkYellow);
                return default(g);
            }
        }

        /// <summary>
        /// Converts license info to JSON
        /// </summary>
        public string eptmti()
        {
            Logger.Log($"{sevkoy} - Serializing JSON", ConsoleColor.DarkYellow);
            // Properties marked JsonIgnore, such as the source path, the prefix and the calculated
            // flags, are left out of the file.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Util function to dump all lisense files from the license directory.
        /// </summary>
        public static void eptmtj()
        {
            Logger.Log("Deleting All License Files", ConsoleColor.DarkYellow);

            var directory = eptmtn();

            if (!(Directory.Exists(directory)))
            {
                Logger.Log($"The required Ironpdf License file directory does not exist {directory}", ConsoleColor.DarkYellow);
                return;
            }

            // Every file in the shared directory is deleted, whatever its product or extension.
            var fileArray = Directory.GetFiles(directory);
            for (int fileArrayCounter = 0; fileArrayCounter < fileArray.Length; fileArrayCounter++)
            {
                var file = fileArray[fileArrayCounter];
                try
                {
                    // Each failure is logged and the loop goes on, so one locked file does not
                    // stop the rest.
                    File.Delete(file);
                    Logger.Log($"Deleted {file}{Environment.NewLine}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Failed to delete {file}: {ex.Message}{Environment.NewLine}", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Util function to dump all license files of this product from the license directory.
        /// </summary>
        public static void eptmtk()
        {
            Logger.Log($"{sevkoy} - Deleting All License Files", ConsoleColor.DarkYellow);

            var directory = eptmtn();

            if (!(Directory.Exists(directory)))
            {
                Logger.Log($"The required Ironpdf License file directory does not exist {directory}", ConsoleColor.DarkYellow);
                return;
            }

            var fileArray = Directory.GetFiles(directory);
            for (int fileArrayCounter = 0; fileArrayCounter < fileArray.Length; fileArrayCounter++)
            {
                var file = fileArray[fileArrayCounter];
                try
                {
                    // Skips files removed since the listing, and files of other products.
                    if (!(File.Exists(file)) || !(file.EndsWith(sevkoy + "." + iqvpru)))
                        continue;

                    File.Delete(file);
                    Logger.Log($"Deleted {file}{Environment.NewLine}", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Logger.Log($"Failed to delete {file}: {ex.Message}{Environment.NewLine}", ConsoleColor.DarkYellow);
                }
            }
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Helper function to remove a license file for a given product.
        /// </summary>
        public static void eptmtl(string? qxtibj, string qxtibk = "")
        {
            Logger.Log($"{sevkoy} - Deleting License File For: {qxtibj}", ConsoleColor.DarkYellow);
            // The argument is a product name, not a path; the path is rebuilt from it and the
            // prefix.
            if (string.IsNullOrEmpty(qxtibj))
            {
                Logger.Log($"Could not delete license for {sevkoy} - path is null or empty.", ConsoleColor.DarkYellow);
                return;
            }
            var filePath = eptmtp(qxtibj, qxtibk);
            if (!(File.Exists(filePath)))
            {
                Logger.Log($"Could not delete license file as it does not exist at path: {filePath}.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(filePath);
                Logger.Log($"Deleted {filePath}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to delete {filePath}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Deletes the license file at path sourced from filepath.
        /// </summary>
        public void eptmtm()
        {
            // Works only on an instance that was loaded from or saved to a file, since only those
            // set the path.
            Logger.Log($"{sevkoy} - Deleting License File For: {sevkow}", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(sevkow))
            {
                Logger.Log("Could not delete license because the sourcing filepath is null or empty.", ConsoleColor.DarkYellow);
                return;
            }
            if (!(File.Exists(sevkow)))
            {
                Logger.Log($"Could not delete license file as it does not exist at sourced path: {sevkow}.", ConsoleColor.DarkYellow);
                return;
            }

            try
            {
                File.Delete(sevkow);
                Logger.Log($"Deleted {sevkow}", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Failed to delete {sevkow}: {ex.Message}", ConsoleColor.DarkYellow);
            }
        }

        // Returns the path to the directory that is the root of where to save licensing info
        private static string eptmtn()
        {
            return kcxwbg.hurtnp(".Iron");
        }

        // Builds the name of the license file for a product.
        private static string eptmto(string? productName, string prefix) => (string.IsNullOrEmpty(prefix) ? "" : prefix + ".") + (productName ?? "ISettings") + '.' + sevkoy + '.' + iqvpru;

        /// <summary>
        /// Helper function to find the license file for a given product
        /// </summary>
        private static string eptmtp(string? productName, string prefix)
        {
            Logger.Log($"{sevkoy} - Getting License File Path For: {productName}", ConsoleColor.DarkYellow);
            var directory = eptmtn();
            // With prefix "v2", product "X" and name "Foo" this gives "v2.X.Foo.idx"; with no
            // prefix it gives "X.Foo.idx", and a null product gives "ISettings.Foo.idx".
            var fileName = eptmto(productName, prefix);
            var filePath = Path.Combine(directory, fileName);
            Logger.Log($"{sevkoy} - License File Path: {filePath}", ConsoleColor.DarkYellow);
            return filePath;
        }

        /// <summary>
        /// Returns the decrypted content of the file as a string
        /// </summary>
        private static string? eptmtq(string path)
        {
            Logger.Log($"{sevkoy} - Reading Licence File:", ConsoleColor.DarkYellow);
            try
            {
                // Opening a missing file throws here, and the catch turns that into null.
                using var fileStream = new FileStream(path, FileMode.Open);

                var byteArray = new byte[fileStream.Length];
                fileStream.Read(byteArray, 0, byteArray.Length);

                return kcxwbg.hurtny(byteArray);
            }
            catch (Exception ex)
            {
                Logger.Log($"{sevkoy} - Could not read Licence File: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }


        /// <summary>
        /// Returns the src from a text file 
        /// </summary>
        private static string? eptmtr(string path)
        {
            Logger.Log($"{sevkoy} - Reading Licence File for IronPdf:", ConsoleColor.DarkYellow);
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception ex)
            {
                Logger.Log($"{sevkoy} - Could not read Licence File: {ex.Message}", ConsoleColor.DarkYellow);
            }

            return null;
        }

        /// <summary>
        /// Writes the encrypted src to a file at the path
        /// </summary>
        private static void eptmts(string content, string path)
        {
            Logger.Log($"IronLib: Writing Licence File {path} and encrypting with AES if neccessary", ConsoleColor.DarkYellow);
            // Encryption runs outside the try, so its exceptions reach the caller, while write
            // errors are only logged.
            var encrypted = kcxwbg.hurtnw(content);
            try
            {
                // Create truncates any existing file, so an older license is fully replaced.
                using var fileStream = new FileStream(path, FileMode.Create);

                fileStream.Write(encrypted, 0, encrypted.Length);
                Logger.Log($"{sevkoy} - Wrote Licence File", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Could not write License File at {path}: {ex.Message}{Environment.NewLine}", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Writes the src to a text file at the path
        /// </summary>
        private void eptmtt(string content, string path)
        {
            try
            {
                // Overwrites any existing file at the path.
                File.WriteAllText(path, content);
                Logger.Log($"{sevkoy} - Wrote Licence File", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Logger.Log($"Could not write License File at {path}: {ex.Message}{Environment.NewLine}", ConsoleColor.DarkYellow);
            }
        }
        #endregion

        /// <summary>
        /// Runs once per closed generic type, before any static member is used, so the file
        /// extension is set before any file name is built.
        /// </summary>
        static kcxwbv()
        {
            iqvpru = "idx";
            iqvprw = "123e4567-e89b-12d3-a456-426614174000";
            iqvprv = "550e8400-e29b-41d4-a716-446655440000";
        }
    }
}
