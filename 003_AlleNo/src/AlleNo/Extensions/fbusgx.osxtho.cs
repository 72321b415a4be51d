/*
 * Gathers static helpers used by the extension code: finding or creating an application folder,
 * detecting a debugger-attached or hosted run, string matching and replacement, and AES encryption
 * of text with a fixed key. Encrypt and Decrypt work as a pair. Encrypt puts a freshly generated
 * IV in front of the ciphertext, and Decrypt splits that IV off again before decrypting. The
 * Base64 variants wrap both for string transport. The folder helper logs each decision through
 * Logger and falls back to the system temp path instead of throwing when creation fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using IronSoftware;
using Array = System.Array;
using Encoding = System.Text.Encoding;

namespace AlleNo.Extensions
{
    internal static class InternalUtilities
    {
        /// <summary>
        /// Builds the path from a special-folder base, AppFolderName and each subfolder in turn,
        /// creating the folder on demand. A failure to create it is logged and the temp path is
        /// returned, so callers get a path instead of an exception from the create step, though not
        /// always the requested one.
        /// </summary>
        public static string GetOrCreateAppFolder(List<string> subFolders)
        {
            var baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)fbusjz.bbmefm(1059));
            // The attribute check runs only when the base folder exists. If the folder carries the
            // tested attribute flag, the temp path replaces it as the base.
            if (Directory.Exists(baseFolder))
            {
                if (File.GetAttributes(baseFolder).HasFlag((FileAttributes)fbusjz.bbmefm(1)))
                {
                    Logger.Log(fbusjy.bbmefj(1329) + baseFolder + fbusjy.bbmefj(1316), (ConsoleColor)fbusjz.bbmefm(4));
                    baseFolder = Path.GetTempPath();
                    Logger.Log(fbusjy.bbmefj(1478) + baseFolder + fbusjy.bbmefj(1533), (ConsoleColor)fbusjz.bbmefm(4));
                }
            }

            var folder = Path.Combine(baseFolder, AppFolderName);
            // Subfolders are appended in list order, so ["a", "b"] yields base/AppFolderName/a/b.
            // An empty list returns the app folder itself.
            foreach (var subFolder in subFolders)
            {
                folder = Path.Combine(folder, subFolder);
            }

            // An existing folder returns early, so it is neither logged nor re-created.
            if (Directory.Exists(folder))
            {
                return folder;
            }

            try
            {
                Directory.CreateDirectory(folder);
                Logger.Log(fbusjy.bbmefj(1506) + folder + fbusjy.bbmefj(1533), (ConsoleColor)fbusjz.bbmefm(4));
                return folder;
            }
            catch (Exception ex)
            {
                Logger.Log(fbusjy.bbmefj(1408) + folder + fbusjy.bbmefj(1445) + ex.Message + fbusjy.bbmefj(1533),
                    (ConsoleColor)fbusjz.bbmefm(4));
                // Returns the temp path itself, not the requested subfolder structure under it.
                return Path.GetTempPath();
            }
        }

        public static string GetOrCreateAppFolder(string subFolder)
        {
            return GetOrCreateAppFolder(new List<string> { subFolder });
        }

        /// <summary>
        /// An attached debugger wins and is logged. Otherwise the app domain's friendly name is
        /// tested for a suffix and that result is returned directly, without logging. Only when
        /// that check throws does the method log and fall through to the final value.
        /// </summary>
        public static bool IsDebugOrHostedRun()
        {
            if (Debugger.IsAttached)
            {
                Logger.Log(fbusjy.bbmefj(1132), (ConsoleColor)fbusjz.bbmefm(4));
                return fbusjz.bbmefm(1) != 0;
            }

            try
            {
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(fbusjy.bbmefj(1033),
                    (StringComparison)fbusjz.bbmefm(5));
            }
            catch
            {
            }

            Logger.Log(fbusjy.bbmefj(1076), (ConsoleColor)fbusjz.bbmefm(4));
            return fbusjz.bbmefm(0) != 0;
        }

        /// <summary>
        /// Short-circuits: the second keyword is tested only when the first one is absent.
        /// </summary>
        public static bool ContainsKnownKeyword(string text)
        {
            if (!ContainsText(text, fbusjy.bbmefj(1229), (StringComparison)fbusjz.bbmefm(5)))
            {
                return ContainsText(text, fbusjy.bbmefj(1277), (StringComparison)fbusjz.bbmefm(5));
            }

            return fbusjz.bbmefm(1) != 0;
        }

        /// <summary>
        /// Only the first occurrence is replaced, so ReplaceFirst("a-b-c", "-", "+") gives "a+b-c".
        /// Text without oldValue comes back unchanged.
        /// </summary>
        public static string ReplaceFirst(string text, string oldValue, string newValue)
        {
            var index = text.IndexOf(oldValue, (StringComparison)fbusjz.bbmefm(5));
            if (index >= fbusjz.bbmefm(0))
            {
                return text.Substring(fbusjz.bbmefm(0), index) + newValue + text.Substring(index + oldValue.Length);
            }

            return text;
        }

        /// <summary>
        /// Trims and makes uppercase. For Range comparation.
        /// </summary>
        /// <param name="text">Value to be trimmed</param>
        /// <returns>Trimmed value</returns>
        public static string NormalizeForRangeComparison(this string text)
        {
            // Upper-cases with the invariant culture before trimming, then applies one substring
            // replacement, so values that differ only in case or surrounding whitespace normalize
            // to the same string.
            return text.ToUpperInvariant().Trim().Replace(fbusjy.bbmefj(1250), fbusjy.bbmefj(1176));
        }

        /// <summary>
        /// BitConverter.GetBytes yields the double's raw bytes in the machine's byte order, and
        /// these are passed on to fbusgn.rodplu.
        /// </summary>
        public static string ToHexString(double value)
        {
            return fbusgn.rodplu(BitConverter.GetBytes(value), fbusjz.bbmefm(0) != 0);
        }

        public static bool ContainsText(this string text, string value, StringComparison comparison)
        {
            if (value == null)
            {
                throw new ArgumentNullException(fbusjy.bbmefj(1162));
            }

            // Only a null value is rejected explicitly. A null text throws from the IndexOf call
            // instead.
            return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == fbusjz.bbmefm(0);
        }

        /// <summary>
        /// A new IV is generated on every call, so encrypting the same text twice gives different
        /// bytes. The output is the IV followed by the ciphertext, and Decrypt relies on that
        /// layout.
        /// </summary>
        public static byte[] Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                aes.GenerateIV();
                var iv = aes.IV;

                using (MemoryStream memory = new MemoryStream())
                using (CryptoStream crypto = new CryptoStream(memory, aes.CreateEncryptor(),
                           (CryptoStreamMode)fbusjz.bbmefm(1)))
                {
                    byte[] plainBytes = Encoding.UTF8.GetBytes(text);
                    crypto.Write(plainBytes, fbusjz.bbmefm(0), plainBytes.Length);
                    // FlushFinalBlock writes the padded last block. Reading the memory stream
                    // before this would drop the tail of the ciphertext.
                    crypto.FlushFinalBlock();

                    // With a 16-byte IV and 20 bytes of UTF-8 text, the default PKCS7 padding
                    // gives 32 bytes of ciphertext, so the result is 48 bytes.
                    byte[] result = new byte[iv.Length + memory.ToArray().Length];
                    Array.Copy(iv, result, iv.Length);
                    Array.Copy(memory.ToArray(), fbusjz.bbmefm(0), result, iv.Length, memory.ToArray().Length);
                    return result;
                }
            }
        }

        public static string EncryptToBase64(string text)
        {
            return Convert.ToBase64String(Encrypt(text));
        }

        public static string Decrypt(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // The IV length comes from the block size divided by a computed constant and must
                // equal the prefix length Encrypt wrote. The rest of the data is treated as
                // ciphertext. Data shorter than the IV makes the ciphertext length negative, and
                // the array allocation throws.
                byte[] iv = new byte[aes.BlockSize / fbusjz.bbmefm(19)];
                byte[] cipherBytes = new byte[data.Length - iv.Length];
                Array.Copy(data, iv, iv.Length);
                Array.Copy(data, iv.Length, cipherBytes, fbusjz.bbmefm(0), cipherBytes.Length);
                aes.IV = iv;
                using (MemoryStream memory = new MemoryStream(cipherBytes))
                using (CryptoStream crypto = new CryptoStream(memory, aes.CreateDecryptor(),
                           (CryptoStreamMode)fbusjz.bbmefm(0)))
                using (StreamReader reader = new StreamReader(crypto))
                {
                    // A wrong key or corrupted data surfaces as an exception from the crypto
                    // stream while the reader reads.
                    return reader.ReadToEnd();
                }
            }
        }

        public static string DecryptFromBase64(string text)
        {
            return Decrypt(Convert.FromBase64String(text));
        }

        /// <summary>
        /// Replacements run in dictionary enumeration order and each one works on the previous
        /// result, so a later key can match text that an earlier value produced.
        /// </summary>
        public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
        {
            foreach (var replacement in replacements)
            {
                text = text.Replace(replacement.Key, replacement.Value);
            }

            return text;
        }

        /// <summary>
        /// There are three outcomes. Text that lacks the marker string gets the marker itself back.
        /// Text that contains it but does not end with it gets a different string. Text already
        /// ending with it gets an empty string.
        /// </summary>
        public static string GetMissingSuffix(string text)
        {
            if (!text.Contains(fbusjy.bbmefj(1157)))
            {
                return fbusjy.bbmefj(1157);
            }

            if (!text.EndsWith(fbusjy.bbmefj(1157)))
            {
                return fbusjy.bbmefj(1211);
            }

            return "";
        }

        /// <summary>
        /// The key is Base64-decoded on each Encrypt and Decrypt call, and its decoded length has
        /// to be a valid AES key size.
        /// </summary>
        private static readonly string EncryptionKey = fbusjy.bbmefj(1209);

        private static readonly string AppFolderName = fbusjy.bbmefj(6979);
    }
}
