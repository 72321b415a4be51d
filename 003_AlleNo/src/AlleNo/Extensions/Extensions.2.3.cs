using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Internal extensions
    /// </summary>
    internal static class Extensions
    {
        private static readonly string _encryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
        private static readonly string _ironXLDirName = "CacheDirectory";

        /// <summary>
        /// Gets (and creates if needed) a cache directory under the local application data folder,
        /// falling back to the temporary directory when it cannot be used
        /// </summary>
        /// <returns></returns>
        internal static string GetIronXLDir(List<string> subDirs)
        {
            string cachedDirPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            //
            // Check the directory is accessible
            //
            if (Directory.Exists(cachedDirPath))
            {
                FileAttributes attributes = File.GetAttributes(cachedDirPath);
                // Only the read-only attribute triggers the fallback here. Other access problems
                // surface at CreateDirectory below.
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    IronSoftware.Logger.Log($"Cannot access directory `{cachedDirPath}` (read-only file attribute), using temporary directory as cache.", ConsoleColor.Yellow);
                    cachedDirPath = Path.GetTempPath();
                    IronSoftware.Logger.Log($"Using temporary directory `{cachedDirPath}`", ConsoleColor.Yellow);
                }
            }

            // The result is base/CacheDirectory/subDirs in order. For example, ["a","b"] gives
            // base/CacheDirectory/a/b, and an empty list gives base/CacheDirectory.
            string path = Path.Combine(cachedDirPath, _ironXLDirName);

            foreach( var dir in subDirs ) 
            {
                path = Path.Combine(path, dir);
            }

            //
            // Check if the subdirectory already exists
            //
            if (Directory.Exists(path))
            {
                return path;
            }

            try
            {
                Directory.CreateDirectory(path);
                IronSoftware.Logger.Log($"Created directory `{path}`", ConsoleColor.Yellow);
                return path;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log($"Cannot create directory `{path}`, using temporary directory as cache.\r\nDetail: `{ex.Message}`", ConsoleColor.Yellow);
                // This returns the bare temporary directory, without the CacheDirectory or subDirs
                // segments.
                cachedDirPath = Path.GetTempPath();
            }
            return cachedDirPath;
        }

        /// <summary>
        /// Gets (and creates if needed) a cache directory under the local application data folder,
        /// falling back to the temporary directory when it cannot be used
        /// </summary>
        /// <returns></returns>
        internal static string GetIronXLDir(string subDir)
        {
            return GetIronXLDir(new List<string>() { subDir });
        }

        /// <summary>
        /// Check if a file is zip
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal static bool IsZipFile(string filePath)
        {
            return Contains(filePath, ".zip", StringComparison.OrdinalIgnoreCase)
                || Contains(filePath, ".xlsx", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Replace first occurrence of selected string
        /// </summary>
        /// <returns></returns>
        internal static string ReplaceFirst(string source, string oldString, string newString)
        {
            // The match ignores case, but the replacement is inserted as given. For example,
            // ReplaceFirst("a/B.xml", "b.XML", "c") gives "a/c".
            var result = source.IndexOf(oldString, StringComparison.OrdinalIgnoreCase);
            return result < 0
                ? source
                : source.Substring(0, result) + newString + source.Substring(result + oldString.Length);
        }

        /// <summary>
        /// Normalize filenames across operating systems (Linux, Windows, macOS)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string NormalizeFilename(this string value)
        {
            // Uppercasing first lets the replace match any casing. For example, " xl/Workbook.xml
            // " becomes "XL/WORKBOOK".
            return value.ToUpperInvariant().Trim().Replace("WORKBOOK.XML", "WORKBOOK");
        }


        public static string ConvertToString(double i) {
            var d = BitConverter.GetBytes(i);
            // BitConverter returns the 8 bytes in the host's byte order, so the result can differ
            // between little-endian and big-endian machines.
            return ByteStringConverter.ToRStringImpl(d, false);
        }
        /// <summary>
        /// Check whether a string contains another string using the given comparison
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static bool Contains(this string value, string comparison, StringComparison stringComparison)
        {
            if (comparison == null)
                throw new ArgumentNullException(nameof(comparison));
            // An empty comparison always returns true, because IndexOf finds it at 0.
            return value.IndexOf(comparison, stringComparison) != -1;
        }

        /// <summary>
        /// To encrypt the Password to save in sheets
        /// </summary>
        /// <param name="passWord">Password</param>
        /// <returns>Returns the Encrypted format of Password</returns>
        internal static byte[] EncryptPassWord(string passWord)
        {
            byte[] encrypted;
            using (Aes aesAlg = Aes.Create())
            {
                // The encrypt and decrypt methods must decode the same key, or decryption fails.
                // The decoded length must be a valid AES key size, or setting Key throws.
                aesAlg.Key = Convert.FromBase64String(_encryptionKey);

                byte[] headerIV;

                // Each call gets a fresh IV, so the same password encrypts to different bytes
                // every time. Compare decrypted values, never encrypted ones.
                aesAlg.GenerateIV();
                headerIV = aesAlg.IV;

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(passWord);
                    }
                    // The output is the IV followed by the ciphertext. DecryptPassWord depends on
                    // this layout and reads the first BlockSize/8 bytes back as the IV, which is
                    // 16 bytes for AES. The writer block above has already closed at this point,
                    // so the final padded block has been flushed into msEncrypt.
                    encrypted = new byte[headerIV.Length + msEncrypt.ToArray().Length];
                    Array.Copy(headerIV, 0, encrypted, 0, headerIV.Length);
                    Array.Copy(msEncrypt.ToArray(), 0, encrypted, headerIV.Length, msEncrypt.ToArray().Length);
                }
            }
            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// To encrypt the password and returns in string format
        /// </summary>
        /// <param name="passWord">Password</param>
        /// <returns>Returns the Encrypted format of Password</returns>
        internal static string EncryptPassWordString(string passWord)
        {
            return Convert.ToBase64String(EncryptPassWord(passWord));
        }

        /// <summary>
        /// To decrypt the Password to save in xlsx sheet
        /// </summary>
        /// <param name="passWord">Encrypted Password</param>
        /// <returns>Returns Decrypt the Password</returns>
        internal static string DecryptPassWord(byte[] passWord)
        {
            string decrptedPassWord;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Convert.FromBase64String(_encryptionKey);
                // BlockSize is in bits, so dividing by 8 gives the IV length in bytes.
                var iv = new byte[aesAlg.BlockSize / 8];
                // A passWord shorter than the IV makes this copy throw.
                Array.Copy(passWord, iv, iv.Length);
                aesAlg.IV = iv;

                var cypherText = new byte[passWord.Length - iv.Length];
                Array.Copy(passWord, iv.Length, cypherText, 0, cypherText.Length);
                using (var msDecrypt = new MemoryStream(cypherText))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    // The text is read with StreamReader's default UTF-8 decoding, which matches
                    // StreamWriter's default encoding on the encrypt side.
                    decrptedPassWord = srDecrypt.ReadToEnd();
                }
            }

            return decrptedPassWord;
        }

        /// <summary>
        /// To decrypt the Password to save in xlsx sheet
        /// </summary>
        /// <param name="passWord">Encrypted Password</param>
        /// <returns>Returns Decrypt the Password</returns>
        internal static string DecryptPassWordString(string passWord)
        {
            return DecryptPassWord(Convert.FromBase64String(passWord));
        }
    }
}
