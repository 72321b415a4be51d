using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class LicenseValidationExtensions
    {
        #region Locations
        private static readonly string EncryptionKey = "<AES_KEY_BASE64>";
        private static readonly string StorageFolderName = "ExampleVendor";
        #endregion Locations

        /// <summary>
        /// Returns the storage directory {AppData}\{folder}\{path#1}\{path#2}\..., creating it when missing. Falls back to the temp path if it cannot be created.
        /// </summary>
        /// <param name="paths">Path segments to append under the base directory.</param>
        public static string GetStorageDirectory(System.Collections.Generic.List<string> paths)
        {
            var result = string.Empty;
            var storageDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (System.IO.Directory.Exists(storageDirectory))
            {
                // Only an existing AppData folder is checked; if it is read-only, temp becomes the
                // base and still gets the vendor folder and segments appended below.
                if ((System.IO.File.GetAttributes(storageDirectory) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    IronSoftware.Logger.Log("License Folder Cannot be hidden: " + storageDirectory, System.ConsoleColor.DarkYellow);
                    storageDirectory = System.IO.Path.GetTempPath();
                    IronSoftware.Logger.Log("License Folder set to Temp path: " + storageDirectory, System.ConsoleColor.DarkYellow);
                }
            }

            // Segments are appended after the base is chosen, so both AppData and temp bases end
            // in the same relative path.
            storageDirectory = System.IO.Path.Combine(storageDirectory, StorageFolderName);

            foreach (var path in paths)
            {
                storageDirectory = System.IO.Path.Combine(storageDirectory, path);
            }

            // An existing directory is returned as is, so repeated calls do not touch the file
            // system beyond this check.
            if (System.IO.Directory.Exists(storageDirectory))
            {
                return storageDirectory;
            }

            try
            {
                // CreateDirectory also creates every missing parent in the path.
                System.IO.Directory.CreateDirectory(storageDirectory);

                return storageDirectory;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log("Unable to create storage directory: " + storageDirectory + " : " + ex.Message + ", Using Temp Dir instead", System.ConsoleColor.DarkYellow);

                // This fallback is the bare temp path, without the vendor folder or segments, so
                // callers cannot rely on the segments being present.
                result = System.IO.Path.GetTempPath();
            }

            return result;
        }

        /// <summary>
        /// Returns the storage directory for a single path segment, falling back to temp.
        /// </summary>
        public static string GetStorageDirectory(string path)
        {
            return GetStorageDirectory(new System.Collections.Generic.List<string> { path });
        }

        /// <summary>
        /// Determines whether multi threading should be disabled for the current process.
        /// </summary>
        /// <returns>True if a debugger is attached or the app name ends with ".vshost.exe".</returns>
        public static bool IsMultiThreadingDisabled()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                IronSoftware.Logger.Log("Multi threading disabled because debugging is attached to process", System.ConsoleColor.DarkRed);

                return true;
            }

            try
            {
                // Any failure reading the name leaves multi threading enabled, since the catch
                // returns false.
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(".vshost.exe", StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            catch
            {
                IronSoftware.Logger.Log("Multi threading disabled for Visual Studio", System.ConsoleColor.DarkRed);

                return false;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified value represents a library exception.
        /// </summary>
        /// <param name="value">The string to inspect.</param>
        /// <returns>True if the value contains "IronSoftware." or ends with ".IronSoftware.Exceptions.IronXLExceptionException".</returns>
        public static bool IsLibraryException(string value)
        {
            // Contains is ordinal and case-sensitive, and a null value throws
            // NullReferenceException.
            if (value.Contains("IronSoftware.") ||
                value.EndsWith(".IronSoftware.Exceptions.IronXLExceptionException"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a new string where the first occurrence of a specified substring is replaced with another specified substring, using the invariant culture.
        /// </summary>
        /// <param name="str">The input string in which to perform the replacement.</param>
        /// <param name="oldValue">The substring to search for.</param>
        /// <param name="newValue">The substring to replace the old value with.</param>
        /// <returns>A string with the first occurrence of old value replaced by new value; if not found, returns input string.</returns>
        public static string ReplaceFirst(string str, string oldValue, string newValue)
        {
            // InvariantCulture is a linguistic match, not ordinal. An empty oldValue matches at 0,
            // so newValue is prepended. Example: ReplaceFirst("a-b-b", "b", "c") gives "a-c-b".
            int index = str.IndexOf(oldValue, StringComparison.InvariantCulture);
            if (index >= 0)
            {
                return str.Substring(0, index) + newValue + str.Substring(index + oldValue.Length);
            }

            return str;
        }

        /// <summary>
        /// Converts the string to an uppercase trimmed form with spaces replaced by underscores.
        /// </summary>
        public static string ToConstantCase(this string value)
        {
            // Trimming happens before the replace, so outer spaces are dropped while each inner
            // space becomes an underscore: " my key " gives "MY_KEY".
            return value.ToUpperInvariant().Trim().Replace(" ", "_");
        }

        /// <summary>
        /// Converts a double value to its hexadecimal string representation.
        /// </summary>
        /// <param name="num">The double value to convert.</param>
        /// <returns>Hex string.</returns>
        public static string ToHexString(double num)
        {
            // BitConverter uses the machine's byte order, so the 8 bytes of the double can differ
            // between little- and big-endian hosts.
            return jheiab.qkujdg(BitConverter.GetBytes(num), false);
        }

        /// <summary>
        /// Determines whether the string contains the specified substring (using the given comparison).
        /// </summary>
        /// <param name="str">Source string.</param>
        /// <param name="lookFor">Substring to check for.</param>
        /// <param name="stringComparison">String comparison type.</param>
        /// <returns>True if lookFor is found; otherwise false.</returns>
        public static bool ContainsText(this string str, string lookFor, StringComparison stringComparison)
        {
            if (lookFor != null)
            {
                return str.IndexOf(lookFor, stringComparison) != -1;
            }

            // A null lookFor throws here. A null str throws NullReferenceException in IndexOf.
            throw new ArgumentNullException("lookFor");
        }

        /// <summary>
        /// Encrypts the specified plain text using AES with a static key and a randomly generated IV, returning the combined byte array.
        /// </summary>
        /// <param name="plainText">Text to encrypt.</param>
        /// <returns>Byte array consisting of IV followed by encrypted data.</returns>
        /// <remarks>Uses a static AES key; repeatedly encrypting identical plainText yields different cipher outputs because of IV.</remarks>
        public static byte[] EncryptToBytes(string plainText)
        {
            byte[] bytIV;

            using (var aes = Aes.Create())
            {
                // The decoded key must be 16, 24 or 32 bytes, or setting Key throws.
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // A fresh IV on each call makes equal inputs encrypt differently. It is stored in
                // front of the output so DecryptBytes can rebuild it.
                aes.GenerateIV();
                bytIV = aes.IV;

                using (var intMS = new System.IO.MemoryStream())
                using (var intCS = new System.Security.Cryptography.CryptoStream(intMS, aes.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    byte[] bytBuffer = System.Text.Encoding.UTF8.GetBytes(plainText);

                    intCS.Write(bytBuffer, 0, bytBuffer.Length);
                    // The final padded block is written only here, so it must come before intMS is
                    // read, or the output loses its last block.
                    intCS.FlushFinalBlock();

                    // Layout is IV then ciphertext. With the default CBC mode and PKCS7 padding,
                    // 16 bytes of UTF-8 text give 32 cipher bytes, plus a 16-byte IV, for 48 in
                    // all.
                    byte[] result = new byte[bytIV.Length + intMS.ToArray().Length];
                    Array.Copy(bytIV, result, bytIV.Length);
                    Array.Copy(intMS.ToArray(), 0, result, bytIV.Length, intMS.ToArray().Length);

                    var cipherText = result;

                    return cipherText;
                }
            }
        }

        /// <summary>
        /// Encrypts a plain text string using AES with a randomized IV (IV prepended to payload) and Base64 encodes the result.
        /// Repeated calls with identical input produce different outputs.
        /// </summary>
        /// <param name="plainText">Text to encrypt.</param>
        /// <returns>Base64 encoded cipher text string.</returns>
        public static string Encrypt(string plainText)
        {
            return Convert.ToBase64String(EncryptToBytes(plainText));
        }

        /// <summary>
        /// Decrypts a combined byte array containing a prepended random IV and AES-CBC encrypted UTF8 text.
        /// </summary>
        /// <param name="cipherText">Byte array where the first N bytes are the IV (N = IV size) followed by cipher data.</param>
        /// <returns>The decrypted plain text string.</returns>
        public static string DecryptBytes(byte[] cipherText)
        {
            byte[] bytIV;
            byte[] bytCipher;

            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // Extract IV
                bytIV = new byte[aes.BlockSize / 8];  // copy IV of cipher text
                Array.Copy(cipherText, bytIV, bytIV.Length);  // Get IV

                // Decrypt Cipher text
                aes.IV = bytIV;
                // The remainder must be a whole number of 16-byte blocks. A wrong key or altered
                // data usually fails the padding check and throws CryptographicException during
                // the read.
                bytCipher = new byte[cipherText.Length - bytIV.Length]; // remove IV
                Array.Copy(cipherText, bytIV.Length, bytCipher, 0, bytCipher.Length);

                // Decrypt
                using (var intMS = new System.IO.MemoryStream(bytCipher))
                using (var intCS = new System.Security.Cryptography.CryptoStream(intMS, aes.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read))
                using (var objSR = new System.IO.StreamReader(intCS))
                {
                    // StreamReader defaults to UTF-8, which matches the encoding used in
                    // EncryptToBytes.
                    return objSR.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Decrypts a Base64 encoded string containing an AES-encrypted payload (IV-prefixed).
        /// </summary>
        /// <param name="cipherText">Base64 cipher text.</param>
        /// <returns>Decrypted plain text.</returns>
        public static string Decrypt(string cipherText)
        {
            // Input that is not valid Base64 throws FormatException before any decryption.
            return DecryptBytes(Convert.FromBase64String(cipherText));
        }

        /// <summary>
        /// Performs multiple string replacements specified by a dictionary of old/new pairs.
        /// </summary>
        /// <param name="text">Original text.</param>
        /// <param name="replacements">Dictionary where Key=old substring and Value=new substring.</param>
        /// <returns>Text after all replacements applied.</returns>
        public static string ReplaceAll(this string text, System.Collections.Generic.Dictionary<string, string> replacements)
        {
            // Pairs are applied in dictionary enumeration order, each on the previous result. With
            // {"a":"b", "b":"c"} in that order, "a" ends as "c". An empty key makes Replace throw.
            foreach (var rep in replacements)
                text = text.Replace(rep.Key, rep.Value);

            return text;
        }

        /// <summary>
        /// Returns a suffix indicator used for versioned file names: ".v2" if the name does not contain v2, ".v1" if it contains v2 but does not end with it, else empty.
        /// </summary>
        public static string GetVersionSuffix(string fileName)
        {
            // Examples: "x" gives ".v2", "x.v2.log" gives ".v1", "x.v2" gives "".
            if (!fileName.Contains(".v2"))
            {
                return ".v2";
            }

            if (!fileName.EndsWith(".v2"))
            {
                return ".v1";
            }

            return "";
        }

        /// <summary>
        /// Simplifies a comma separated project file name by keeping the first, second-to-last, and last segments with known prefixes removed.
        /// </summary>
        /// <param name="fileName">Original project file name.</param>
        public static string SimplifyProjectName(string fileName)
        {
            var fileParts = fileName.Split(',');
            // Names with fewer than four comma-separated parts are returned unchanged.
            if (fileParts.Length < 4) return fileName;

            // Middle segments are dropped and prefixes are removed anywhere in a segment. Example:
            // "IronXL.A, B, C, D" gives "A, C, D".
            var newFilePartsList = new string[]
            {
                fileParts[0].Trim().Replace("IronXL.", "").Replace("TesterNetCore.", ""),
                fileParts[fileParts.Length - 2].Trim().Replace("IronXL.", "").Replace("TesterNetCore.", ""),
                fileParts[fileParts.Length - 1].Trim().Replace("IronXL.", "").Replace("TesterNetCore.", "")
            };

            return string.Join(", ", newFilePartsList);
        }

    }
}
