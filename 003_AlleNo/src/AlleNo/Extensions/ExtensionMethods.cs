using IronXL.Options;
using IronSoftware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Static extension methods
    /// </summary>
    internal static class ExtensionMethods
    {
        #region Managed Temporay Directories

        private static readonly string EncryptionKey = jpjcje.wfdlyd(21314);
        private static readonly string TempDirectoryName = jpjcje.wfdlyd(21295);

        /// <summary>
        /// Gets a managed temporay directory location, special option for Excel and Word files.
        /// Creates directory if not exist or returns directory if it already exists.
        /// </summary>
        /// <returns>The temporary directory write path.</returns>
        /// <param name="directories">Directories.</param>
        public static string GetManagedTempDirectory(List<string> directories)
        {
            string result;
            var basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (Directory.Exists(basePath))
            {
                // If the personal folder is marked read-only, the system temp folder is used as
                // the base instead.
                if ((File.GetAttributes(basePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // Read Only
                    Logger.Log(jpjcje.wfdlyd(12042) + basePath + jpjcje.wfdlyd(11497), System.ConsoleColor.Red);
                    basePath = Path.GetTempPath();
                    Logger.Log(jpjcje.wfdlyd(11512) + basePath + jpjcje.wfdlyd(11443), System.ConsoleColor.Red);
                }
            }

            var fullPath = Path.Combine(basePath, TempDirectoryName);
            // An empty list yields just the base path joined with TempDirectoryName. Each entry
            // nests one level deeper, in list order.
            foreach (var directory in directories)
            {
                fullPath = Path.Combine(fullPath, directory);
            }

            // An existing folder is returned without logging or creating anything.
            if (Directory.Exists(fullPath))
            {
                return fullPath;
            }

            try
            {
                Directory.CreateDirectory(fullPath);
                Logger.Log(jpjcje.wfdlyd(11441) + fullPath + jpjcje.wfdlyd(11443), System.ConsoleColor.Red);
                result = fullPath;
            }
            catch (Exception ex)
            {
                Logger.Log(jpjcje.wfdlyd(11418) + fullPath + jpjcje.wfdlyd(11383) + ex.Message + jpjcje.wfdlyd(11443), System.ConsoleColor.Red);
                // On failure this returns the temp root itself, not a path that includes
                // TempDirectoryName or the requested subfolders.
                result = Path.GetTempPath();
            }

            return result;
        }

        /// <summary>
        /// Gets a managed temporay directory location, special option for Excel and Word files.
        /// Creates directory if not exist or returns directory if it already exists.
        /// </summary>
        /// <returns>The temporary directory write path.</returns>
        /// <param name="childDir">Child Directory.</param>
        public static string GetManagedTempDirectory(string childDir)
        {
            return GetManagedTempDirectory(new List<string>() { childDir });
        }

        /// <summary>
        /// Checks whether the path contains either separator
        /// </summary>
        /// <returns><c>true</c>, contains a separator, <c>false</c> otherwise.</returns>
        /// <param name="dirPath">Value.</param>
        public static bool ContainsPathSeparator(string dirPath)
        {
            return dirPath.ContainsSubstring(jpjcje.wfdlyd(21178), StringComparison.OrdinalIgnoreCase)
                   || dirPath.ContainsSubstring(jpjcje.wfdlyd(21129), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Replaces the first occurance of a substring
        /// </summary>
        /// <returns>The string at.</returns>
        /// <param name="str">string</param>
        /// <param name="substr">Substring to be replace with</param>
        /// <param name="replacement">Substring replacement</param>
        public static string ReplaceFirst(string str, string substr, string replacement)
        {
            // The match ignores case. An empty substr matches at index 0, so the replacement is
            // prepended.
            var index = str.IndexOf(substr, StringComparison.OrdinalIgnoreCase);
            if (index >= 0)
            {
                // For example, ReplaceFirst("aXbx", "x", "-") finds index 1 and returns "a-bx".
                return str.Substring(0, index) + replacement + str.Substring(index + substr.Length);
            }
            return str;
        }

        public static string NormalizeUpper(this string value)
        {
            // Upper-casing uses the invariant culture, so the result does not change with the
            // current culture.
            return value.ToUpperInvariant().Trim().Replace(jpjcje.wfdlyd(21150), jpjcje.wfdlyd(21488));
        }

        /// <summary>
        /// Turns a double into a hexadecimal string
        /// </summary>
        /// <returns>Hex Digit</returns>
        /// <param name="item">Double</param>
        public static string ToHexString(double item)
        {
            // BitConverter gives the 8 bytes of the double in the machine's byte order, so the hex
            // text depends on platform endianness.
            return jpjcgt.noxqkk(BitConverter.GetBytes(item), false);
        }

        /// <summary>
        /// An overload of Contains with a string comparison
        /// </summary>
        /// <returns><c>true</c>, if it contains, <c>false</c> otherwise.</returns>
        /// <param name="source">String container.</param>
        /// <param name="value">Subsquence contained in string source.</param>
        /// <param name="comparison">Either <c>StringComparison.Ignore</c> or <c>StringComparison.CurrentCulture</c>.</param>
        public static bool ContainsSubstring(this string source, string value, StringComparison comparison)
        {
            if (value == null)
            {
                throw new ArgumentNullException(jpjcje.wfdlyd(21492));
            }
            // An empty value is found at index 0, so the result is true for any non-null source.
            return source.IndexOf(value, comparison) != -1;
        }
        #endregion

        #region Encryption
        /// <summary>
        /// Encrypts the clear text.
        /// Encrypt <paramref name="clearText"/> using a symmetric AES key.
        /// </summary>
        /// <param name="clearText">Clear text.</param>
        /// <returns> The encrypted bytes, prefixed with the IV.</returns>
        public static byte[] EncryptToBytes(string clearText)
        {
            byte[] iv, result, combined;
            using (Aes aes = Aes.Create())
            {
                // The decoded key must be 16, 24 or 32 bytes long, or the Key setter throws.
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // A fresh random IV on every call means the same text encrypts to different bytes
                // each time. Decryption only works because the IV is stored in front of the
                // ciphertext.
                aes.GenerateIV();
                iv = aes.IV;
                using (var memoryStream = new MemoryStream())
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var plainBytes = Encoding.UTF8.GetBytes(clearText);
                    cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                    // This writes the final padded block before the stream is read. Without it the
                    // last block would be missing from the output.
                    cryptoStream.FlushFinalBlock();
                    // The output is the IV followed by the ciphertext. For example, 5 UTF-8 bytes
                    // pad to one 16-byte block, giving 16 + 16 = 32 bytes.
                    combined = new byte[iv.Length + memoryStream.ToArray().Length];
                    Array.Copy(iv, combined, iv.Length);
                    Array.Copy(memoryStream.ToArray(), 0, combined, iv.Length, memoryStream.ToArray().Length);
                    result = combined;
                }
            }

            return combined;
        }

        /// <summary>
        /// Encrypts the specified text as a 64bit encoded string.
        /// Encrypt <paramref name="clearText"/> using a symmetric AES key.
        /// </summary>
        /// <param name="clearText">Clear text.</param>
        /// <returns> The <see cref="string"/>.</returns>
        public static string Encrypt(string clearText)
        {
            return Convert.ToBase64String(EncryptToBytes(clearText));
        }

        /// <summary>
        /// Decrypts the specified cipher text using a symmetric AES key.
        /// </summary>
        /// <param name="cipherTxt">The cipher text.</param>
        /// <returns> The <see cref="string"/>.</returns>
        public static string DecryptBytes(byte[] cipherTxt)
        {
            byte[] iv, cipherBytes;
            string plainText;
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // AES uses a 128-bit block, so this reads the first 16 bytes as the IV. That
                // matches the IV prefix written by EncryptToBytes.
                iv = new byte[aes.BlockSize / 8];
                Array.Copy(cipherTxt, iv, iv.Length);
                aes.IV = iv;
                // Input shorter than the IV length gives a negative size here, and the array
                // allocation throws.
                cipherBytes = new byte[cipherTxt.Length - iv.Length];
                Array.Copy(cipherTxt, iv.Length, cipherBytes, 0, cipherBytes.Length);

                using (var memoryStream = new MemoryStream(cipherBytes))
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cryptoStream))
                {
                    // StreamReader decodes as UTF-8 by default, which matches the encoding used in
                    // EncryptToBytes.
                    plainText = reader.ReadToEnd();
                }
            }

            return plainText;
        }

        /// <summary>
        /// Decrypts the secure text.
        /// Decrypt <paramref name="secureText"/> using a symmetric AES key.
        /// </summary>
        /// <param name="secureText">The cipher text.</param>
        /// <returns> The <see cref="string"/>.</returns>
        public static string Decrypt(string secureText)
        {
            return DecryptBytes(Convert.FromBase64String(secureText));
        }
        #endregion

        public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
        {
            foreach (var replacement in replacements)
            {
                // Replacements run in dictionary enumeration order, and each one acts on the
                // output of the previous ones. A later key can therefore match text that an
                // earlier value inserted.
                text = text.Replace(replacement.Key, replacement.Value);
            }
            return text;
        }

        public static string GetSeparatorSuffix(string value)
        {
            // There are three outcomes: one suffix when the value lacks the marker, another when
            // the marker appears but not at the end, and an empty string when the value already
            // ends with it.
            if (!value.Contains(jpjcje.wfdlyd(21439)))
            {
                return jpjcje.wfdlyd(21439);
            }
            else if (!value.EndsWith(jpjcje.wfdlyd(21439)))
            {
                return jpjcje.wfdlyd(21372);
            }
            return "";
        }
    }
}
