/*
 * Static helpers for the application. They resolve and create a data folder, falling back to the
 * temp path when needed. Several environment probes report whether a debugger, the host name, the
 * command line, environment variables or a file point to a development setting. The rest are small
 * string utilities and AES round-tripping of strings. EncryptToBytes writes the IV followed by the
 * ciphertext, DecryptFromBytes reads back that exact layout, and both use the one key held in a
 * static field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IronSoftware;

namespace AlleNo.Extensions {
    internal static class CommonExtensions
    {
        /// <summary>
        /// Builds base/dataFolderName/sub1/sub2 in list order, so ["logs","x"] gives
        /// base/dataFolderName/logs/x, and an empty list gives base/dataFolderName itself; an
        /// existing folder is returned, otherwise it is created.
        /// </summary>
        public static string GetApplicationDataFolder(List<string> subFolders)
        {
            string result = default;
            var folderPath = Environment.GetFolderPath((Environment.SpecialFolder)tmskac.vsvfki(1061));
            if (Directory.Exists(folderPath))
            {
                var attributes = File.GetAttributes(folderPath);
                // When the base folder carries the tested attribute flag, the temp path becomes
                // the base, so the data folder is built under temp instead.
                if ((attributes & (FileAttributes)tmskac.vsvfki(1)) == (FileAttributes)tmskac.vsvfki(1))
                {
                    Logger.Log(tmskab.vsvfkf(2965) + folderPath + tmskab.vsvfkf(2956), (ConsoleColor)tmskac.vsvfki(4));
                    folderPath = Path.GetTempPath();
                    Logger.Log(tmskab.vsvfkf(2155) + folderPath + tmskab.vsvfkf(2129), (ConsoleColor)tmskac.vsvfki(4));
                }
            }
            string text = Path.Combine(folderPath, dataFolderName);
            foreach (string item in subFolders)
                text = Path.Combine(text, item);

            // An existing folder returns early, with no log line and no create attempt.
            if (Directory.Exists(text))
                return text;

            try {
                // CreateDirectory makes every missing level of the path in one call.
                Directory.CreateDirectory(text);
                Logger.Log(tmskab.vsvfkf(2107) + text + tmskab.vsvfkf(2129), (ConsoleColor)tmskac.vsvfki(4));
                result = text;
            } catch (Exception ex) {
                Logger.Log(tmskab.vsvfkf(2095) + text + tmskab.vsvfkf(2056) + ex.Message + tmskab.vsvfkf(2129), (ConsoleColor)tmskac.vsvfki(4));
                // On failure the bare temp path is returned, not the combined path, so callers get
                // a folder that exists but lacks their subfolders.
                return Path.GetTempPath();
            }

            return result;
        }

        public static string GetApplicationDataFolder(string subFolder)
        {
            return GetApplicationDataFolder(new List<string>() { subFolder });
        }

        /// <summary>
        /// Returns true at once when a debugger is attached; otherwise the result is whether the
        /// app domain's friendly name ends with a fixed suffix.
        /// </summary>
        public static bool IsDebugging()
        {
            if (Debugger.IsAttached) {
                Logger.Log(tmskab.vsvfkf(2251), (ConsoleColor)tmskac.vsvfki(4));
                return tmskac.vsvfki(1) != 0;
            }

            try {
                // A successful check returns directly, so the log and false result below are
                // reached only when reading the name throws.
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(tmskab.vsvfkf(2205), (StringComparison)tmskac.vsvfki(5));
            }
            catch (Exception ex)
            { }

            Logger.Log(tmskab.vsvfkf(2421), (ConsoleColor)tmskac.vsvfki(4));
            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// Checks run in order and the first hit returns true: attached debugger, then host name
        /// and command-line markers, then two environment variables, then a third variable or the
        /// presence of a file.
        /// </summary>
        public static bool IsDevelopmentOrTestEnvironment()
        {
            if (Debugger.IsAttached) {
                return tmskac.vsvfki(1) != 0;
            }

            // Any exception in the name and command-line checks is swallowed so the
            // environment-variable checks still run.
            try {
                var friendlyName = AppDomain.CurrentDomain.FriendlyName;
                if (friendlyName.EndsWith(tmskab.vsvfkf(2365), (StringComparison)tmskac.vsvfki(5) ) ||
                friendlyName.ContainsString(tmskab.vsvfkf(2344), (StringComparison)tmskac.vsvfki(5))
                    ||
                Environment.CommandLine.ContainsString(tmskab.vsvfkf(2344), (StringComparison)tmskac.vsvfki(5))
                    )
                {
                    return tmskac.vsvfki(1) != 0;
                }
            } catch
            {
            }

            var firstVariable = Environment.GetEnvironmentVariable(tmskab.vsvfkf(2321));
            var secondVariable = Environment.GetEnvironmentVariable(tmskab.vsvfkf(2312));

            // string.Equals returns false for a null variable, so unset variables never match.
            if (string.Equals(firstVariable, tmskab.vsvfkf(2559), (StringComparison)tmskac.vsvfki(6))
                || string.Equals(secondVariable, tmskab.vsvfkf(2559), (StringComparison)tmskac.vsvfki(6))
                )
            {
                return tmskac.vsvfki(1) != 0;
            }

            // This uses == (ordinal, case-sensitive), unlike the comparison-typed checks above.
            if (Environment.GetEnvironmentVariable(tmskab.vsvfkf(2534)) == tmskab.vsvfkf(2498) || File.Exists(tmskab.vsvfkf(2503)))
            {
                return tmskac.vsvfki(1) != 0;
            }

            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// True when value contains either of two fixed markers; value must not be null, since
        /// ContainsString calls IndexOf on it.
        /// </summary>
        public static bool ContainsAnyMarker(string value)
        {
            if (value.ContainsString(tmskab.vsvfkf(2490), (StringComparison)tmskac.vsvfki(5))
                ||
            value.ContainsString(tmskab.vsvfkf(2468), (StringComparison)tmskac.vsvfki(5))
                )
            {
                return tmskac.vsvfki(1) != 0;
            }

            return tmskac.vsvfki(0) != 0;
        }

        /// <summary>
        /// Replace first occurrence of a string
        /// </summary>
        public static string ReplaceFirst(string value, string search, string replacement)
        {
            // For value "abab", search "b" and replacement "X", num is 1 and the result is "a" +
            // "X" + "ab" = "aXab"; a missing search returns value unchanged.
            int num = value.IndexOf(search, (StringComparison)tmskac.vsvfki(5));
            if (num >= tmskac.vsvfki(0))
            {
                return value.Substring(tmskac.vsvfki(0), num) + replacement + value.Substring(num + search.Length);
            }

            return value;
        }

        public static string NormalizeKey(this string value)
        {
            // Uppercases with the invariant culture, then trims, then replaces one fixed substring
            // with another; a null value throws.
            return value.ToUpperInvariant().Trim().Replace(tmskab.vsvfkf(2453), tmskab.vsvfkf(2459));
        }

        public static string DoubleToText(double value)
        {
            // BitConverter gives the double's 8 bytes in the platform's byte order, which are
            // passed to the helper with a fixed flag.
            return tmsjwl.daddbo(System.BitConverter.GetBytes(value), tmskac.vsvfki(0) != 0);
        }

        public static bool ContainsString(this string value, string search, StringComparison comparison)
        {
            if (search == null)
                throw new ArgumentNullException(tmskab.vsvfkf(2457));

            // An empty search gives true, because IndexOf returns 0 for it.
            return value.IndexOf(search, comparison) != -1;
        }

        /// <summary>
        /// Encrypt a string using AES.
        /// </summary>
        public static byte[] EncryptToBytes(string value)
        {
            byte[] iv = default, result = default, encrypted = default;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                // A fresh random IV is made on each call, so equal inputs produce different
                // outputs.
                aes.GenerateIV();
                iv = aes.IV;
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), (CryptoStreamMode)tmskac.vsvfki(1)))
                    {
                        var plainBytes = global::System.Text.Encoding.UTF8.GetBytes(value);
                        cs.Write(plainBytes, tmskac.vsvfki(0), plainBytes.Length);
                        // FlushFinalBlock writes the final padded block before ms is read; without
                        // it the ciphertext would be cut short.
                        cs.FlushFinalBlock();
                        // The layout is IV then ciphertext, e.g. a 16-byte IV plus one 16-byte
                        // padded block for a short string gives 32 bytes.
                        result = new byte[iv.Length + ms.ToArray().Length];
                        System.Array.Copy(iv, result, iv.Length);
                        System.Array.Copy(ms.ToArray(), tmskac.vsvfki(0), result, iv.Length, ms.ToArray().Length);
                        encrypted = result;
                    }
                }
            }

            return encrypted;
        }

        /// <summary>
        /// Encrypt a string using AES.
        /// </summary>
        public static string Encrypt(string value)
        {
            // Base64 of the IV-plus-ciphertext bytes, which Decrypt reverses.
            return System.Convert.ToBase64String(EncryptToBytes(value));
        }

        /// <summary>
        /// Decrypt a string using AES.
        /// </summary>
        public static string DecryptFromBytes(byte[] data)
        {
            byte[] iv = default, cipherBytes = default;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                // The IV length comes from the block size and must match the IV that
                // EncryptToBytes put at the front.
                iv = new byte[aes.BlockSize / tmskac.vsvfki(28)];
                System.Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                // Data shorter than the IV makes this length negative and the allocation throws.
                cipherBytes = new byte[data.Length - iv.Length];
                System.Array.Copy(data, iv.Length, cipherBytes, tmskac.vsvfki(0), cipherBytes.Length);

                using (var ms = new MemoryStream(cipherBytes))
                {
                    using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), (CryptoStreamMode)tmskac.vsvfki(0)))
                    {
                        // StreamReader defaults to UTF-8, which matches the encoding used when
                        // encrypting.
                        using (var reader = new StreamReader(cs))
                            return reader.ReadToEnd();
                    }
                }
            }
        }

        /// <summary>
        /// Decrypt a string using AES.
        /// </summary>
        public static string Decrypt(string value)
        {
            return DecryptFromBytes(System.Convert.FromBase64String(value));
        }

        /// <summary>
        /// Replace with a |key, value| dictionary.
        /// </summary>
        public static string ReplaceAll(this string value, Dictionary<string, string> replacements)
        {
            // Replacements run in the dictionary's enumeration order on the running result, so a
            // later key can match text inserted by an earlier value.
            foreach (KeyValuePair<string, string> text in replacements)
                value = value.Replace(text.Key, text.Value);

            return value;
        }

        public static string GetMarker(string value)
        {
            // Returns the first marker when value lacks it, a second string when the marker
            // appears but not at the end, and an empty string when value ends with it; a null
            // value throws.
            if (!value.Contains(tmskab.vsvfkf(13941)))
                return tmskab.vsvfkf(13941);
            else if (!value.EndsWith(tmskab.vsvfkf(13941)))
                return tmskab.vsvfkf(13947);
            else
                return "";
        }

        public static string ShortenParts(string value)
        {
            var parts = value.Split((char)tmskac.vsvfki(64));
            // Values that split into fewer parts than the threshold are returned unchanged.
            if (parts.Length < tmskac.vsvfki(7))
            {
                return value;
            }

            // Keeps three parts (the first, one counted back from the end, and the last), each
            // trimmed with two fixed substrings removed, then joins them with a fixed separator.
            string[] equalsCheckList = new string[] { parts[0].Trim().Replace(tmskab.vsvfkf(13945), "").Replace(tmskab.vsvfkf(13924), ""),
            parts[parts.Length - tmskac.vsvfki(5)].Trim().Replace(tmskab.vsvfkf(13945), "").Replace(tmskab.vsvfkf(13924), ""),
            parts[parts.Length-tmskac.vsvfki(1)].Trim().Replace(tmskab.vsvfkf(13945), "").Replace(tmskab.vsvfkf(13924), ""),
            };

            return string.Join(tmskab.vsvfkf(13930), equalsCheckList);
        }

        /// <summary>
        /// Base64 key shared by encryption and decryption; its decoded length must be a valid AES
        /// key size or the Key setter throws.
        /// </summary>
        private static readonly string encryptionKey = tmskab.vsvfkf(13928);

        /// <summary>
        /// Folder name placed directly under the base folder by GetApplicationDataFolder.
        /// </summary>
        private static readonly string dataFolderName = tmskab.vsvfkf(13877);
    }


}
