/*
 * Static helpers for resolving an application data folder, detecting debug or development runs,
 * string utilities and AES encryption. GetAppDataDirectory builds the base folder, AppFolderName
 * and each subfolder into one path, creates it if it is missing, and falls back to the temp path
 * when the base folder or the creation is unusable. Encrypt and Decrypt share EncryptionKey and
 * one byte layout: the random IV first, then the ciphertext. The Base64 wrappers only convert at
 * either end. ContainsText is the substring test used by the filter and environment checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal static class Utilities
    {
        /// <summary>
        /// Decoded from Base64 on every Encrypt and Decrypt call. Both directions must see the same
        /// value, and the decoded length must be a valid AES key size, or setting aes.Key throws.
        /// </summary>
        private static readonly string EncryptionKey = vtthyf.xmfnpq(10477);

        /// <summary>
        /// Top folder name placed under the chosen base folder by GetAppDataDirectory.
        /// </summary>
        private static readonly string AppFolderName = vtthyf.xmfnpq(10424);

        public static string GetAppDataDirectory(List<string> subFolders)
        {
            string result;
            // When this folder does not exist, the attribute check below is skipped but the path
            // is still used as the base.
            string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)vtthyg.xmfnpt(1061));
            if (Directory.Exists(baseFolder))
            {
                // Tests whether every bit in the mask is set on the folder's attributes. When it
                // is, the base switches to the temp path before the app folder is appended.
                bool fileIsReadOnly = ((int)File.GetAttributes(baseFolder) & vtthyg.xmfnpt(1)) == vtthyg.xmfnpt(1);
                if (fileIsReadOnly)
                {
                    IronSoftware.Logger.Log(string.Concat(vtthyf.xmfnpq(11721), baseFolder, vtthyf.xmfnpq(11709)), (ConsoleColor)vtthyg.xmfnpt(4));
                    baseFolder = Path.GetTempPath();
                    IronSoftware.Logger.Log(string.Concat(vtthyf.xmfnpq(11682), baseFolder, vtthyf.xmfnpq(11690)), (ConsoleColor)vtthyg.xmfnpt(4));
                }
            }

            // The subfolders are appended in list order, so ["a","b"] gives
            // base/AppFolderName/a/b. A null list throws in the foreach, and a rooted entry makes
            // Path.Combine drop everything before it.
            string directory = Path.Combine(baseFolder, AppFolderName);
            foreach (string directoryName in subFolders)
            {
                directory = Path.Combine(directory, directoryName);
            }

            if (!Directory.Exists(directory))
            {
                try
                {
                    // CreateDirectory also creates any missing intermediate folders along the
                    // path.
                    Directory.CreateDirectory(directory);
                    IronSoftware.Logger.Log(string.Concat(vtthyf.xmfnpq(11666), directory, vtthyf.xmfnpq(11690)), (ConsoleColor)vtthyg.xmfnpt(4));
                    result = directory;
                }
                catch (Exception ex)
                {
                    IronSoftware.Logger.Log(string.Concat(vtthyf.xmfnpq(11656), directory, vtthyf.xmfnpq(11863), ex.Message, vtthyf.xmfnpq(11690)), (ConsoleColor)vtthyg.xmfnpt(4));
                    // On failure the bare temp path is returned, without AppFolderName or the
                    // subfolders. Callers therefore cannot assume the returned folder is dedicated
                    // to this app.
                    result = Path.GetTempPath();
                }
            }
            else
            {
                result = directory;
            }

            return result;
        }

        public static string GetAppDataDirectory(string subFolder)
        {
            // Wraps the single name in a one-element list, so it follows the same path rules and
            // fallbacks as the list overload.
            return GetAppDataDirectory(new List<string>
    {
        subFolder
    });
        }

        public static bool IsDebuggingOrTesting()
        {
            // An attached debugger decides the result at once and skips the domain-name check.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                IronSoftware.Logger.Log(vtthyf.xmfnpq(11946), (ConsoleColor)vtthyg.xmfnpt(4));
                return vtthyg.xmfnpt(1) != 0;
            }

            try
            {
                // When the name check completes, its result is returned directly. The log and
                // return below run only if the check throws.
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(vtthyf.xmfnpq(11907), (StringComparison)vtthyg.xmfnpt(5));
            }
            catch
            {
            }

            IronSoftware.Logger.Log(vtthyf.xmfnpq(12148), (ConsoleColor)vtthyg.xmfnpt(4));
            return vtthyg.xmfnpt(0) != 0;
        }

        public static bool IsDevelopmentEnvironment()
        {
            // The checks run in a fixed order: debugger, then the domain name and command line,
            // then environment variables, then a variable match or file existence. The first that
            // matches returns.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return vtthyg.xmfnpt(1) != 0;
            }

            // Any exception from reading the domain name or command line is swallowed, and
            // evaluation falls through to the environment-variable checks.
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(vtthyf.xmfnpq(12073), (StringComparison)vtthyg.xmfnpt(5))
                        || AppDomain.CurrentDomain.FriendlyName.ContainsText(vtthyf.xmfnpq(12060), (StringComparison)vtthyg.xmfnpt(5))
                        || Environment.CommandLine.ContainsText(vtthyf.xmfnpq(12060), (StringComparison)vtthyg.xmfnpt(5))
                )
                {
                    return vtthyg.xmfnpt(1) != 0;
                }
            }
            catch
            {
            }

            string environmentVariable = Environment.GetEnvironmentVariable(vtthyf.xmfnpq(12039));
            string environmentVariable2 = Environment.GetEnvironmentVariable(vtthyf.xmfnpq(12284));
            // Either variable may be unset and so null. string.Equals accepts null without
            // throwing, so a missing variable simply fails the match.
            if (string.Equals(environmentVariable, vtthyf.xmfnpq(12265), (StringComparison)vtthyg.xmfnpt(6))
                   || string.Equals(environmentVariable2, vtthyf.xmfnpq(12265), (StringComparison)vtthyg.xmfnpt(6))
            )
            {
                return vtthyg.xmfnpt(1) != 0;
            }

            // Unlike the comparisons above, this uses ==, which is an ordinal, case-sensitive
            // comparison.
            if (Environment.GetEnvironmentVariable(vtthyf.xmfnpq(12246)) == vtthyf.xmfnpq(12208)
                   || File.Exists(vtthyf.xmfnpq(12194))
            )
            {
                return vtthyg.xmfnpt(1) != 0;
            }

            return vtthyg.xmfnpt(0) != 0;
        }

        public static bool MatchesFilter(string value)
        {
            // The value matches when it contains either substring. The second is searched only if
            // the first is absent. A null value throws from IndexOf.
            if (!value.ContainsText(vtthyf.xmfnpq(10342), (StringComparison)vtthyg.xmfnpt(5)))
            {
                return value.ContainsText(vtthyf.xmfnpq(10330), (StringComparison)vtthyg.xmfnpt(5));
            }

            return vtthyg.xmfnpt(1) != 0;
        }

        public static string ReplaceFirstIgnoreCase(string text, string oldValue, string newValue)
        {
            // Only the first occurrence is spliced. For text "a-b-c", oldValue "-" and newValue
            // "+", the index is 1, giving "a" + "+" + "b-c" = "a+b-c".
            int num = text.IndexOf(oldValue, (StringComparison)vtthyg.xmfnpt(5));
            if (num >= vtthyg.xmfnpt(0))
            {
                return text.Substring(vtthyg.xmfnpt(0), num) + newValue + text.Substring(num + oldValue.Length);
            }

            return text;
        }

        public static string NormalizeKey(this string value)
        {
            // Upper-casing with the invariant culture keeps the result the same on every machine
            // locale. Trimming comes before the replacement, so spaces produced by the replacement
            // are kept.
            return value.ToUpperInvariant().Trim().Replace(vtthyf.xmfnpq(10301), vtthyf.xmfnpq(10279));
        }

        public static string DoubleToByteString(double value)
        {
            // BitConverter.GetBytes returns the 8 bytes of the double in the machine's byte order,
            // so the same value can give different strings on big-endian and little-endian hosts.
            return vtthup.ehsudd(BitConverter.GetBytes(value), vtthyg.xmfnpt(0) != 0);
        }

        public static bool ContainsText(this string text, string value, StringComparison comparison)
        {
            if (value == null)
            {
                // A null search value throws here. A null text instead throws a
                // NullReferenceException from IndexOf.
                throw new ArgumentNullException(vtthyf.xmfnpq(10285));
            }

            // The result is whether the "not found" test equals the constant flag. The comparison
            // argument lets callers choose how case and culture are handled.
            return (text.IndexOf(value, comparison) == -1) == (vtthyg.xmfnpt(0) != 0);
        }

        public static byte[] Encrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // A fresh random IV is generated on every call, so the same plaintext encrypts to
                // different bytes each time.
                aes.GenerateIV();
                byte[] iv = aes.IV;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(plainText);
                        cryptoStream.Write(bytes, vtthyg.xmfnpt(0), bytes.Length);
                        // FlushFinalBlock writes the padded last block. Without it, memoryStream
                        // would lack the final ciphertext block when it is read below.
                        cryptoStream.FlushFinalBlock();
                        // Output layout: the IV bytes first, then the ciphertext. Decrypt depends
                        // on this order.
                        byte[] result = new byte[iv.Length + memoryStream.ToArray().Length];
                        Array.Copy(iv, result, iv.Length);
                        Array.Copy(memoryStream.ToArray(), vtthyg.xmfnpt(0), result, iv.Length, memoryStream.ToArray().Length);
                        return result;
                    }
                }
            }
        }

        public static string EncryptToBase64(string plainText)
        {
            return Convert.ToBase64String(Encrypt(plainText));
        }

        public static string Decrypt(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(EncryptionKey);
                // The IV length is derived from aes.BlockSize and read from the front of data.
                // Input shorter than that length makes the copy throw.
                byte[] iv = new byte[aes.BlockSize / vtthyg.xmfnpt(28)];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                byte[] cipherText = new byte[data.Length - iv.Length];
                Array.Copy(data, iv.Length, cipherText, vtthyg.xmfnpt(0), cipherText.Length);
                using (MemoryStream memoryStream = new MemoryStream(cipherText))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // StreamReader decodes as UTF-8 by default, which matches the UTF-8 bytes
                        // that Encrypt wrote.
                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            return streamReader.ReadToEnd();
                        }
                    }
                }
            }
        }

        public static string DecryptFromBase64(string data)
        {
            return Decrypt(Convert.FromBase64String(data));
        }

        public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
        {
            // Pairs are applied one after another, and each replacement sees the result of the
            // previous ones. For example, {"a":"b","b":"c"} turns "a" into "c" if enumerated in
            // that order. Dictionary order is not part of its contract.
            using (Dictionary<string, string>.Enumerator enumerator = replacements.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, string> current = enumerator.Current;
                    // An empty key makes string.Replace throw, and a null value removes every
                    // occurrence of the key.
                    text = text.Replace(current.Key, current.Value);
                }
            }

            return text;
        }

        public static string GetSeparator(string path)
        {
            // Three outcomes: a path lacking the first marker gets that marker, a path containing
            // it but not ending with it gets the second string, and a path already ending with it
            // gets an empty string.
            if (!path.Contains(vtthyf.xmfnpq(10269)))
            {
                return vtthyf.xmfnpq(10269);
            }

            if (!path.EndsWith(vtthyf.xmfnpq(10269)))
            {
                return vtthyf.xmfnpq(10267);
            }

            return "";
        }

        public static string Condense(string text)
        {
            char[] separators = new char[vtthyg.xmfnpt(1)];
            separators[vtthyg.xmfnpt(0)] = (char)vtthyg.xmfnpt(64);
            string[] array = text.Split(separators);
            // Text with fewer parts than the threshold is returned unchanged. This also guards the
            // indexes counted back from the end below.
            if (array.Length < vtthyg.xmfnpt(7))
            {
                return text;
            }

            string[] values = new string[vtthyg.xmfnpt(6)];
            // Each chosen part is trimmed and has both substrings removed. Parts are taken from
            // the start and at offsets counted back from the end.
            values[vtthyg.xmfnpt(0)] = array[vtthyg.xmfnpt(0)].Trim().Replace(vtthyf.xmfnpq(10249), "").Replace(vtthyf.xmfnpq(10251), "");
            values[vtthyg.xmfnpt(1)] = array[array.Length - vtthyg.xmfnpt(5)].Trim().Replace(vtthyf.xmfnpq(10249), "").Replace(vtthyf.xmfnpq(10251), "");
            values[vtthyg.xmfnpt(5)] = array[array.Length - vtthyg.xmfnpt(1)].Trim().Replace(vtthyf.xmfnpq(10249), "").Replace(vtthyf.xmfnpq(10251), "");
            // Any slot of values not assigned above stays null, and string.Join writes null
            // elements as empty strings.
            return string.Join(vtthyf.xmfnpq(10469), values);
        }
    }
}
