using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal static class ExtensionHelpers
    {
        // Encryption key
        private static readonly string EncryptionKey = kqbkfu.deqibv(20866);

        // Folder name created inside the documents folder
        private static readonly string FolderName = kqbkfu.deqibv(20917);

        /// <summary>
        /// Gets and creates directories inside the My Documents folder, or the temporary folder
        /// when they cannot be created
        /// </summary>
        /// <param name="subdirectories">Subdirectories to place inside folder.</param>
        /// <returns></returns>
        public static string GetDocumentsDirectory(List<string> subdirectories)
        {
            string result = null;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            // When Documents does not exist, the path is used unchanged, and if creation below
            // fails the temp folder is returned instead.
            if (Directory.Exists(path))
            {
                // Documents/My Documents Directory Exists
                if ((System.IO.File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // A read-only Documents folder is treated as a share, so all later folders are
                    // built under the temp path.
                    IronSoftware.Logger.Log($"The MyDocuments path ({path}) is likely to be a Network Share. To prevent access issues the current Temporary Path will be used instead.", ConsoleColor.DarkCyan);
                    path = System.IO.Path.GetTempPath();
                    IronSoftware.Logger.Log($"\tTemporary Path: {path}", ConsoleColor.DarkCyan);
                }
            }

            // Subdirectories are appended in list order. A null list throws here. A rooted entry
            // replaces everything before it, as Path.Combine does.
            path = System.IO.Path.Combine(path, FolderName);
            foreach (var subdirectory in subdirectories)
            {
                path = System.IO.Path.Combine(path, subdirectory);
            }

            // An existing folder is returned without creating or logging anything.
            if (Directory.Exists(path))
            {
                return path;
            }

            try
            {
                System.IO.Directory.CreateDirectory(path);
                result = path;
                IronSoftware.Logger.Log(string.Concat(kqbkfu.deqibv(21121), path, kqbkfu.deqibv(21123)), ConsoleColor.DarkCyan);
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"Failed to create directory '{path}': '{ex.Message}'", ConsoleColor.DarkCyan);
                // The fallback is the bare temp folder, not the FolderName and subdirectory path,
                // so callers can get a different folder from the one they asked for.
                result = Path.GetTempPath();
            }

            return result;
        }

        /// <summary>
        /// Gets and creates a directory inside the My Documents folder, or the temporary folder
        /// when it cannot be created
        /// </summary>
        /// <param name="subdirectory">Subdirectory to place inside folder.</param>
        /// <returns></returns>
        public static string GetDocumentsDirectory(string subdirectory)
        {
            return GetDocumentsDirectory(new List<string> { subdirectory });
        }

        /// <summary>
        /// Check to see if the current model is in Dev-Env
        /// </summary>
        /// <returns>A boolean to inform if the environment is `Dev` </returns>
        public static bool IsDevEnvironment()
        {
            // Detect whether in Device or Testing environment via Debugger Attached.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                IronSoftware.Logger.Log("Dev-Env Debugger detected", ConsoleColor.DarkCyan);
                return true;
            }

            // Detect whether test agent assembly was loaded
            try
            {
                // Any exception here is swallowed, and the method then logs and returns false.
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(kqbkfu.deqibv(21401), StringComparison.InvariantCulture);
            }
            catch
            {
            }

            IronSoftware.Logger.Log($"Dev-Env Test Agent e.g. XUnit no detected", ConsoleColor.DarkCyan);
            return false;
        }

        /// <summary>
        /// Checks whether if running on containers such as Kubernetes, AWS, Docker, Cloud.
        /// </summary>
        /// <returns></returns>
        public static bool IsContainerEnvironment()
        {
            // An attached debugger also counts as a container, so debug runs take the container
            // path.
            if (Debugger.IsAttached)
            {
                return true;
            }

            try
            {
                // Exceptions from reading these names are swallowed, and the environment-variable
                // checks still run.
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(kqbkfu.deqibv(21464), StringComparison.InvariantCulture)
                    || ContainsText(AppDomain.CurrentDomain.FriendlyName, kqbkfu.deqibv(21257), StringComparison.InvariantCulture)
                    || ContainsText(Environment.CommandLine, kqbkfu.deqibv(21257), StringComparison.InvariantCulture))
                {
                    return true;
                }
            }
            catch
            {
            }

            string firstVariable = Environment.GetEnvironmentVariable(kqbkfu.deqibv(21270));
            string secondVariable = Environment.GetEnvironmentVariable(kqbkfu.deqibv(21295));
            // Either variable matching is enough. The comparison ignores case, and an unset
            // variable (null) never matches.
            if (string.Equals(firstVariable, kqbkfu.deqibv(21343), StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(secondVariable, kqbkfu.deqibv(21343), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (Environment.GetEnvironmentVariable(kqbkfu.deqibv(21373)) == kqbkfu.deqibv(20660)
                || System.IO.File.Exists(kqbkfu.deqibv(20694)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the string contains either of two known markers
        /// </summary>
        /// <param name="value">String to check</param>
        /// <returns></returns>
        public static bool ContainsUrlMarker(string value)
        {
            return ContainsText(value, kqbkfu.deqibv(20735), StringComparison.InvariantCulture)
                || ContainsText(value, kqbkfu.deqibv(20489), StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Replace first occurance of a pattern string with another string
        /// </summary>
        /// <param name="value">String to check</param>
        /// <param name="pattern">Pattern to replace</param>
        /// <param name="replacement">Replacement string</param>
        /// <returns></returns>
        public static string ReplaceFirst(string value, string pattern, string replacement)
        {
            // An empty pattern matches at index 0, so the replacement is then prepended.
            var index = value.IndexOf(pattern, StringComparison.InvariantCulture);
            if (index < 0)
            {
                return value;
            }

            // For example, ReplaceFirst("a-b-c", "-", "+") gives "a+b-c". Only the first match
            // changes.
            return value.Substring(0, index) + replacement + value.Substring(index + pattern.Length);
        }

        /// <summary>
        /// Transform string by UpperCase, Trim and replace characters to known safe characters
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToSafeKey(this string value)
        {
            return value.ToUpperInvariant().Trim().Replace(kqbkfu.deqibv(20510), kqbkfu.deqibv(20508));
        }

        /// <summary>
        /// Converts the bytes of a double value to a string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToByteString(double value)
        {
            // BitConverter emits the 8 bytes in the machine's byte order, so the string can differ
            // between platforms.
            return kqbkce.llxfkq(BitConverter.GetBytes(value), false);
        }

        /// <summary>
        /// Returns a boolean result based on whether the String contains the target String
        /// </summary>
        /// <param name="value">String to check</param>
        /// <param name="match">String to match</param>
        /// <param name="comparison">StringComparison enum</param>
        /// <returns></returns>
        public static bool ContainsText(this string value, string match, StringComparison comparison)
        {
            // Only match is checked. A null value throws NullReferenceException at IndexOf.
            if (match == null)
            {
                throw new ArgumentNullException(kqbkfu.deqibv(20523));
            }
            // An empty match always returns true.
            return value.IndexOf(match, comparison) != -1;
        }

        /// <summary>
        /// Encrypt data with a hardcoded key using AES Algorithm
        /// </summary>
        /// <param name="value">Raw input string</param>
        /// <returns></returns>
        public static byte[] Encrypt(string value)
        {
            // Create an Aes object with the specified key.
            using (var aes = Aes.Create())
            {
                // The decoded key must be 16, 24 or 32 bytes, otherwise the setter throws.
                aes.Key = Convert.FromBase64String(EncryptionKey);

                // Generate a random IV.
                aes.GenerateIV();

                // A fresh IV is made on each call, so the same input gives different output. The
                // IV is stored in front of the ciphertext so Decrypt can recover it.
                var iv = aes.IV;
                byte[] result;
                using (var memoryStream = new System.IO.MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = System.Text.Encoding.UTF8.GetBytes(value);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                        // This writes the final padded block before the buffer is read. Without it
                        // the last block would be missing.
                        cryptoStream.FlushFinalBlock();
                    }

                    // Output is 16 IV bytes plus the padded ciphertext. With the default PKCS7
                    // padding, a 5-byte UTF-8 input gives 16 + 16 = 32 bytes.
                    var combined = new byte[iv.Length + memoryStream.ToArray().Length];
                    System.Array.Copy(iv, combined, iv.Length);
                    System.Array.Copy(memoryStream.ToArray(), 0, combined, iv.Length, memoryStream.ToArray().Length);
                    result = combined;
                }

                return result;
            }
        }

        /// <summary>
        /// Encrypt a string and encode it as Base64
        /// </summary>
        /// <param name="value">Raw input string</param>
        /// <returns></returns>
        public static string EncryptToBase64(string value)
        {
            // The result is always non-empty, since it holds at least the IV and one padding
            // block.
            return System.Convert.ToBase64String(Encrypt(value));
        }

        /// <summary>
        /// Decrypt data with a hardcoded key using AES Algorithm
        /// </summary>
        /// <param name="data">Raw encrypted bytes</param>
        /// <returns></returns>
        public static string Decrypt(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);

                // BlockSize is 128 bits, so the first 16 bytes are taken as the IV. Input shorter
                // than 16 bytes throws in Array.Copy.
                byte[] iv = new byte[aes.BlockSize / 8];
                System.Array.Copy(data, iv, iv.Length);
                // Exactly 16 bytes of input leaves an empty cipher, which fails on padding when
                // read.
                byte[] cipher = new byte[data.Length - iv.Length];
                System.Array.Copy(data, iv.Length, cipher, 0, cipher.Length);
                aes.IV = iv;

                using (var memoryStream = new System.IO.MemoryStream(cipher))
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (var reader = new System.IO.StreamReader(cryptoStream))
                        {
                            // A wrong key or damaged data usually surfaces here as a
                            // CryptographicException. The result is the string that Encrypt turned
                            // into UTF-8.
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decrypt a Base64 encoded string
        /// </summary>
        /// <param name="value">Raw input string</param>
        /// <returns></returns>
        public static string DecryptFromBase64(string value)
        {
            return Decrypt(System.Convert.FromBase64String(value));
        }

        /// <summary>
        /// Iteration to replace string with a dictionary
        /// </summary>
        /// <param name="value">Raw string</param>
        /// <param name="replacements">Dictionary containing the keys to replace in string.</param>
        /// <returns></returns>
        public static string ReplaceAll(this string value, Dictionary<string, string> replacements)
        {
            foreach (var pair in replacements)
            {
                // Replacements apply in the dictionary's enumeration order, and each works on the
                // output of the previous one. For example, {"a":"b","b":"c"} turns "a" into "c".
                value = value.Replace(pair.Key, pair.Value);
            }

            return value;
        }

        /// <summary>
        /// Detect seperator used for concatenated QueryString URL
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetQuerySeparator(string value)
        {
            // Returns an empty string when the marker is not found.
            return value.Contains(kqbkfu.deqibv(20556)) ? kqbkfu.deqibv(20556)
                                 : value.EndsWith(kqbkfu.deqibv(20556)) ? kqbkfu.deqibv(20572)
                                 : "";
        }

        /// <summary>
        /// Shortens a tokenized string to its first and last two parts
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ShortenToken(string value)
        {
            // Splitting "a?b?c?d?e" gives five parts, and "a", "d" and "e" are kept. Inputs with
            // fewer than four parts are returned as they are.
            var parts = value.Split('?');
            if (parts.Length < 4)
            {
                return value;
            }

            // Each kept part is trimmed and two substrings are removed from it. The middle parts
            // are dropped.
            var kept = new[]
            {
                parts[0].Trim().Replace(kqbkfu.deqibv(20586), "").Replace(kqbkfu.deqibv(20592), ""),
                parts[parts.Length - 2].Trim().Replace(kqbkfu.deqibv(20586), "").Replace(kqbkfu.deqibv(20592), ""),
                parts[parts.Length - 1].Trim().Replace(kqbkfu.deqibv(20586), "").Replace(kqbkfu.deqibv(20592), "")
            };

            return string.Join(kqbkfu.deqibv(20602), kept);
        }
    }
}
