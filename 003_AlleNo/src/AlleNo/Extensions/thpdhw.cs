/*
 * Static helpers shared across the program: finding or creating a per-user cache directory, small
 * string checks and rewrites, and AES encryption of text keyed by the EncryptionKey field. The
 * cache path starts under MyDocuments and moves to the system temp folder when that folder is
 * read-only or the cache directory cannot be created, logging each move. ydbcav and ydbcax are a
 * matched pair: the first writes a random IV ahead of the ciphertext and the second reads it back
 * from the same position, while ydbcaw and ydbcay wrap them in Base64.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using IronSoftware;
using Microsoft.Extensions.Configuration.Json;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class thpdhw
    {
        private static readonly string EncryptionKey = "thpdkui";
        private static readonly string CacheFolderName = "mqtx";
        public static string ydbcan(List<string> pathParts)
        {
            string result;
            var basePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // The attribute check runs only when the folder exists; a missing MyDocuments path is
            // kept and left to the directory creation below.
            if (Directory.Exists(basePath)&&(File.GetAttributes(basePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                Logger.Log("Unable to access MyDocuments Directory: " +
                                  basePath +
                                  " trying to save to temp dir.", ConsoleColor.DarkYellow);
                basePath = Path.GetTempPath();
                Logger.Log("New Path:" +
                                  basePath +
                                  " trying to read/write to temp dir.", ConsoleColor.DarkYellow);
            }

			// For parts ["a", "b"] the result is base/CacheFolderName/a/b, with the parts appended
			// in list order.
			var outputPath = Path.Combine(basePath, CacheFolderName);
            foreach (var pathPart in pathParts)
            {
                outputPath = Path.Combine(outputPath, pathPart);
            }

            if (Directory.Exists(outputPath))
            {
                return outputPath;
            }
            
            try
            {
                Directory.CreateDirectory(outputPath);
                result = outputPath;
            }
            catch (Exception ex)
            {
                Logger.Log("Unable to create Cache Directory: " +
                    outputPath +
                    " reason: " +
                    ex.Message +
                    " trying to save to temp dir.", ConsoleColor.DarkYellow);
                // On failure the bare temp path is returned, without CacheFolderName or the parts,
                // so callers get a folder instead of an exception.
                result = Path.GetTempPath();
            }
            return result;
		}

        public static string ydbcao(string pathPart)
        {
            return ydbcan(new List<string> { pathPart});
        }

        public static bool ydbcaq(string fileName)
        {
            // This is a substring test, not an extension test: "x.csv.bak" matches, and "data.CSV"
            // does not under this case-sensitive comparison.
            return ydbcau(fileName, ".csv", StringComparison.InvariantCulture) || ydbcau(fileName, ".tsv", StringComparison.InvariantCulture);
        }

        public static string ydbcar(string source, string oldValue, string newValue)
        {
            // Only the first match is replaced: ("a-b-c", "-", "+") gives "a+b-c", and no match
            // returns source unchanged.
            var index = source.IndexOf(oldValue, StringComparison.InvariantCulture);
            if (index >= 0)
            {
                return source.Substring(0, index) + newValue + source.Substring(index + oldValue.Length);
            }
            return source;
        }


        public static string ydbcas(this string value)
        {
            // " ab c " becomes "ABC"; spaces are removed anywhere, other whitespace only at the
            // ends.
            return value.ToUpperInvariant().Trim().Replace(" ", "");
        }

        public static string ydbcat(double value)
        {
            return thpdhm.jndyvv(BitConverter.GetBytes(value), false);
        }

        public static bool ydbcau(this string source, string toCheck, StringComparison comparison)
        {
            // A null toCheck throws ArgumentNullException before any search; a null source fails
            // at the IndexOf call.
            if (toCheck != null)
            {
                return source.IndexOf(toCheck, comparison) != -1;
            }

            throw new ArgumentNullException("toCheck");
        }

        public static byte[] ydbcav(string plainText)
        {
            using var aes = Aes.Create();
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // A fresh IV on each call makes the same text encrypt to different bytes each time.
            aes.GenerateIV();
            var iv = aes.IV;
            using MemoryStream encryptionStream = new MemoryStream();
            using CryptoStream encrypt = new CryptoStream(encryptionStream, aes.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] utfD1 = System.Text.UTF8Encoding.UTF8.GetBytes(plainText);
            encrypt.Write(utfD1, 0, utfD1.Length);
            // FlushFinalBlock writes the padded last block; reading the memory stream before it
            // would drop the tail of the ciphertext.
            encrypt.FlushFinalBlock();
            byte[] encryptedBytes = new byte[iv.Length + encryptionStream.ToArray().Length];
            Array.Copy(iv, encryptedBytes, iv.Length);
            Array.Copy(encryptionStream.ToArray(), 0, encryptedBytes, iv.Length, encryptionStream.ToArray().Length);
            return encryptedBytes;

        }

        public static string ydbcaw(string plainText)
        {
            return Convert.ToBase64String(ydbcav(plainText));
        }

        public static string ydbcax(byte[] encryptedData)
        {
            using var aes = Aes.Create();
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // BlockSize/8 is 16 for AES, so the first 16 bytes become the IV and the rest the
            // ciphertext; shorter input gives a negative array size and throws.
            byte[] iv = new byte[aes.BlockSize/8];
            byte[] cipher = new byte[encryptedData.Length - iv.Length];
            Array.Copy(encryptedData, iv, iv.Length);
            aes.IV = iv;
            Array.Copy(encryptedData, iv.Length, cipher, 0, cipher.Length);
            using var decryptionStreamBacking = new MemoryStream(cipher);
            using var decrypt = new CryptoStream(decryptionStreamBacking, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var reader = new StreamReader(decrypt);
            return reader.ReadToEnd();
        }

        public static string ydbcay(string encryptedText)
        {
            return ydbcax(Convert.FromBase64String(encryptedText));
        }

        public static string ydbcaz(this string text, Dictionary<string, string> replacements)
        {
            // Pairs run one after another in the dictionary's enumeration order, so a later pair
            // also rewrites text produced by an earlier one.
            foreach (var keyValuePair in replacements)
            {
                text = text.Replace(keyValuePair.Key, keyValuePair.Value);
            }

            return text;
        }

        public static string ydbcba(string value)
        {
            // "12" gives ".", "1.5" gives ",", and "1." gives an empty string.
            if (!value.Contains("."))
            {
                return ".";
            }
            if (!value.EndsWith("."))
            {
                return ",";
            }
            return "";
        }
    }
}
