/*
 * Gathers folder, string and encryption helpers used by the licensing code. GetAppDataDirectory
 * resolves and creates a per-application folder, and falls back to the temp path when the base
 * folder is read-only or creation fails. Encrypt and Decrypt use AES with the key from
 * encryptionKey and keep the random IV in front of the ciphertext; the Base64 methods wrap them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Useful helpers
    /// </summary>
    internal static class LicensingHelpers
    {
        /// <summary>
        /// This value must decode from Base64 to a key length AES accepts, or setting aes.Key in
        /// Encrypt and Decrypt throws.
        /// </summary>
        private static readonly string encryptionKey = tvelic.vlqgvd(28755);

        private static readonly string appFolderName = tvelic.vlqgvd(28676);

        /// <summary>
        /// Path parts are added in list order below appFolderName, so parts ["a","b"] give
        /// base/appFolderName/a/b. The base folder is still used when it does not exist, because
        /// only an existing folder is checked for the read-only flag.
        /// </summary>
        public static string GetAppDataDirectory(List<string> pathParts)
        {
            string f = default;
            var baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)tvelid.vlqgvg(1059));
            if (Directory.Exists(baseFolder))
            {
                var readOnly = (File.GetAttributes(baseFolder) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
                if (readOnly)
                {
                    IronSoftware.Logger.Log(tvelic.vlqgvd(30588) + baseFolder + tvelic.vlqgvd(30560), ConsoleColor.DarkYellow);
                    baseFolder = Path.GetTempPath();
                    IronSoftware.Logger.Log(tvelic.vlqgvd(30481) + baseFolder + tvelic.vlqgvd(30491), ConsoleColor.DarkYellow);
                }
            }

            var file1 = Path.Combine(baseFolder, appFolderName);

            foreach (var pathPart in pathParts)
            {
                file1 = Path.Combine(file1, pathPart);
            }

            if (Directory.Exists(file1))
            {
                return file1;
            }

            try
            {
                Directory.CreateDirectory(file1);
                IronSoftware.Logger.Log(tvelic.vlqgvd(30676) + file1 + tvelic.vlqgvd(30491), ConsoleColor.DarkYellow);
                f = file1;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(tvelic.vlqgvd(30656) + file1 + tvelic.vlqgvd(30689) + ex.Message + tvelic.vlqgvd(30491), ConsoleColor.DarkYellow);
                // On failure this returns the bare temp path, without the requested path parts.
                f = Path.GetTempPath();
            }

            return f;
        }

        public static string GetAppDataDirectory(string subFolder)
        {
            return GetAppDataDirectory(new List<string>()
            {
                subFolder,
            });
        }

        public static bool HasMarker(string text)
        {
            // The second marker is checked only when the first is absent, and a null text throws
            // from IndexOf inside ContainsText.
            var flag = text.ContainsText(tvelic.vlqgvd(29039), StringComparison.InvariantCulture);
            return flag || text.ContainsText(tvelic.vlqgvd(28967), StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Replaces only the first match, found with an invariant-culture search. For example
        /// ("a-b-c", "-", "+") gives "a+b-c"; text with no match comes back unchanged.
        /// </summary>
        public static string ReplaceFirst(string text, string oldValue, string newValue)
        {
            var num = text.IndexOf(oldValue, StringComparison.InvariantCulture);
            return num >= 0 ? text.Substring(0, num) + newValue + text.Substring(num + oldValue.Length) : text;
        }

        /// <summary>
        /// Upper-cases with invariant rules, trims outer whitespace, then replaces every occurrence
        /// of one fixed substring, so keys that differ only in case or padding normalize to the
        /// same text.
        /// </summary>
        public static string NormalizeKey(this string text)
        {
            return text.ToUpperInvariant().Trim().Replace(tvelic.vlqgvd(29142), tvelic.vlqgvd(29174));
        }

        public static string EncodeDouble(double value)
        {
            // BitConverter gives the double's eight bytes in the machine's byte order, and
            // tvelet.jctufz then encodes them.
            var bytes = BitConverter.GetBytes(value);
            return tvelet.jctufz(bytes, tvelid.vlqgvg(0) != 0);
        }

        public static bool ContainsText(this string text, string value, StringComparison comparison)
        {
            // A null value throws ArgumentNullException. The found and not-found cases each return
            // a flag read from tvelid.vlqgvg.
            if (value is null)
            {
                throw new ArgumentNullException(tvelic.vlqgvd(29170));
            }

            return text.IndexOf(value, comparison) == -1 ? tvelid.vlqgvg(0) != 0 : tvelid.vlqgvg(1) != 0;
        }

        /// <summary>
        /// The output is the IV followed by the ciphertext, and Decrypt reads the IV back from the
        /// front. Each call makes a fresh IV, so equal inputs encrypt differently.
        /// </summary>
        public static byte[] Encrypt(string plainText)
        {
            byte[] iv = default;
            byte[] result = default;
            byte[] array = default;
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                aes.GenerateIV();
                iv = aes.IV;
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(),
                        CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText);
                        cryptoStream.Write(bytes, 0, bytes.Length);
                        // FlushFinalBlock writes the padded last block, so memoryStream holds the
                        // whole ciphertext before it is copied behind the IV.
                        cryptoStream.FlushFinalBlock();
                        result = new byte[iv.Length + memoryStream.ToArray().Length];
                        Array.Copy(iv, result, iv.Length);
                        Array.Copy(memoryStream.ToArray(), 0, result, iv.Length,
                            memoryStream.ToArray().Length);
                    }
                }
            }

            array = result;
            return array;
        }

        public static string EncryptToBase64(string plainText)
        {
            return Convert.ToBase64String(Encrypt(plainText));
        }

        public static string Decrypt(byte[] data)
        {
            byte[] iv = default;
            byte[] array = default;
            string result = default;
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                // The IV length comes from the AES block size; data shorter than that gives a
                // negative array size and throws before any decryption.
                iv = new byte[aes.BlockSize / tvelid.vlqgvg(19)];
                array = new byte[data.Length - iv.Length];
                Array.Copy(data, iv, iv.Length);
                Array.Copy(data, iv.Length, array, 0, array.Length);
                aes.IV = iv;
                using (var memoryStream = new MemoryStream(array))
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(),
                        CryptoStreamMode.Read))
                    {
                        using (var streamReader = new StreamReader(cryptoStream))
                        {
                            result = streamReader.ReadToEnd();
                        }
                    }
                }
            }

            return result;
        }

        public static string DecryptFromBase64(string base64Text)
        {
            return Decrypt(Convert.FromBase64String(base64Text));
        }

        public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
        {
            // Replacements run one after another in the dictionary's enumeration order, so a later
            // key can match text that an earlier value inserted.
            foreach (var item in replacements)
            {
                text = text.Replace(item.Key, item.Value);
            }

            return text;
        }

        public static string GetSeparator(string text)
        {
            // There are three outcomes: the first candidate when text lacks it, a second string
            // when text contains it but does not end with it, and a third string when text ends
            // with it.
            return !text.Contains(tvelic.vlqgvd(29112))
                ? tvelic.vlqgvd(29112)
                : !text.EndsWith(tvelic.vlqgvd(29112))
                    ? tvelic.vlqgvd(29092)
                    : tvelic.vlqgvd(158);
        }
    }
}
