/*
 * Static string helpers used across the library: they find and create a per-purpose cache folder,
 * replace and match substrings, and run a pair of matching AES routines. The cache lookup starts
 * from the machine-wide application data folder. It falls back to the temp path when that folder
 * is read-only or the nested folder cannot be created, and it nests each requested name under the
 * IronCacheDir segment. EncryptToBytes and DecryptString share the static Key and a layout that
 * writes the random IV first, so text from EncryptToString is read back with
 * DecryptString(string).
 */
using IronSoftware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Gets and makes sure the required directory exists
        /// To read/download your keyfile etc so you don't 
        /// need to keep dealing with pathnames in the rest of the code
        /// </summary>
        public static string GetCacheDirectory(List<string> dirName)
        {
            // Only read on the create path, because an existing folder returns earlier.
            var retVal = "";

            // If the common application data folder exists but is read-only (serverless), use the temp folder instead
            string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // This only checks that the folder exists. Write access is judged from the ReadOnly
            // attribute below, and a missing folder is left as the root and created later.
            var isCommonAppDataHasWritePermissions = Directory.Exists(commonAppData);
            if (isCommonAppDataHasWritePermissions)
            {
                if ((File.GetAttributes(commonAppData) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    Logger.Log($"Directory not exists or read-only - {commonAppData}", ConsoleColor.DarkYellow);
                    commonAppData = Path.GetTempPath();
                    Logger.Log($"Detect serverless ENV, Moving cache folder to '{commonAppData}'", ConsoleColor.DarkYellow);
                }
            }

            // Each entry of dirName adds one level, so { "a", "b" } yields
            // <root>/<IronCacheDir>/a/b, and an empty list gives the IronCacheDir folder itself.
            var localcache = Path.Combine(commonAppData, IronCacheDir);
            foreach (var item in dirName)
            {
                localcache = Path.Combine(localcache, item);
            }

            // already exists
            if (Directory.Exists(localcache))
            {
                return localcache;
            }
            // Try to create the directory.
            try
            {
                // CreateDirectory also builds every missing parent folder in the same call.
                Directory.CreateDirectory(localcache);
                Logger.Log($"Created cache folder '{localcache}'", ConsoleColor.DarkYellow);
                retVal = localcache;
            }
            catch (Exception ex)
            {
                Logger.Log($"Attempted to create IronPdf cache, but was unable to. {localcache} {ex.Message} serverless ENV, Moving cache folder to temp location", ConsoleColor.DarkYellow);
                // On failure the bare temp path is returned without the IronCacheDir or dirName
                // segments, so the result is not always the nested folder.
                retVal = Path.GetTempPath();
            }

            return retVal;
        }

        /// <summary>
        /// Convenience overload for a single folder level.
        /// </summary>
        public static string GetCacheDirectory(string dirName)
        {
            return GetCacheDirectory(new List<string> { dirName });
        }

        public static bool IncludesMeasurmentUnits(string iStr)
        {
            // Returns true when either substring appears anywhere, under the comparison passed, so
            // both "10mm" and "print" match.
            return iStr.ContainsCaseInsensitive("mm", StringComparison.InvariantCulture) || iStr.ContainsCaseInsensitive("in", StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Replaces first occurence of string
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replace)
        {
            // If search is empty, IndexOf returns 0 and replace is prepended.
            // ReplaceFirst("a.b.c", ".", "-") gives "a-b.c".
            int pos = text.IndexOf(search, StringComparison.InvariantCulture);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        public static string CleanUri(this string iStr)
        {
            // Upper-cases, trims, then swaps dots for underscores, so " my.host " becomes
            // "MY_HOST".
            return iStr.ToUpperInvariant().Trim().Replace(oldValue: ".", newValue: "_");
        }

        public static string ToUtf8BigEndian(double value)
        {
            // Passes the eight bytes of the double, in the machine's byte order, to vrdbzl.vbwmex
            // with false as its second argument.
            return vrdbzl.vbwmex(BitConverter.GetBytes(value), false);
        }

        public static bool ContainsCaseInsensitive(this string text, string? value, StringComparison comparison)
        {
            // A null value throws ArgumentNullException before any search. Otherwise the result is
            // whether IndexOf finds value, so case handling depends entirely on the comparison
            // argument.
            return (value ?? throw new ArgumentNullException(paramName: nameof(value)))!=null? (text.IndexOf(value: value, comparisonType: comparison) != -1): throw new ArgumentNullException(paramName: nameof(value));
        }

        #region Encryption

        /// <summary>
        /// Base64 key shared by the encrypt and decrypt paths. It must decode to a length AES
        /// accepts, and changing it makes all text encrypted earlier unreadable.
        /// </summary>
        private static readonly string Key = "fG73Rt23QTai6/AUz4jVNw==";
        /// <summary>
        /// Folder name placed directly under the application data root or the temp root by
        /// GetCacheDirectory.
        /// </summary>
        private static readonly string IronCacheDir = ".ironsoftware";

        public static byte[] EncryptToBytes(string plainText)
        {
            using var alg = Aes.Create();
            alg.Key = Convert.FromBase64String(Key);
            byte[] iv;

            // A fresh IV on each call means encrypting the same text twice gives different bytes.
            alg.GenerateIV();
            iv = alg.IV;
            using MemoryStream ms = new MemoryStream();
            using CryptoStream encStream = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            encStream.Write(plainBytes, 0, plainBytes.Length);
            // FlushFinalBlock writes the padded last block; without it the output is cut short and
            // decryption fails.
            encStream.FlushFinalBlock();
            // Output is the IV followed by the ciphertext, so 16 IV bytes plus one 16-byte block
            // for a short string gives 32 bytes.
            var encryptedBytes = new byte[iv.Length + ms.ToArray().Length];
            Array.Copy(iv, encryptedBytes, iv.Length);
            Array.Copy(ms.ToArray(), 0, encryptedBytes, iv.Length, ms.ToArray().Length);
            return encryptedBytes;
        }

        public static string EncryptToString(string plainText)
        {
            return Convert.ToBase64String(EncryptToBytes(plainText));
        }

        public static string DecryptString(byte[] encryptedBytes)
        {
            using var alg = Aes.Create();
            alg.Key = Convert.FromBase64String(Key);
            // The IV length is the block size in bytes (128 bits gives 16), matching the prefix
            // EncryptToBytes wrote. Input shorter than that makes Array.Copy throw.
            var iv = new byte[alg.BlockSize / 8];
            Array.Copy(encryptedBytes, iv, iv.Length);
            alg.IV = iv;

            var cipher = new byte[encryptedBytes.Length - iv.Length];
            Array.Copy(encryptedBytes, iv.Length, cipher, 0, cipher.Length);
            using var ms = new MemoryStream(cipher);
            using var decStream = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Read);
            using var reader = new StreamReader(decStream);
            // StreamReader decodes UTF-8 by default, matching the encoding used when encrypting.
            return reader.ReadToEnd();
        }

        public static string DecryptString(string encryptedText)
        {
            // Expects the Base64 form produced by EncryptToString.
            return DecryptString(Convert.FromBase64String(encryptedText));
        }

        #endregion

        public static string ReplaceMultiple(this string text, Dictionary<string, string> replacements)
        {
            foreach (KeyValuePair<string, string> item in replacements)
            {
                // Replacements run in enumeration order and each one sees the previous result, so
                // { "a"→"b", "b"→"c" } can turn "a" into "c".
                text = text.Replace(oldValue: item.Key, newValue: item.Value);
            }

            return text;
        }
        
        /// <summary>
        /// "12.5" gives ".", "1,234.5" gives "." and "12," gives "".
        /// </summary>
        public static string GetDecimalSymbol(string input)
        {
            // No comma at all, as in "12.5", means a dot.
            if (!input.Contains(value: ","))
            {
                return ".";
            }

            if (!input.EndsWith(value: ","))
            {
                return ".";
            }

            // Only a trailing comma reaches this point, and it yields an empty symbol.
            return "";
        }
    }
}
