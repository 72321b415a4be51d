/*
 * Provides helpers for a licensing component: a per-user data directory under a system folder with
 * temp-path fallbacks, checks for a debugger or test host, small string utilities, and AES
 * encryption of strings with a static key. EncryptToByteArray writes a random IV in front of the
 * ciphertext, and DecryptByteArrayToString reads the first block of bytes back as that IV, so data
 * must go through this pair, or their Base64 wrappers, together. The key and the directory name
 * are static fields set from StringTable when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IronSoftware;
using TorteNo.Common.Data;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Newtonsoft fills this from JSON. If a property is absent, its setter is not called, so
    /// InternalBlockList stays true and the nullable dates stay null.
    /// </summary>
    internal class EulaObject : LicenseResponseBase
    {
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }
        [JsonProperty("Message")]
        public string Message { get; set; }
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { get; set; }
        [JsonProperty("DateTo")]
        public DateTime? DateTo { get; set; }
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { get; set; } = true;
        [JsonProperty("BlockType")]
        public BlockType BlockType { get; set; } 
    }

    internal static class IronXlLicenseExtensions
    {
        /// <summary>
        /// Builds base folder, then app directory name, then each appendPath segment in order, and
        /// creates the result if it is missing. For example, ["a","b"] yields base/app/a/b. A
        /// read-only base is replaced by the temp path. If creation throws, the bare temp path is
        /// returned without the app name or segments, so callers cannot assume their segments are
        /// in the result.
        /// </summary>
        public static string SafeWebDataDirectoryCreate(List<string> appendPath)
        {
            string resultDir = default;

            // The special folder is chosen through a value from ConstantTable, cast to the enum.
            string AppData = System.Environment.GetFolderPath((Environment.SpecialFolder)ConstantTable.Get(37));
            if (Directory.Exists(AppData))
            {
                FileAttributes attrs = File.GetAttributes(AppData);
                // Masking tests only the ReadOnly bit, so other flags such as Hidden or Directory
                // do not affect the result.
                bool readOnly = (attrs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
                if (readOnly)
                {
                    // A read-only folder cannot be used, fall back to the temp path
                    Logger.Log(StringTable.Get(61302) + AppData + StringTable.Get(61201), ConsoleColor.DarkYellow);
                    AppData = Path.GetTempPath();
                    Logger.Log(StringTable.Get(61184) + AppData + StringTable.Get(61244), ConsoleColor.DarkYellow);
                }
            }

            // If the base folder does not exist, there is no fallback here. CreateDirectory below
            // also creates every missing parent.
            var appDir = Path.Combine(AppData, _appDirectoryName);
            // Add in the brand space
            foreach (var segment in appendPath)
            {
                appDir = Path.Combine(appDir, segment);
            }

            // Check if this exists
            if (Directory.Exists(appDir))
            {
                return appDir;
            }

            // Let's create it
            try
            {
                Directory.CreateDirectory(appDir);
                Logger.Log(StringTable.Get(61246) + appDir + StringTable.Get(61244), ConsoleColor.DarkYellow);
                resultDir = appDir;
            }
            catch (Exception exp)
            {
                Logger.Log(StringTable.Get(61222) + appDir + StringTable.Get(61127) + exp.Message + StringTable.Get(61244), ConsoleColor.DarkYellow);
                resultDir = Path.GetTempPath();
            }

            return resultDir;
        }


        /// <summary>
        /// Wraps one segment in a list for the main overload.
        /// </summary>
        public static string SafeWebDataDirectoryCreate(string appendPath)
        {
            return SafeWebDataDirectoryCreate(new List<string> { appendPath });
        }

        /// <summary>
        /// True when a debugger is attached. Otherwise, true if the app domain friendly name ends
        /// with a fixed StringTable suffix. Any exception while reading the name is logged and
        /// yields false.
        /// </summary>
        public static bool DebuggerOrInAppDomainWithoutAttachedDebugger()
        {
            if (Debugger.IsAttached)
            {
                // the code is running in debugger
                Logger.Log(StringTable.Get(60933), ConsoleColor.DarkYellow);
                return true;
            }

            try
            {
                // check whether the application domain is a test runner
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(StringTable.Get(60921), StringComparison.InvariantCulture);
            }
            catch
            {
                // If we can't read the domain name then return false
                Logger.Log(StringTable.Get(60916), ConsoleColor.DarkYellow);
                return false;
            }
        }

        /// <summary>
        /// Runs checks in order and returns true at the first match: attached debugger, domain name
        /// suffix or text, command-line text, two environment variables compared case-insensitively
        /// to one value, and finally another variable equal to a fixed value or a fixed file
        /// existing. Exceptions from the name checks are swallowed so the later checks still run.
        /// </summary>
        public static bool DebuggerNotDectableInVisualStudio()
        {
            if (Debugger.IsAttached)
            {
                // the code is running in debugger
                return true;
            }

            // is VS_TEST_HOST via ancestor
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(StringTable.Get(60809), StringComparison.InvariantCulture) || AppDomain.CurrentDomain.FriendlyName.ContainsText(StringTable.Get(60804), StringComparison.InvariantCulture) || Environment.CommandLine.ContainsText(StringTable.Get(60804), StringComparison.InvariantCulture))
                {
                    return true;
                }
            }
            catch
            {
                // If we can't read vstest then go on
            }

            // is VS_TEST_HOST via environment variables
            string testHostPath = Environment.GetEnvironmentVariable(StringTable.Get(60861));
            string sessionId = Environment.GetEnvironmentVariable(StringTable.Get(60836));
            // An unset variable is null, and string.Equals with null is false, so missing
            // variables never match.
            if (string.Equals(testHostPath, StringTable.Get(60759), StringComparison.InvariantCultureIgnoreCase) || string.Equals(sessionId, StringTable.Get(60759), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (Environment.GetEnvironmentVariable(StringTable.Get(60750)) == StringTable.Get(60778) || File.Exists(StringTable.Get(60783)))
            {
                return true;
            }

            // all other tests fail, return false
            return false;
        }

        /// <summary>
        /// True if the trace contains either of two StringTable strings. A null trace throws from
        /// IndexOf inside ContainsText.
        /// </summary>
        public static bool StackTraceAnalysisToDetermineCaller(string stackTrace)
        {
            return stackTrace.ContainsText(StringTable.Get(60695), StringComparison.InvariantCulture) ||
                stackTrace.ContainsText(StringTable.Get(60732), StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Replaces only the first match found with invariant culture. For example, "a-b-c" with
        /// "-" replaced by "+" gives "a+b-c". An empty findString matches at index 0, so
        /// replaceString is prepended.
        /// </summary>
        public static string ReplaceFirstOccurrence(string sourceString, string findString, string replaceString)
        {
            int indexOfFound = sourceString.IndexOf(findString, StringComparison.InvariantCulture);
            if (indexOfFound < 0)
            {
                // There is nothing instead of what we're looking for, so nothing to be replaced
                return sourceString;
            }

            // found it, replace it
            return sourceString.Substring(0, indexOfFound) + replaceString + sourceString.Substring(indexOfFound + findString.Length);
        }

        /// <summary>
        /// Uppercases with invariant culture, trims the ends, then replaces every occurrence of one
        /// StringTable string with another.
        /// </summary>
        public static string RemoveAllSpaceModulesAndUppercaseString(this string sourceString)
        {
            return sourceString.ToUpperInvariant().Trim().Replace(StringTable.Get(60624), StringTable.Get(60640));
        }

        /// <summary>
        /// Uses the 8 bytes BitConverter gives, in the platform's byte order, so the hex text
        /// depends on endianness.
        /// </summary>
        public static string EncodeDoubleToHexidecimal(double outHex)
        {
            // Get the bytes
            byte[] bytes = BitConverter.GetBytes(outHex);
            return HexConverter.ToHex(bytes, false);
        }

        /// <summary>
        /// A null test throws ArgumentNullException. An empty test returns true, because IndexOf
        /// returns 0 for it.
        /// </summary>
        public static bool ContainsText(this string input, string test, StringComparison comparison)
        {
            if (test == null)
            {
                throw new ArgumentNullException(StringTable.Get(60642));
            }

            return input.IndexOf(test, comparison) != -1;
        }

        /// <summary>
        /// Output is the IV (16 bytes, the AES block size) followed by the ciphertext. A fresh
        /// random IV per call means equal plaintexts encrypt differently. Default Aes is CBC with
        /// PKCS7 padding, so 5 plaintext bytes give 16 cipher bytes and 32 in total. The decoded
        /// key must be 16, 24 or 32 bytes, or setting Key throws.
        /// </summary>
        public static byte[] EncryptToByteArray(string plaintext)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(_encryptionKey);

                // IV
                aes.GenerateIV();
                var iv = aes.IV;

                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var plainBytes = Encoding.UTF8.GetBytes(plaintext);
                        cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                        // FlushFinalBlock writes the padded last block. Without it, memoryStream
                        // would lack that block, and decryption could not strip the padding.
                        cryptoStream.FlushFinalBlock();

                        // Now we need to create a byte array that has 2 sections - the IV and the encrypted information
                        var cipherText = new byte[iv.Length + memoryStream.ToArray().Length];

                        // Copy the IV at the start
                        System.Array.Copy(iv, cipherText, iv.Length);

                        // Copy the Cipher Text to the byte array after the IV
                        System.Array.Copy(memoryStream.ToArray(), 0, cipherText, iv.Length, memoryStream.ToArray().Length);

                        return cipherText;
                    }
                }
            }
        }

        /// <summary>
        /// The Base64 text holds the IV plus the ciphertext and is the input DecryptBase64ToString
        /// expects.
        /// </summary>
        public static string EncryptToBase64(string plaintext)
        {
            return Convert.ToBase64String(EncryptToByteArray(plaintext));
        }

        /// <summary>
        /// Reverses EncryptToByteArray. The first BlockSize/8 = 16 bytes become the IV, the rest is
        /// decrypted with the same key, and StreamReader reads the plaintext as UTF-8 by default.
        /// Input shorter than 16 bytes throws in Array.Copy. A wrong key or altered bytes can throw
        /// CryptographicException when the padding is removed.
        /// </summary>
        public static string DecryptByteArrayToString(byte[] ciphertext)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(_encryptionKey);
                var iv = new byte[aes.BlockSize / 8];

                // Extract the IV
                System.Array.Copy(ciphertext, iv, iv.Length);

                // We need to strip off the IV from ciphertext
                var trueCipherText = new byte[ciphertext.Length - iv.Length];
                System.Array.Copy(ciphertext, iv.Length, trueCipherText, 0, trueCipherText.Length);

                aes.IV = iv;
                using (var ms1 = new MemoryStream(trueCipherText))
                {
                    using (var cs = new CryptoStream(ms1, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        using (var sr = new StreamReader(cs))
                        {
                            var plainText = sr.ReadToEnd();
                            return plainText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of EncryptToBase64.
        /// </summary>
        public static string DecryptBase64ToString(string ciphertext)
        {
            return DecryptByteArrayToString(Convert.FromBase64String(ciphertext));
        }

        /// <summary>
        /// Replace strings from dictionary
        /// </summary>
        /// <param name="input">Input string</param>
        /// <param name="replacementDictionary">Dictionary with KVP of string to be replaced and the replacement</param>
        /// <returns></returns>
        public static string ReplaceFromDictionary(this string input, Dictionary<string, string> replacementDictionary)
        {
            // Replacements run in dictionary enumeration order, each on the previous output, so a
            // later key can rewrite text an earlier value inserted.
            foreach (var replacement in replacementDictionary)
            {
                // for each replacement
                input = input.Replace(replacement.Key, replacement.Value);
            }

            return input;
        }

        /// <summary>
        /// Returns the StringTable 60556 separator when input lacks it, and another StringTable
        /// string when input contains it but does not end with it. Returns empty when input already
        /// ends with it.
        /// </summary>
        public static string GetLineEnding(string input)
        {
            if (!input.Contains(StringTable.Get(60556)))
            {
                return StringTable.Get(60556);
            }

            if (!input.EndsWith(StringTable.Get(60556)))
            {
                return StringTable.Get(60602);
            }

            return "";
        }

        /// <summary>
        /// Produces a short fingerprint, not the full hash: the first 6 of 32 SHA-256 bytes of the
        /// UTF-8 text, each formatted with a StringTable format, placed with the text length into a
        /// StringTable template. Null returns a fixed string instead of throwing. Empty text hashes
        /// normally with length 0.
        /// </summary>
        public static string Sha256OfString(string text)
        {
            if (text == null)
            {
                return StringTable.Get(60607);
            }

            using (var sha256 = SHA256.Create())
            {
                var bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(text));
                var sb = new StringBuilder();

                for (int idx = 0; idx < 6; idx++)
                {
                    sb.Append(bytes[idx].ToString(StringTable.Get(60590), CultureInfo.InvariantCulture));
                }

                return string.Format(StringTable.Get(60577), text.Length, sb);
            }
        }

        public static string StripNumberingFromEntryLog(string input)
        {
            if (EntryLogHelper.TryGetUnchanged(input, out var normalReturn))
            {
                // Bail early, not in a format where you should strip
                return normalReturn;
            }

            // Splits on a single character whose code comes from ConstantTable.
            var split = input.Split(new char[] { (char)ConstantTable.Get(14) });
            // With fewer than 4 parts there is no middle to drop, so the input is returned whole.
            if (split.Length < 4)
            {
                return input;
            }

            // Keeps the first and last two parts, trims each and removes two StringTable strings
            // from it. For example, 5 parts p0..p4 keep p0, p3 and p4.
            string[] lines = new[]
            {
                split[0].Trim().Replace(StringTable.Get(60491), "").Replace(StringTable.Get(60493), ""),
                split[split.Length - 2].Trim().Replace(StringTable.Get(60491), "").Replace(StringTable.Get(60493), ""),
                split[split.Length - 1].Trim().Replace(StringTable.Get(60491), "").Replace(StringTable.Get(60493), ""),
            };
            return string.Join(StringTable.Get(60495), lines);

        }

        /// <summary>
        /// Base64 key, decoded on every encrypt and decrypt call.
        /// </summary>
        private static readonly string _encryptionKey = StringTable.Get(60481);

        /// <summary>
        /// Directory name placed directly under the base folder by SafeWebDataDirectoryCreate.
        /// </summary>
        private static readonly string _appDirectoryName = StringTable.Get(60446);
    }
}
