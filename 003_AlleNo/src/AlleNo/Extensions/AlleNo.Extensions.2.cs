/*
 * Defines a JSON-mapped record for a block entry and a static set of helpers: finding or creating
 * a data folder, detecting debug and test hosts, small string utilities, AES encryption of text,
 * and shortening or fingerprinting keys. GetDataDirectory resolves a folder under a system special
 * folder and falls back to the temp path when that folder is read-only or creation fails. Encrypt
 * and Decrypt share the static EncryptionKey and a layout in which the IV precedes the ciphertext,
 * so Decrypt can read back what Encrypt wrote. The Base64 wrappers let those bytes travel as
 * strings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Security.Cryptography;
using TorteNo.Common.Data;
namespace AlleNo.Extensions {
    /// <summary>
    /// Holds one block entry read from or written to JSON: a key, a message, an optional date
    /// window, a list flag and the block kind, each property mapped to the JSON name in its
    /// attribute.
    /// </summary>
    internal class LicenseBlockInfo : vnhuzz {
        private string licenseKey;
        [Newtonsoft.Json.JsonPropertyAttribute("LicenseKey")]
        public string LicenseKey { 
            get {
                return licenseKey;
            }
            set {
                licenseKey = value;
            }
        }
        private string message;
        [Newtonsoft.Json.JsonPropertyAttribute("Message")]
        public string Message { 
            get {
                return message;
            }
            set {
                message = value;
            }
        }
        private DateTime? dateFrom;
        [Newtonsoft.Json.JsonPropertyAttribute("DateFrom")]
        public DateTime? DateFrom { 
            get {
                return dateFrom;
            }
            set {
                dateFrom = value;
            }
        }
        private DateTime? dateTo;
        [Newtonsoft.Json.JsonPropertyAttribute("DateTo")]
        public DateTime? DateTo { 
            get {
                return dateTo;
            }
            set {
                dateTo = value;
            }
        }
        private bool internalBlockList;
        [Newtonsoft.Json.JsonPropertyAttribute("InternalBlockList")]
        public bool InternalBlockList { 
            get {
                return internalBlockList;
            }
            set {
                internalBlockList = value;
            }
        }
        private BlockType blockType;
        [Newtonsoft.Json.JsonPropertyAttribute("BlockType")]
        public BlockType BlockType { 
            get {
                return blockType;
            }
            set {
                blockType = value;
            }
        }
        /// <summary>
        /// InternalBlockList starts from a comparison of two vnhvdv.yspvfk values. When
        /// Newtonsoft.Json builds the object through this constructor and then sets properties, a
        /// value present in the JSON replaces this default.
        /// </summary>
        public LicenseBlockInfo() {
            internalBlockList = vnhvdv.yspvfk(1) != vnhvdv.yspvfk(0);
        }
    }
    internal static class InternalUtilities {
        /// <summary>
        /// Decoded from Base64 on every Encrypt and Decrypt call, so it must yield a key length AES
        /// accepts or setting aes.Key throws.
        /// </summary>
        private readonly static string EncryptionKey = vnhvdu.yspvfh(17124);
        private readonly static string DataFolderName = vnhvdu.yspvfh(17111);
        private const int ReservedValue = 12;
        /// <summary>
        /// Builds baseFolder, then DataFolderName, then each sub-folder in list order, and returns
        /// that path, creating it if needed. An empty list yields just the data folder, and a null
        /// list throws when enumerated. When creation fails the method returns the bare temp path
        /// rather than the requested tree, so callers get a different layout in that case.
        /// </summary>
        public static string GetDataDirectory(List<string> subFolders) {
            string result = default;
            // The read-only test below runs only when this special folder exists; a missing base
            // folder is kept as is and the later CreateDirectory call decides the outcome.
            string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)vnhvdv.yspvfk(1062));
            // Check if directory exists
            if (Directory.Exists(baseFolder)) {
                // Check if read-only
                bool readOnly = ((int)File.GetAttributes(baseFolder) & vnhvdv.yspvfk(1)) == vnhvdv.yspvfk(1);
                // The attribute flags are masked with a vnhvdv.yspvfk value. When that flag is
                // set, the switch is logged and the temp path becomes the base before the data
                // folder name is appended.
                if (readOnly) {
                    IronSoftware.Logger.Log(string.Concat(vnhvdu.yspvfh(18312), baseFolder, vnhvdu.yspvfh(18332)), (ConsoleColor)vnhvdv.yspvfk(4));
                    baseFolder = Path.GetTempPath();
                    IronSoftware.Logger.Log(string.Concat(vnhvdu.yspvfh(18413), baseFolder, vnhvdu.yspvfh(18405)), (ConsoleColor)vnhvdv.yspvfk(4));
                }
            }
            string path = Path.Combine(baseFolder, DataFolderName);
            // Use the list to build the complete path
            using (var enumerator = subFolders.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    var folder = enumerator.Current;
                    path = Path.Combine(path, folder);
                }
            }
            // Ensure the directory exists
            if (Directory.Exists(path)) {
                return path;
            }
            // An existing folder returns early without logging. Only a newly created folder is
            // logged, and any exception from CreateDirectory is caught and logged with its message
            // instead of propagating.
            try {
                Directory.CreateDirectory(path);
                IronSoftware.Logger.Log(string.Concat(vnhvdu.yspvfh(18403), path, vnhvdu.yspvfh(18405)), (ConsoleColor)vnhvdv.yspvfk(4));
                result = path;
            } catch (Exception ex) {
                IronSoftware.Logger.Log(string.Concat(vnhvdu.yspvfh(18383), path, vnhvdu.yspvfh(18386), ex.Message, vnhvdu.yspvfh(18405)), (ConsoleColor)vnhvdv.yspvfk(4));
                // The fallback is the temp path itself, with no data folder or sub-folders
                // appended.
                result = Path.GetTempPath();
            }
            return result;
        }
        public static string GetDataDirectory(string subFolder) {
            return GetDataDirectory(new List<string>() { subFolder });
        }
        /// <summary>
        /// An attached debugger wins and is logged. Otherwise the result depends on whether the
        /// current AppDomain's friendly name ends with a fixed suffix. If reading the name throws,
        /// the failure is logged and a fallback value is returned.
        /// </summary>
        public static bool IsDebugHost() {
            if (Debugger.IsAttached) {
                IronSoftware.Logger.Log(vnhvdu.yspvfh(17516), (ConsoleColor)vnhvdv.yspvfk(4));
                return vnhvdv.yspvfk(1) != 0;
            }
            try {
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(vnhvdu.yspvfh(17493), (StringComparison)vnhvdv.yspvfk(5));
            } catch {
                IronSoftware.Logger.Log(vnhvdu.yspvfh(17591), (ConsoleColor)vnhvdv.yspvfk(4));
                return vnhvdv.yspvfk(0) != 0;
            }
        }
        /// <summary>
        /// Checks run in a fixed order and the method returns at the first hit: an attached
        /// debugger, an AppDomain name suffix or contained marker, the same marker in the process
        /// command line, either of two environment variables equal to a fixed value, and finally a
        /// third variable's value or the presence of a fixed file path. Exceptions from the name
        /// and command-line checks are swallowed, so the environment checks still run.
        /// </summary>
        public static bool IsTestEnvironment() {
            if (Debugger.IsAttached) {
                return vnhvdv.yspvfk(1) != 0;
            }
            try {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(vnhvdu.yspvfh(17554), (StringComparison)vnhvdv.yspvfk(5)) || ContainsText(AppDomain.CurrentDomain.FriendlyName, vnhvdu.yspvfh(17639), (StringComparison)vnhvdv.yspvfk(5)) || ContainsText(Environment.CommandLine, vnhvdu.yspvfh(17639), (StringComparison)vnhvdv.yspvfk(5))) {
                    return vnhvdv.yspvfk(1) != 0;
                }
            } catch {
            }
            string firstVariable = Environment.GetEnvironmentVariable(vnhvdu.yspvfh(17649));
            string secondVariable = Environment.GetEnvironmentVariable(vnhvdu.yspvfh(17626));
            // string.Equals returns false for a null argument rather than throwing, so unset
            // variables simply fail this test.
            if (string.Equals(firstVariable, vnhvdu.yspvfh(17703), (StringComparison)vnhvdv.yspvfk(6)) || string.Equals(secondVariable, vnhvdu.yspvfh(17703), (StringComparison)vnhvdv.yspvfk(6))) {
                return vnhvdv.yspvfk(1) != 0;
            }
            if (Environment.GetEnvironmentVariable(vnhvdu.yspvfh(17696)) == vnhvdu.yspvfh(17668) || File.Exists(vnhvdu.yspvfh(17695))) {
                return vnhvdv.yspvfk(1) != 0;
            }
            return vnhvdv.yspvfk(0) != 0;
        }
        /// <summary>
        /// True when the text contains either of two fixed markers; the second lookup runs only
        /// when the first misses. A null text throws inside ContainsText.
        /// </summary>
        public static bool HasKnownMarker(string text) {
            if (ContainsText(text, vnhvdu.yspvfh(17733), (StringComparison)vnhvdv.yspvfk(5))) {
                return vnhvdv.yspvfk(1) != 0;
            }
            return ContainsText(text, vnhvdu.yspvfh(17840), (StringComparison)vnhvdv.yspvfk(5));
        }
        /// <summary>
        /// Replaces only the first occurrence of search, keeping the text before and after it. The
        /// text comes back unchanged when the index check finds no match.
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replacement) {
            int index = text.IndexOf(search, (StringComparison)vnhvdv.yspvfk(5));
            if (index >= vnhvdv.yspvfk(0)) {
                return text.Substring(vnhvdv.yspvfk(0), index) + replacement + text.Substring(index + search.Length);
            }
            return text;
        }
        /// <summary>
        /// Upper-cases with the invariant culture, trims, then swaps one fixed substring for
        /// another. Keys that differ only in casing or surrounding spaces therefore normalise to
        /// the same string. A null text throws.
        /// </summary>
        public static string ToNormalizedKey(this string text) {
            return text.ToUpperInvariant().Trim().Replace(vnhvdu.yspvfh(17823), vnhvdu.yspvfh(17821));
        }
        /// <summary>
        /// Passes the eight raw bytes of the double to vnhuzu.gennsm together with a flag.
        /// BitConverter produces those bytes in the machine's byte order.
        /// </summary>
        public static string FormatDoubleBytes(double value) {
            return vnhuzu.gennsm(BitConverter.GetBytes(value), vnhvdv.yspvfk(0) != 0);
        }
        /// <summary>
        /// The search value is checked first, so a null value throws ArgumentNullException before
        /// any search. The result comes from mapping an IndexOf miss to one flag and a hit to
        /// another, then comparing that flag with vnhvdv.yspvfk(0).
        /// </summary>
        public static bool ContainsText(this string text, string value, StringComparison comparison) {
            if (value != null) {
                return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == vnhvdv.yspvfk(0);
            }
            throw new ArgumentNullException(vnhvdu.yspvfh(17819));
        }
        /// <summary>
        /// A fresh random IV per call means encrypting the same text twice gives different bytes.
        /// FlushFinalBlock must run before the memory stream is read, so the last padded block is
        /// included. The output is the IV bytes followed by the ciphertext.
        /// </summary>
        public static byte[] Encrypt(string plainText) {
            byte[] result;
            // Create an instance of Aes
            using (Aes aes = Aes.Create()) {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // Generate a random IV
                aes.GenerateIV();
                byte[] iv = aes.IV;
                using (MemoryStream memoryStream = new MemoryStream()) {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), (CryptoStreamMode)vnhvdv.yspvfk(1))) {
                        byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                        cryptoStream.Write(plainBytes, vnhvdv.yspvfk(0), plainBytes.Length);
                        cryptoStream.FlushFinalBlock();
                        // Prepend the IV to the encrypted data
                        byte[] combined = new byte[iv.Length + memoryStream.ToArray().Length];
                        Array.Copy(iv, combined, iv.Length);
                        Array.Copy(memoryStream.ToArray(), vnhvdv.yspvfk(0), combined, iv.Length, memoryStream.ToArray().Length);
                        result = combined;
                    }
                }
            }
            return result;
        }
        public static string EncryptToBase64(string plainText) {
            return Convert.ToBase64String(Encrypt(plainText));
        }
        /// <summary>
        /// Mirrors Encrypt's layout. The leading bytes become the IV, their count derived from
        /// aes.BlockSize divided by a vnhvdv.yspvfk value, and the remainder is decrypted and read
        /// back as text. Input shorter than the IV makes Array.Copy throw, and a wrong key or
        /// damaged data fails inside the crypto stream.
        /// </summary>
        public static string Decrypt(byte[] data) {
            // Create an instance of Aes
            using (Aes aes = Aes.Create()) {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                byte[] iv = new byte[aes.BlockSize / vnhvdv.yspvfk(32)];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                byte[] cipherBytes = new byte[data.Length - iv.Length];
                Array.Copy(data, iv.Length, cipherBytes, vnhvdv.yspvfk(0), cipherBytes.Length);
                using (MemoryStream memoryStream = new MemoryStream(cipherBytes)) {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), (CryptoStreamMode)vnhvdv.yspvfk(0))) {
                        // StreamReader decodes as UTF-8 by default, which matches the UTF-8 bytes
                        // Encrypt writes.
                        using (StreamReader reader = new StreamReader(cryptoStream)) {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Invalid Base64 throws FormatException before any decryption starts.
        /// </summary>
        public static string DecryptFromBase64(string encoded) {
            return Decrypt(Convert.FromBase64String(encoded));
        }
        /// <summary>
        /// Applies the pairs in the dictionary's enumeration order, which is not guaranteed, and
        /// each replacement works on the output of the earlier ones. For example, if "a"→"b" is
        /// applied before "b"→"c", an input "a" ends as "c".
        /// </summary>
        public static string ReplaceAll(this string text, Dictionary<string, string> replacements) {
            using (var enumerator = replacements.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    var pair = enumerator.Current;
                    text = text.Replace(pair.Key, pair.Value);
                }
            }
            return text;
        }
        /// <summary>
        /// Returns the fixed separator when the url lacks it. When the url contains it but does not
        /// end with it, a second fixed string is returned. When the url already ends with it, the
        /// result is empty.
        /// </summary>
        public static string GetQuerySeparator(string url) {
            if (!url.Contains(vnhvdu.yspvfh(16936))) {
                return vnhvdu.yspvfh(16936);
            }
            if (!url.EndsWith(vnhvdu.yspvfh(16936))) {
                return vnhvdu.yspvfh(16944);
            }
            return "";
        }
        /// <summary>
        /// A null input gives a fixed placeholder. Otherwise the UTF-8 bytes are hashed with
        /// SHA-256, the leading hash bytes are appended in a fixed invariant-culture format, and a
        /// format string combines them with the text length. The same text always yields the same
        /// result.
        /// </summary>
        public static string GetKeyFingerprint(string text) {
            if (text == null) {
                return vnhvdu.yspvfh(16973);
            }
            string result;
            using (SHA256 sha = SHA256.Create()) {
                // Computing the hash of the input string
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder builder = new StringBuilder(vnhvdv.yspvfk(25));
                // Appending the leading bytes of the hash to the StringBuilder as hexadecimal strings
                for (int index = vnhvdv.yspvfk(0); index < vnhvdv.yspvfk(4); index += vnhvdv.yspvfk(1)) {
                    builder.Append(hash[index].ToString(vnhvdu.yspvfh(16990), (IFormatProvider)CultureInfo.InvariantCulture));
                }
                result = string.Format(vnhvdu.yspvfh(16987), (object)text.Length, (object)builder);
            }
            return result;
        }
        /// <summary>
        /// First asks vnhvad.qfddry for a short form and returns it when that call reports success.
        /// Otherwise the key is split on a fixed character, and keys with too few parts come back
        /// whole. The first part and two parts chosen by offsets from the end are trimmed, stripped
        /// of two fixed substrings and stored in the array. Slots left unassigned stay null, and
        /// string.Join writes them as empty when joining with a fixed separator.
        /// </summary>
        public static string GetShortKey(string licenseKey) {
            string shortKey;
            if (vnhvad.qfddry(licenseKey, out shortKey)) {
                return shortKey;
            }
            string[] parts = licenseKey.Split(new[] { (char)vnhvdv.yspvfk(15) });
            if (parts.Length < vnhvdv.yspvfk(7)) {
                return licenseKey;
            }
            string[] selected = new string[vnhvdv.yspvfk(6)];
            selected[vnhvdv.yspvfk(0)] = parts[vnhvdv.yspvfk(0)].Trim().Replace(vnhvdu.yspvfh(17055), "").Replace(vnhvdu.yspvfh(17053), "");
            selected[vnhvdv.yspvfk(1)] = parts[parts.Length - vnhvdv.yspvfk(5)].Trim().Replace(vnhvdu.yspvfh(17055), "").Replace(vnhvdu.yspvfh(17053), "");
            selected[vnhvdv.yspvfk(5)] = parts[parts.Length - vnhvdv.yspvfk(1)].Trim().Replace(vnhvdu.yspvfh(17055), "").Replace(vnhvdu.yspvfh(17053), "");
            return string.Join(vnhvdu.yspvfh(17051), selected);
        }
    }
}
