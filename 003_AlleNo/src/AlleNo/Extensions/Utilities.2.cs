/*
 * Static helpers for finding a per-user application folder, sensing debugger or test runs, small
 * string edits, and AES round-tripping of text. GetAppDataDirectory resolves a special folder,
 * moves to the temp path when that folder carries a certain attribute bit, appends the application
 * and caller subfolders, and creates the result, logging each fallback. Encrypt and Decrypt share
 * EncryptionKey and a byte layout of IV followed by ciphertext, so bytes from one must reach the
 * other unchanged; the Base64 variants wrap them for text transport.
 */
#pragma warning disable CS1591

namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    internal static class Utilities
    {
        /// <summary>
        /// Decoded from Base64 on every call and set as the raw AES key, so its decoded length must
        /// be a valid AES key size or setting aes.Key throws.
        /// </summary>
        private static readonly string EncryptionKey = pmjcxa.qwfbnk(25721);

        /// <summary>
        /// Placed directly under the chosen base folder, before any caller subfolders.
        /// </summary>
        private static readonly string AppFolderName = pmjcxa.qwfbnk(25604);

        /// <summary>
        /// Builds base/AppFolderName/sub1/sub2 in list order. An existing directory is returned at
        /// once. Otherwise it is created, and if creation throws, the bare temp path is returned,
        /// so callers may get a directory without their subfolders.
        /// </summary>
        public static string GetAppDataDirectory(List<string> subfolders)
        {
            string result;
            string text = Environment.GetFolderPath((Environment.SpecialFolder)pmjcxb.qwfbnn(1061));
            if (Directory.Exists(text))
            {
                // Masks the folder's attributes with one flag bit; when that bit is set, the whole
                // path is built under the temp path instead.
                if (((int)File.GetAttributes(text) & pmjcxb.qwfbnn(1)) == pmjcxb.qwfbnn(1))
                {
                    IronSoftware.Logger.Log(pmjcxa.qwfbnk(25396) + text + pmjcxa.qwfbnk(25376), (ConsoleColor)pmjcxb.qwfbnn(4));
                    text = Path.GetTempPath();
                    IronSoftware.Logger.Log(pmjcxa.qwfbnk(25553) + text + pmjcxa.qwfbnk(25561), (ConsoleColor)pmjcxb.qwfbnn(4));
                }
            }
            string text2 = Path.Combine(text, AppFolderName);
            // A null list throws here; an empty list leaves just base/AppFolderName.
            using (List<string>.Enumerator enumerator = subfolders.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string path = enumerator.Current;
                    text2 = Path.Combine(text2, path);
                }
            }
            if (Directory.Exists(text2))
            {
                return text2;
            }
            try
            {
                Directory.CreateDirectory(text2);
                IronSoftware.Logger.Log(pmjcxa.qwfbnk(25567) + text2 + pmjcxa.qwfbnk(25561), (ConsoleColor)pmjcxb.qwfbnn(4));
                result = text2;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(pmjcxa.qwfbnk(25473) + text2 + pmjcxa.qwfbnk(25202) + ex.Message + pmjcxa.qwfbnk(25561), (ConsoleColor)pmjcxb.qwfbnn(4));
                result = Path.GetTempPath();
            }
            return result;
        }

        /// <summary>
        /// Single-subfolder shortcut over the list overload.
        /// </summary>
        public static string GetAppDataDirectory(string subfolder)
        {
            return Utilities.GetAppDataDirectory(new List<string> { subfolder });
        }

        /// <summary>
        /// An attached debugger logs and returns early, skipping the name check. Otherwise the app
        /// domain's friendly name decides the result.
        /// </summary>
        public static bool IsDebugging()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                IronSoftware.Logger.Log(pmjcxa.qwfbnk(25121), (ConsoleColor)pmjcxb.qwfbnn(4));
                return pmjcxb.qwfbnn(1) != 0;
            }
            try
            {
                // This result is returned directly; the closing log line is reached only if the
                // name check throws.
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(pmjcxa.qwfbnk(25282), (StringComparison)pmjcxb.qwfbnn(5));
            }
            catch
            {
            }
            IronSoftware.Logger.Log(pmjcxa.qwfbnk(25318), (ConsoleColor)pmjcxb.qwfbnn(4));
            return pmjcxb.qwfbnn(0) != 0;
        }

        /// <summary>
        /// Stops at the first check that matches: attached debugger, then an app domain name suffix
        /// or substring or a command-line substring, then two environment variables, then a third
        /// variable's exact value or the existence of a fixed file. Exceptions from the name and
        /// command-line checks are swallowed so the environment checks still run.
        /// </summary>
        public static bool IsTestOrBuildEnvironment()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                return pmjcxb.qwfbnn(1) != 0;
            }
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(pmjcxa.qwfbnk(25229), (StringComparison)pmjcxb.qwfbnn(5))
                    || Utilities.ContainsText(AppDomain.CurrentDomain.FriendlyName, pmjcxa.qwfbnk(25279), (StringComparison)pmjcxb.qwfbnn(5))
                    || Utilities.ContainsText(Environment.CommandLine, pmjcxa.qwfbnk(25279), (StringComparison)pmjcxb.qwfbnn(5)))
                {
                    return pmjcxb.qwfbnn(1) != 0;
                }
            }
            catch
            {
            }
            string environmentVariable = Environment.GetEnvironmentVariable(pmjcxa.qwfbnk(25254));
            string environmentVariable2 = Environment.GetEnvironmentVariable(pmjcxa.qwfbnk(26070));
            if (string.Equals(environmentVariable, pmjcxa.qwfbnk(26000), (StringComparison)pmjcxb.qwfbnn(6))
                || string.Equals(environmentVariable2, pmjcxa.qwfbnk(26000), (StringComparison)pmjcxb.qwfbnn(6)))
            {
                return pmjcxb.qwfbnn(1) != 0;
            }
            // == on strings is an ordinal, case-sensitive comparison, unlike the explicit
            // comparison modes used above.
            if (Environment.GetEnvironmentVariable(pmjcxa.qwfbnk(26009)) == pmjcxa.qwfbnk(26037)
                || File.Exists(pmjcxa.qwfbnk(26040)))
            {
                return pmjcxb.qwfbnn(1) != 0;
            }
            return pmjcxb.qwfbnn(0) != 0;
        }

        /// <summary>
        /// The second marker is checked only when the first is absent; a null value throws inside
        /// ContainsText.
        /// </summary>
        public static bool ContainsKnownMarker(string value)
        {
            if (Utilities.ContainsText(value, pmjcxa.qwfbnk(26020), (StringComparison)pmjcxb.qwfbnn(5)))
            {
                return pmjcxb.qwfbnn(1) != 0;
            }
            return Utilities.ContainsText(value, pmjcxa.qwfbnk(25686), (StringComparison)pmjcxb.qwfbnn(5));
        }

        /// <summary>
        /// Splices the replacement over the first match only, joining a leading slice of text, the
        /// replacement, and everything after search.Length characters from the match. When search
        /// is absent, the text comes back unchanged.
        /// </summary>
        public static string ReplaceFirst(string text, string search, string replacement)
        {
            int index = text.IndexOf(search, (StringComparison)pmjcxb.qwfbnn(5));
            if (index >= pmjcxb.qwfbnn(0))
            {
                return text.Substring(pmjcxb.qwfbnn(0), index) + replacement + text.Substring(index + search.Length);
            }
            return text;
        }

        /// <summary>
        /// Uppercases with the invariant culture, trims, then swaps one fixed substring for
        /// another, so keys that differ only in case or outer whitespace normalize alike. A null
        /// value throws.
        /// </summary>
        public static string NormalizeKey(this string value)
        {
            return value.ToUpperInvariant().Trim().Replace(pmjcxa.qwfbnk(25669), pmjcxa.qwfbnk(25675));
        }

        /// <summary>
        /// BitConverter yields the double's 8 bytes in the platform's byte order, so the output can
        /// differ between little- and big-endian machines.
        /// </summary>
        public static string FormatDoubleBytes(double value)
        {
            return pmjctp.nsdqyl(BitConverter.GetBytes(value), pmjcxb.qwfbnn(0) != 0);
        }

        /// <summary>
        /// A null search throws ArgumentNullException; otherwise the result hinges only on whether
        /// IndexOf returns -1.
        /// </summary>
        public static bool ContainsText(this string text, string search, StringComparison comparison)
        {
            if (search == null)
            {
                throw new ArgumentNullException(pmjcxa.qwfbnk(25673));
            }
            return (text.IndexOf(search, comparison) == -1 ? 1 : 0) == pmjcxb.qwfbnn(0);
        }

        /// <summary>
        /// A fresh random IV is generated on each call, so the same text encrypts to different
        /// bytes each time; the IV is prepended so Decrypt can recover it.
        /// </summary>
        public static byte[] Encrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(Utilities.EncryptionKey);
                aes.GenerateIV();
                byte[] iv = aes.IV;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cryptoStream.Write(data, pmjcxb.qwfbnn(0), data.Length);
                        // Without this flush, the final padded block would be missing from
                        // memoryStream.
                        cryptoStream.FlushFinalBlock();
                        // The length is the IV plus the ciphertext; for example, the 16-byte AES
                        // IV plus 20 bytes of text padded to 32 gives 48 bytes.
                        byte[] result = new byte[iv.Length + memoryStream.ToArray().Length];
                        Array.Copy(iv, result, iv.Length);
                        Array.Copy(memoryStream.ToArray(), pmjcxb.qwfbnn(0), result, iv.Length, memoryStream.ToArray().Length);
                        return result;
                    }
                }
            }
        }

        public static string EncryptToBase64(string plainText)
        {
            return Convert.ToBase64String(Utilities.Encrypt(plainText));
        }

        /// <summary>
        /// Expects Encrypt's IV-then-ciphertext layout. If data is shorter than the IV, Array.Copy
        /// throws; a wrong key or corrupt bytes raise an exception while reading.
        /// </summary>
        public static string Decrypt(byte[] data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(Utilities.EncryptionKey);
                byte[] iv = new byte[aes.BlockSize / pmjcxb.qwfbnn(28)];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                byte[] cipherText = new byte[data.Length - iv.Length];
                Array.Copy(data, iv.Length, cipherText, pmjcxb.qwfbnn(0), cipherText.Length);
                using (MemoryStream stream = new MemoryStream(cipherText))
                {
                    using (CryptoStream stream2 = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // StreamReader defaults to UTF-8, matching the bytes that Encrypt wrote.
                        using (StreamReader streamReader = new StreamReader(stream2))
                        {
                            string result = streamReader.ReadToEnd();
                            return result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of EncryptToBase64; invalid Base64 throws FormatException before any decryption.
        /// </summary>
        public static string DecryptFromBase64(string data)
        {
            return Decrypt(Convert.FromBase64String(data));
        }

        /// <summary>
        /// Pairs apply in dictionary enumeration order, which Dictionary does not guarantee, and
        /// later pairs also act on text inserted by earlier ones. For example, applying a→b then
        /// b→c turns "a" into "c".
        /// </summary>
        public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
        {
            using (Dictionary<string, string>.Enumerator enumerator = replacements.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    text = text.Replace(enumerator.Current.Key, enumerator.Current.Value);
                }
            }
            return text;
        }

        /// <summary>
        /// Tests one fixed string. When text lacks it, that string is returned; when text contains
        /// it but doesn't end with it, a second choice is returned; otherwise a third.
        /// </summary>
        public static string SelectSeparator(string text)
        {
            if (!text.Contains(pmjcxa.qwfbnk(25715)))
            {
                return pmjcxa.qwfbnk(25715);
            }
            if (!text.EndsWith(pmjcxa.qwfbnk(25715)))
            {
                return pmjcxa.qwfbnk(25713);
            }
            return pmjcxa.qwfbnk(25242);
        }

        /// <summary>
        /// Splits on one fixed character and, given enough pieces, fills a fixed-size array from
        /// the first piece and two pieces counted back from the end, each trimmed and stripped of
        /// two fixed substrings. Unassigned slots stay null, which string.Join writes as empty.
        /// With too few pieces, the input is returned unchanged.
        /// </summary>
        public static string Summarize(string text)
        {
            string[] array = text.Split(new char[1] { (char)pmjcxb.qwfbnn(63) });
            if (array.Length < pmjcxb.qwfbnn(7))
            {
                return text;
            }
            string[] parts = new string[pmjcxb.qwfbnn(6)];
            parts[pmjcxb.qwfbnn(0)] = array[pmjcxb.qwfbnn(0)].Trim().Replace(pmjcxa.qwfbnk(25719), "")
                .Replace(pmjcxa.qwfbnk(25717), "");
            parts[pmjcxb.qwfbnn(1)] = array[array.Length - pmjcxb.qwfbnn(5)].Trim().Replace(pmjcxa.qwfbnk(25719), "")
                .Replace(pmjcxa.qwfbnk(25717), "");
            parts[pmjcxb.qwfbnn(5)] = array[array.Length - pmjcxb.qwfbnn(1)].Trim().Replace(pmjcxa.qwfbnk(25719), "")
                .Replace(pmjcxa.qwfbnk(25717), "");
            return string.Join(pmjcxa.qwfbnk(25723), parts);
        }
    }
}
