/*
 * Stores license records as JSON files in a shared licenses folder, either as plain text or run
 * through gpqflg's byte conversion, depending on an attribute on the concrete type. The generic
 * parameter g is the derived license type itself, so the static loaders return that type and each
 * derived type gets its own copy of the static members. Files are named from the product name, an
 * optional prefix, the type's label hydeaq and the extension evffhj. Loading goes from file to
 * text (rbtohh), text to object (rbtohk), and then an expiry check; saving stamps LastCheck and
 * the checksum before serializing (rbtohj). The delete helpers remove one file, one type's files,
 * or the whole folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using static IronSoftware.Logger;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Derived types declare themselves as g, so JsonConvert.DeserializeObject&lt;g&gt; builds the
    /// concrete type and the "as g" casts in rbtohh succeed.
    /// </summary>
    internal abstract class gpqflh<g> where g : gpqflh<g>
    {
        /// <summary>
        /// File extension used in every license filename and in the suffix filter; it is set in the
        /// static constructor.
        /// </summary>
        public static readonly string evffhj;

        public static readonly string evffhk;

        public static readonly string evffhl;

        private string licenseKey;

        private string productName;

        private DateTime? expirationDate;

        private DateTime? lastCheck;

        private string checksum;

        /// <summary>
        /// Filled in only after a successful rbtohh load or after rbtohj; it stays null for an
        /// object that was only deserialized.
        /// </summary>
        private string licenseFilePath;

        /// <summary>
        /// Optional leading filename segment used by rbtohi; with the default empty string, no
        /// prefix or dot is added.
        /// </summary>
        private string filenamePrefix = "";

        /// <summary>
        /// Validity test supplied by each derived type; the loaders drop any license for which it
        /// is false.
        /// </summary>
        [JsonIgnore]
        public abstract bool uwdpqy { get; }

        [JsonProperty("LicenseKey")]
        public string hydeaj
        {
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
        public string hydeak
        {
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
        public DateTime? hydeal
        {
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
        public DateTime? hydeam
        {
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
        public string hydean
        {
            get
            {
                return checksum;
            }
            set
            {
                checksum = value;
            }
        }

        /// <summary>
        /// Not serialized, so a loaded license gets its path from rbtohh and not from the file
        /// contents.
        /// </summary>
        [JsonIgnore]
        public string hydeao
        {
            get
            {
                return licenseFilePath;
            }
            private set
            {
                licenseFilePath = value;
            }
        }

        /// <summary>
        /// Produces the value that rbtohj stores in Checksum just before serializing.
        /// </summary>
        public abstract string rltsps();

        [JsonIgnore]
        public virtual string uwdpqz
        {
            get
            {
                return filenamePrefix;
            }
            set
            {
                filenamePrefix = value;
            }
        }

        /// <summary>
        /// True when g, or a base type of g, carries a gpqflj attribute whose ewbdrl is true; with
        /// no attribute it is false. It chooses scrambled or plain reads and writes.
        /// </summary>
        [JsonIgnore]
        public static bool hydeap
        {
            get
            {
                object[] customAttributes = typeof(g).GetCustomAttributes(typeof(gpqflj), inherit: true);
                if (!customAttributes.Any())
                {
                    return false;
                }
                return ((gpqflj)customAttributes.First()).ewbdrl;
            }
        }

        /// <summary>
        /// Label for g: the cbsyip of its gpqfli attribute, or else g's type name with "gpqfl"
        /// removed (a class named gpqflPdf gives "Pdf"). It appears in filenames, the suffix filter
        /// and every log line.
        /// </summary>
        [JsonIgnore]
        public static string hydeaq
        {
            get
            {
                object[] customAttributes = typeof(g).GetCustomAttributes(typeof(gpqfli), inherit: true);
                if (!customAttributes.Any())
                {
                    return typeof(g).Name.Replace("gpqfl", "");
                }
                return ((gpqfli)customAttributes.First()).cbsyip;
            }
        }

        /// <summary>
        /// True only when ExpirationDate is set and earlier than the current UTC time; a missing
        /// date counts as not expired.
        /// </summary>
        [JsonIgnore]
        public bool hydear
        {
            get
            {
                DateTime? dateTime = hydeal;
                DateTime utcNow = DateTime.UtcNow;
                if (!dateTime.HasValue)
                {
                    return false;
                }
                return dateTime.GetValueOrDefault() < utcNow;
            }
        }

        /// <summary>
        /// Compares LastCheck with a point five days ahead of now, so any LastCheck in the past
        /// qualifies; for example, a check two days ago is before now+5 days and gives true. A
        /// missing LastCheck gives false.
        /// </summary>
        [JsonIgnore]
        public virtual bool hydeat
        {
            get
            {
                DateTime? dateTime = hydeam;
                DateTime utcNow = DateTime.UtcNow;
                DateTime dateTime2 = utcNow.AddDays(5.0);
                if (!dateTime.HasValue)
                {
                    return false;
                }
                return dateTime.GetValueOrDefault() < dateTime2;
            }
        }

        protected gpqflh()
        {
        }

        /// <summary>
        /// Returns an empty list when the folder is missing, so callers never get null.
        /// </summary>
        public static List<g> rbtohf()
        {
            Log("Loading " + hydeaq + " licenses folder", ConsoleColor.DarkYellow);
            string licensesFolderPath2 = GetLicensesFolderPath();
            if (!Directory.Exists(licensesFolderPath2))
            {
                Log("Licenses folder '" + licensesFolderPath2 + "' does not exist", ConsoleColor.DarkYellow);
                return new List<g>();
            }
            List<g> list = new List<g>();
            // Keeps only files whose full path ends with the suffix built from hydeaq and evffhj;
            // other types' files in the same folder are skipped.
            List<string> licenseFiles = Directory.GetFiles(licensesFolderPath2).Where((string aluail) => aluail.EndsWith(hydeaq + ".*." + evffhj)).ToList();
            foreach (string item in licenseFiles)
            {
                // rbtohh has already dropped missing, unreadable, malformed and expired files;
                // uwdpqy then filters out the ones the derived type rejects.
                g license = rbtohh(item);
                if (license != null && license.uwdpqy)
                {
                    list.Add(license);
                }
            }
            // The two counts show how many matching files were found and how many of them were
            // kept.
            Log($"Loaded {list.Count} active {hydeaq} licenses" + $" out of {licenseFiles.Count} licence files", ConsoleColor.DarkYellow);
            return list;
        }

        /// <summary>
        /// Looks up the single file named from aluail and the optional prefix aluaim, then applies
        /// the same uwdpqy check as rbtohf; any failure gives null rather than an exception.
        /// </summary>
        public static g rbtohg(string aluail, string aluaim = "")
        {
            Log("Attempting to read and validate an umbrella " + hydeaq + " license", ConsoleColor.DarkYellow);
            string licenseFilePath = GetLicenseFilePath(aluail, aluaim);
            g license = rbtohh(licenseFilePath);
            if (license == null)
            {
                return null;
            }
            if (!license.uwdpqy)
            {
                Log("Umbrella " + hydeaq + " license is invalid or expired", ConsoleColor.DarkYellow);
                return null;
            }
            Log("Umbrella " + hydeaq + " license is valid", ConsoleColor.DarkYellow);
            return license;
        }

        /// <summary>
        /// Every failure path returns null: missing file, a read error (the readers return null),
        /// invalid JSON, or an expired license.
        /// </summary>
        public static g rbtohh(string aluail)
        {
            if (!File.Exists(aluail))
            {
                Log("Unable to load " + hydeaq + " license file, the file is missing", ConsoleColor.DarkYellow);
                return null as g;
            }
            // The format must match how rbtohj wrote the file, since both branches depend on the
            // same hydeap attribute.
            string content = (hydeap ? ReadScrambledLicenseFile(aluail) : ReadLicenseFile(aluail));
            gpqflh<g> license = rbtohk(content);
            if (license == null)
            {
                return null as g;
            }
            // The expiry check runs before uwdpqy, so expired files are rejected here even if a
            // derived type would accept them.
            if (license.hydear)
            {
                Log("Unable to load " + hydeaq + " license file, the license is expired", ConsoleColor.DarkYellow);
                return null as g;
            }
            // Remembers where the license came from so that rbtohp can later delete that exact
            // file.
            license.hydeao = aluail;
            return license as g;
        }

        /// <summary>
        /// Saves to the default path built from ProductName and the uwdpqz prefix; it throws if
        /// ProductName is empty, because the filename depends on it.
        /// </summary>
        public void rbtohi()
        {
            Log("Creating new " + hydeaq + " license", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(hydeak))
            {
                Log("Cannot make an unlicensed " + hydeaq + " license, ProductName is empty", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("Cannot make an unlicensed " + hydeaq + " license without a ProductName");
            }
            string licenseFilePath = GetLicenseFilePath(hydeak, uwdpqz);
            rbtohj(licenseFilePath);
        }

        /// <summary>
        /// Order matters: LastCheck is stamped first so that rltsps sees the new timestamp, the
        /// checksum is set before rbtohl serializes, and only then is the file written.
        /// </summary>
        public void rbtohj(string aluail)
        {
            Log("Writing " + hydeaq + " license", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(hydeak))
            {
                Log("friend static void Main(string[] args)", ConsoleColor.DarkYellow);
                throw new InvalidOperationException("Cannot sign an unlicensed " + hydeaq + " license without a ProductName");
            }
            hydeam = DateTime.UtcNow;
            hydean = rltsps();
            string licenseJson = rbtohl();
            // The write helpers catch and log their own exceptions, so a failed write does not
            // stop the next line from setting the file path.
            if (hydeap)
            {
                WriteScrambledLicenseFile(licenseJson, aluail);
            }
            else
            {
                WriteLicenseFile(licenseJson, aluail);
            }
            hydeao = aluail;
        }

        /// <summary>
        /// A null input, which is what the readers return on failure, is logged and turned into
        /// null; a JSON parse exception is also caught and turned into null.
        /// </summary>
        public static g rbtohk(string aluail)
        {
            Log("Extracting " + hydeaq + " license from json", ConsoleColor.DarkYellow);
            g license = null as g;
            if (aluail == null)
            {
                Log("invalid json for " + hydeaq + ".json: json is missing", ConsoleColor.DarkYellow);
                return null as g;
            }
            try
            {
                license = JsonConvert.DeserializeObject<g>(aluail);
            }
            catch (Exception ex)
            {
                Log("invalid json for " + hydeaq + ".json: " + "error='" + ex.Message + "'", ConsoleColor.DarkYellow);
                return null as g;
            }
            return license;
        }

        /// <summary>
        /// Only members marked JsonProperty, plus any public members of the derived type that are
        /// not ignored, appear in the compact single-line output.
        /// </summary>
        public string rbtohl()
        {
            Log("Converting " + hydeaq + " license to json", ConsoleColor.DarkYellow);
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// Deletes every file in the licenses folder regardless of type or extension; each failure
        /// is logged and the loop goes on.
        /// </summary>
        public static void rbtohm()
        {
            Log("Deleting all license files", ConsoleColor.DarkYellow);
            string licensesFolderPath2 = GetLicensesFolderPath();
            if (!Directory.Exists(licensesFolderPath2))
            {
                Log("Licenses folder '" + licensesFolderPath2 + "' does not exist", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(licensesFolderPath2);
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                    Log("Deleted license file '" + file + "'", ConsoleColor.DarkYellow);
                }
                catch (Exception ex)
                {
                    Log("Unable to delete license file '" + file + "': error='" + ex.Message + "'", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Same loop as rbtohm but limited to files matching this type's suffix, so other license
        /// types keep their files.
        /// </summary>
        public static void rbtohn()
        {
            Log("Deleting all " + hydeaq + " license files", ConsoleColor.DarkYellow);
            string licensesFolderPath2 = GetLicensesFolderPath();
            if (!Directory.Exists(licensesFolderPath2))
            {
                Log("Licenses folder '" + licensesFolderPath2 + "' does not exist", ConsoleColor.DarkYellow);
                return;
            }
            string[] files = Directory.GetFiles(licensesFolderPath2);
            foreach (string file in files)
            {
                try
                {
                    if (File.Exists(file) && file.EndsWith(hydeaq + ".*." + evffhj))
                    {
                        File.Delete(file);
                        Log("Deleted license file '" + file + "'", ConsoleColor.DarkYellow);
                    }
                }
                catch (Exception ex)
                {
                    Log("Unable to delete license file '" + file + "': error='" + ex.Message + "'", ConsoleColor.DarkYellow);
                }
            }
        }

        /// <summary>
        /// Removes the file at the path built from aluail and the prefix aluaim; an empty aluail or
        /// a missing file just logs and returns.
        /// </summary>
        public static void rbtoho(string aluail, string aluaim = "")
        {
            Log("DeleteLicenseFile: productName='" + hydeaq + "'," + $" ProductName='{aluail}'", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(aluail))
            {
                Log("No " + hydeaq + " license file to delete, because the ProductName is empty", ConsoleColor.DarkYellow);
                return;
            }
            string file = GetLicenseFilePath(aluail, aluaim);
            if (!File.Exists(file))
            {
                Log("Missing license file to delete: '" + file + "'", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(file);
                Log("Deleted license file: '" + file + "'", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log("Unable to delete license file: '" + file + "': error='" + ex.Message + "'", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Deletes the file this instance was loaded from or saved to; it does nothing if the
        /// instance has no recorded path.
        /// </summary>
        public void rbtohp()
        {
            Log("DeleteLicenseFile: productName='" + hydeaq + "'," + $" LicenseFilePath='{hydeao}'", ConsoleColor.DarkYellow);
            if (string.IsNullOrEmpty(hydeao))
            {
                Log("No license file to delete", ConsoleColor.DarkYellow);
                return;
            }
            if (!File.Exists(hydeao))
            {
                Log("Missing license to delete: '" + hydeao + "'", ConsoleColor.DarkYellow);
                return;
            }
            try
            {
                File.Delete(hydeao);
                Log("Deleted license: '" + hydeao + "'", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log("Unable to delete license: '" + hydeao + "': error='" + ex.Message + "'", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// The folder location comes from gpqflg.itjipe, so every license type shares one folder.
        /// </summary>
        private static string GetLicensesFolderPath()
        {
            return gpqflg.itjipe("licenses");
        }

        /// <summary>
        /// Builds prefix.product.label.extension; for example, prefix "beta", product "Pdf" and
        /// label "Core" give "beta.Pdf.Core.LIC", and an empty prefix gives "Pdf.Core.LIC". A null
        /// product leaves an empty segment.
        /// </summary>
        private static string GetLicenseFilename(string productName, string filenamePrefix)
        {
            return string.Concat((string.IsNullOrEmpty(filenamePrefix) ? "" : (filenamePrefix + ".")), productName ?? "", ".", hydeaq, ".", evffhj);
        }

        private static string GetLicenseFilePath(string productName, string filenamePrefix)
        {
            Log("productName='" + hydeaq + "', ProductName='" + productName + "'", ConsoleColor.DarkYellow);
            string licensesFolderPath2 = GetLicensesFolderPath();
            string licenseFilename2 = GetLicenseFilename(productName, filenamePrefix);
            string licenseFilePath = System.IO.Path.Combine(licensesFolderPath2, licenseFilename2);
            Log("'" + hydeaq + "' license file path: '" + licenseFilePath + "'", ConsoleColor.DarkYellow);
            return licenseFilePath;
        }

        /// <summary>
        /// Reads the raw bytes in one call and has gpqflg.itjipn turn them into the text passed to
        /// rbtohk; on any exception it logs and returns null.
        /// </summary>
        private static string ReadScrambledLicenseFile(string licenseFilePath)
        {
            Log("ReadLicenseContentsFromFile: productName='" + hydeaq + "'", ConsoleColor.DarkYellow);
            try
            {
                using (FileStream fileStream = new FileStream(licenseFilePath, FileMode.Open))
                {
                    // The buffer is sized to the whole file length.
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);
                    string content = gpqflg.itjipn(bytes);
                    return content;
                }
            }
            catch (Exception ex)
            {
                Log("Failed to load license from file: productName='" + hydeaq + "'," + $" error='{ex.Message}'", ConsoleColor.DarkYellow);
            }
            return null as string;
        }

        /// <summary>
        /// Plain-text counterpart used when hydeap is false; on error it returns null instead of
        /// throwing.
        /// </summary>
        private static string ReadLicenseFile(string licenseFilePath)
        {
            Log("ReadLicenseContentsFromFile: productName='" + hydeaq + "'", ConsoleColor.DarkYellow);
            try
            {
                string result = File.ReadAllText(licenseFilePath);
                return result;
            }
            catch (Exception ex)
            {
                Log("Failed to load license from file: productName='" + hydeaq + "'," + $" error='{ex.Message}'", ConsoleColor.DarkYellow);
            }
            return null as string;
        }

        /// <summary>
        /// Converts the JSON to bytes with gpqflg.itjipl before opening the file; FileMode.Create
        /// replaces any existing file at that path.
        /// </summary>
        private static void WriteScrambledLicenseFile(string licenseJson, string licenseFilePath)
        {
            Log($"Attempting to write license to '{licenseFilePath}'", ConsoleColor.DarkYellow);
            byte[] bytes = gpqflg.itjipl(licenseJson);
            try
            {
                using (FileStream fileStream = new FileStream(licenseFilePath, FileMode.Create))
                {
                    fileStream.Write(bytes, 0, bytes.Length);
                    Log("Saved " + hydeaq + " license", ConsoleColor.DarkYellow);
                }
            }
            catch (Exception ex)
            {
                Log("Failed to save license to file: licenseFilePath='" + licenseFilePath + "'" + $" error='{ex.Message}'", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Overwrites the file with the JSON as text; errors are logged, not rethrown, so the
        /// caller cannot tell whether the save worked.
        /// </summary>
        private void WriteLicenseFile(string licenseJson, string licenseFilePath)
        {
            try
            {
                File.WriteAllText(licenseFilePath, licenseJson);
                Log("Saved " + hydeaq + " license", ConsoleColor.DarkYellow);
            }
            catch (Exception ex)
            {
                Log("Failed to save license to file: licenseFilePath='" + licenseFilePath + "'" + $" error='{ex.Message}', content='_'", ConsoleColor.DarkYellow);
            }
        }

        /// <summary>
        /// Runs once for each closed type gpqflh&lt;g&gt;, before its static members are first
        /// used, so evffhj is set before any filename is built.
        /// </summary>
        static gpqflh()
        {
            evffhj = "LIC";
            evffhk = "Loading ";
            evffhl = "Skipped final check";
        }
    }
}
