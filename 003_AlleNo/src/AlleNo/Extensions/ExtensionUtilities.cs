/*
 * Builds and creates per-application folders under the user's roaming application data, with the
 * temp path as a fallback, and offers string helpers and AES encryption. Encrypt and Decrypt share
 * the Base64 EncryptionKey and a fixed layout: a fresh IV, then the ciphertext. The Base64
 * wrappers only add text encoding around that byte format. ContainsAnyMarker and the string
 * helpers build on the ContainsText extension. ShortenMessage and GetSuffix work on plain strings
 * without shared state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using IronSoftware;
using System.Linq;
using System.Security.Cryptography;


namespace AlleNo.Extensions
{
    internal static class ExtensionUtilities
    {
        /// <summary>
        /// Decoded from Base64 on every Encrypt and Decrypt call, so its decoded length must be one
        /// Aes accepts, or setting aes.Key throws.
        /// </summary>
        private static readonly string EncryptionKey = paisfl.wxhjsy(12185);
        private static readonly string AppFolderName = paisfl.wxhjsy(12238);

        /// <summary>
        /// Sub-folders are appended in list order under AppFolderName, so ["a","b"] gives
        /// base/AppFolderName/a/b. An existing folder is returned without logging; otherwise it is
        /// created. A null entry makes Path.Combine throw ArgumentNullException before the try
        /// block, so the caller receives it.
        /// </summary>
        public static String GetAppDataFolder(List<string> subFolders)
        {
            String result;
            var baseFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (Directory.Exists(baseFolder))
            {
                // The ReadOnly check runs only when the base folder exists; a missing base is kept
                // and left to CreateDirectory.
                if ((File.GetAttributes(baseFolder) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    Logger.Log(paisfl.wxhjsy(10516) + baseFolder + paisfl.wxhjsy(10528), ConsoleColor.DarkYellow);
                    baseFolder = System.IO.Path.GetTempPath();
                    Logger.Log(paisfl.wxhjsy(10550) + baseFolder + paisfl.wxhjsy(10566), ConsoleColor.DarkYellow);
                }
            }
            var folder = Path.Combine(baseFolder, AppFolderName);
            foreach (var component in subFolders)
            {
                folder = Path.Combine(folder, component);
            }
            if (Directory.Exists(folder))
            {
                return folder;
            }
            try
            {
                Directory.CreateDirectory(folder);
                Logger.Log(paisfl.wxhjsy(10568) + folder + paisfl.wxhjsy(10566), ConsoleColor.DarkYellow);
                result = folder;
            }
            catch (Exception e)
            {
                Logger.Log(paisfl.wxhjsy(10590) + folder + paisfl.wxhjsy(11910) + e.Message + paisfl.wxhjsy(10566), ConsoleColor.DarkYellow);
                // The fallback is the bare temp path without the sub-folders, so callers asking
                // for different sub-folders all get the same directory after a failure.
                result = System.IO.Path.GetTempPath();
            }
            return result;
        }
        public static String GetAppDataFolder(String subFolder)
        {
            return GetAppDataFolder(new List<string>() { subFolder });
        }
        /// <summary>
        /// An attached debugger decides the result at once. Otherwise the entry assembly's full
        /// name is tested by its ending, ignoring case. GetEntryAssembly can return null; the
        /// resulting exception is swallowed and the second logged value is returned.
        /// </summary>
        public static bool IsDevelopmentEnvironment()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                Logger.Log(paisfl.wxhjsy(11963), ConsoleColor.DarkYellow);
                return paisfm.wxhjtb(1) != 0;
            }
            try
            {
                return System.Reflection.Assembly.GetEntryAssembly().FullName.EndsWith(paisfl.wxhjsy(11984), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
            }
            Logger.Log(paisfl.wxhjsy(11995), ConsoleColor.DarkYellow);
            return paisfm.wxhjtb(0) != 0;
        }
        public static bool ContainsAnyMarker(String text)
        {
            // A null text throws NullReferenceException from ContainsText, since the extension
            // call itself does not check it.
            return text.ContainsText(paisfl.wxhjsy(11776), StringComparison.OrdinalIgnoreCase) || text.ContainsText(paisfl.wxhjsy(11800), StringComparison.OrdinalIgnoreCase);
        }
        public static String ReplaceFirst(String text, String search, String replacement)
        {
            // Only the first match is replaced, using culture-aware invariant comparison rather
            // than ordinal; when IndexOf finds nothing, the text comes back unchanged.
            var index = text.IndexOf(search, StringComparison.InvariantCulture);
            if (index >= paisfm.wxhjtb(0))
            {
                return text.Substring(paisfm.wxhjtb(0), index) + replacement + text.Substring(index + search.Length);
            }
            return text;
        }
        public static String NormalizeKey(this string text)
        {
            // Upper-casing happens before trimming and the replacement, so the search string must
            // be written in upper case to match.
            return text.ToUpperInvariant().Trim().Replace(paisfl.wxhjsy(11817), paisfl.wxhjsy(11826));
        }
        public static string ToHexString(double value)
        {
            // BitConverter gives the eight bytes in machine byte order (see
            // BitConverter.IsLittleEndian), so the hex text differs between little- and big-endian
            // hosts.
            var bytes = BitConverter.GetBytes(value);
            return String.Join(String.Empty, bytes.Select(b => b.ToString(paisfl.wxhjsy(11837))));
        }
        public static bool ContainsText(this string text, string value, StringComparison comparison)
        {
            if (value == null)
            {
                // Only value is checked; a null text fails with NullReferenceException in IndexOf.
                throw new ArgumentNullException(paisfl.wxhjsy(11846));
            }
            return text.IndexOf(value, comparison) == -1 ? paisfm.wxhjtb(0) != 0 : paisfm.wxhjtb(1) != 0;
        }
        /// <summary>
        /// A new random IV per call makes equal plaintexts encrypt differently. With Aes.Create
        /// defaults (CBC, PKCS7), a 5-byte UTF-8 string gives 16 IV bytes plus one 16-byte block,
        /// 32 bytes in total.
        /// </summary>
        public static Byte[] Encrypt(string plainText)
        {
            Byte[] iv;
            Byte[] cipher;
            Byte[] result = default;
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                aes.GenerateIV();
                iv = aes.IV;
                using (var memoryStream = new MemoryStream())
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    Byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(plainBytes, paisfm.wxhjtb(0), plainBytes.Length);
                    // Without FlushFinalBlock the padded last block would not reach memoryStream
                    // before ToArray, leaving the ciphertext short.
                    cryptoStream.FlushFinalBlock();
                    cipher = memoryStream.ToArray();
                    result = new byte[iv.Length + cipher.ToArray().Length];
                    System.Array.Copy(iv, result, iv.Length);
                    System.Array.Copy(cipher.ToArray(), paisfm.wxhjtb(0), result, iv.Length, cipher.ToArray().Length);
                }
            }
            return result;
        }
        public static string EncryptToBase64(string plainText)
        {
            Byte[] encrypted = Encrypt(plainText);
            return Convert.ToBase64String(encrypted);
        }
        /// <summary>
        /// Reads the IV from the front of data, sized from the block size, and treats the rest as
        /// ciphertext. Data shorter than the IV makes Array.Copy throw; a wrong key or corrupted
        /// bytes usually surface as a CryptographicException while reading.
        /// </summary>
        public static String Decrypt(Byte[] data)
        {
            Byte[] iv;
            Byte[] cipher;
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                iv = new byte[aes.BlockSize / paisfm.wxhjtb(24)];
                System.Array.Copy(data, iv, iv.Length);
                cipher = new byte[data.Length - iv.Length];
                System.Array.Copy(data, iv.Length, cipher, paisfm.wxhjtb(0), cipher.Length);
                aes.IV = iv;
                using (var memoryStream = new MemoryStream(cipher))
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cryptoStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Invalid Base64 throws FormatException before any decryption.
        /// </summary>
        public static String DecryptFromBase64(String base64)
        {
            Byte[] data = Convert.FromBase64String(base64);
            return Decrypt(data);
        }
        public static String ReplaceAll(this string text, Dictionary<String, String> replacements)
        {
            // Pairs are applied one after another, so a later key can match text produced by an
            // earlier replacement.
            foreach (var replacement in replacements)
            {
                text = text.Replace(replacement.Key, replacement.Value);
            }
            return text;
        }
        /// <summary>
        /// Three outcomes: text without the marker gets the marker back, text containing it
        /// elsewhere gets the other string, and text already ending with it gets an empty string.
        /// </summary>
        public static String GetSuffix(String text)
        {
            if (!text.Contains(paisfl.wxhjsy(11881)))
            {
                return paisfl.wxhjsy(11881);
            }
            if (!text.EndsWith(paisfl.wxhjsy(11881)))
            {
                return paisfl.wxhjsy(11891);
            }
            return "";
        }
        public static String ShortenMessage(String text)
        {
            // Text with too few parts is returned whole. Otherwise the first part and two parts
            // counted from the end are each trimmed, stripped of two substrings and joined with a
            // separator.
            var parts = text.Split((char)paisfm.wxhjtb(63));
            if (parts.Length < paisfm.wxhjtb(7))
            {
                return text;
            }
            var selected = new[]
                    {
                            parts[paisfm.wxhjtb(0)].Trim().Replace(paisfl.wxhjsy(11893), "").Replace(paisfl.wxhjsy(12163), ""), parts[parts.Length - paisfm.wxhjtb(5)].Trim().Replace(paisfl.wxhjsy(11893), "").Replace(paisfl.wxhjsy(12163), ""), parts[parts.Length - paisfm.wxhjtb(1)].Trim().Replace(paisfl.wxhjsy(11893), "").Replace(paisfl.wxhjsy(12163), ""),
                    };
            return String.Join(paisfl.wxhjsy(12175), selected);
        }
    }
}
