using IronSoftware;
using TorteNo.Common.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{

    /// <summary>
    /// Information blocking License message class
    /// </summary>
    internal class SecretLicense : TortaNor
    {
        /// <summary>
        /// Gets or sets LicenseKey
        /// </summary>
        [JsonProperty("LicenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Gets or sets Message
        /// </summary>
        [JsonProperty("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets DateFrom
        /// </summary>
        [JsonProperty("DateFrom")]
        public DateTime? DateFrom { get; set; } = null;

        /// <summary>
        /// Gets or sets DateTo
        /// </summary>
        [JsonProperty("DateTo")]
        public DateTime? DateTo { get; set; } = null;

        /// <summary>
        /// Gets or sets a value indicating whether InternalBlockList
        /// </summary>
        [JsonProperty("InternalBlockList")]
        public bool InternalBlockList { get; set; } = Convert.ToBoolean(Convert.ToByte(value: 1));

        /// <summary>
        /// Gets or sets BlockType
        /// </summary>
        [JsonProperty("BlockType")]
        public BlockType BlockType { get; set; }
    }

    /// <summary>
    /// Helper methods
    /// </summary>
    internal static class CommonUtils
    {
        /// <summary>
        /// Targeted local folders for common resource files
        /// </summary>
        /// <param name="Paths">Possible package locations</param>
        /// <returns>The generated path</returns>
        public static string GetWritePath(List<string> Paths)
        {
            string targetPath = default;
            var systemPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Falls back to the temp folder when the shared application-data folder is missing or
            // marked read-only.
            if (!Directory.Exists(systemPath) || File.GetAttributes(systemPath).HasFlag(FileAttributes.ReadOnly))
            {
                Logger.Log($"LD person found in system directory path {systemPath}", ConsoleColor.Cyan);
                systemPath = Path.GetTempPath();
                Logger.Log($"Logging it to TEMP {systemPath}", ConsoleColor.Cyan);
            }
            var basePath = Path.Combine(systemPath, ResourceFolderName);
            // Each entry nests one level deeper, in list order. An empty list yields the resource
            // folder itself, and a null list throws.
            foreach (var localPath in Paths)
            {
                basePath = Path.Combine(basePath, localPath);
            }
            // An existing folder is returned without checking that it is writable.
            if (Directory.Exists(basePath)) { return basePath; }
            try
            {
                Directory.CreateDirectory(basePath);
                targetPath = basePath;
                Logger.Log($"LD Created resource folder {basePath}", ConsoleColor.Cyan);
            }
            catch (Exception exception)
            {
                Logger.Log($"LD Could not create resource folder {basePath} {exception.Message}", ConsoleColor.Cyan);
                // On failure the temp root is returned, not the nested path, so callers may get a
                // folder that lacks the expected subfolders.
                targetPath = Path.GetTempPath();
            }
            return targetPath;
        }

        public static string GetWritePath(string localPath)
        {
            return GetWritePath(new List<string>() { localPath });
        }

        /// <summary>
        /// True if within Visual Studio
        /// </summary>
        /// <returns>is System Debugger Attached</returns>
        public static bool IsDebugging()
        {
            if (Debugger.IsAttached)
            {
                Logger.Log($"Debugger.IsAttached", ConsoleColor.Cyan);
                return true;
            }

            try
            {
                // Both outcomes return here. The log and false below are reached only when reading
                // the friendly name throws.
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(value: ".tmp", comparisonType: StringComparison.Ordinal);
            }
            catch 
            { 

            }
            
            Logger.Log($"System.Diagnostics.Debugger.IsAttached == false", ConsoleColor.Cyan);
            return false;
        }

        public static bool IsNPOITest()
        {
            // The checks run from cheapest to costliest, and the first match returns true.
            if (Debugger.IsAttached)
            {
                return true;
            }
            try
            {
                if (AppDomain.CurrentDomain.FriendlyName.EndsWith(value: $".{_TestFrameworkName}", comparisonType: StringComparison.Ordinal)
                    ||
                    CommonUtils.Contains(AppDomain.CurrentDomain.FriendlyName, value: $"{_TestFrameworkName}", comparisonType: StringComparison.Ordinal)
                    ||
                    CommonUtils.Contains(Environment.CommandLine, value: $"{_TestFrameworkName}", comparisonType: StringComparison.Ordinal)){

                    return true;

                }
            }
            catch
            {
                //ignored
            }

            var env_DEBUG = Environment.GetEnvironmentVariable(variable: _ENV_Debug, target: EnvironmentVariableTarget.Process);
            var env_TF_BUILD = Environment.GetEnvironmentVariable(variable: _ENV_TF_BUILD, target: EnvironmentVariableTarget.Process);
            // DEBUG or TF_BUILD set to "true" in any letter case counts as a test or build run.
            if (string.Equals(env_DEBUG, _ENV_true, comparisonType: StringComparison.OrdinalIgnoreCase) || string.Equals(env_TF_BUILD, _ENV_true, comparisonType: StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // This variable is compared case-sensitively. The file is looked up relative to the
            // current working directory.
            if (Environment.GetEnvironmentVariable(variable: _ENV_DOTNET_MODIFIABLE_ASSEMBLIES)== _ENV_DOTNET_MODIFIABLE_ASSEMBLIES_value || File.Exists(_file_dotnet_watch_process_json))
            {
                return true;
            }

            return false;

        }

        public static bool IsTestRunnerProcess(string process)
        {
            // Matches "testhost.json" anywhere, or "/testhost-net.dll" with a forward slash only.
            if (CommonUtils.Contains(process, value: $"{_TestRunnerProcess}.json", comparisonType: StringComparison.Ordinal) || CommonUtils.Contains(process, value: $"/{_TestRunnerProcess}-net.dll", comparisonType: StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces first occurrence of a string
        /// </summary>
        /// <param name="source">The string to be modified</param>
        /// <param name="oldValue">The string to replace</param>
        /// <param name="newValue">The new string</param>
        /// <returns>Modified string</returns>
        public static string ReplaceFirstOccurrence(string source, string oldValue, string newValue)
        {
            // Uses a culture-sensitive search. For example, ("a-b-b", "b", "x") gives "a-x-b".
            // Only the first match changes, and a missing match returns the source as is.
            var index = source.IndexOf(value: oldValue, comparisonType: StringComparison.CurrentCulture);
            if (index < 0)
                return source;
            return source[..index] + newValue +  source[(index + oldValue.Length)..];
        }

        /// <summary>
        /// Normalizes a path token: upper case, trimmed, underscores replaced
        /// </summary>
        /// <param name="source">The token</param>
        /// <returns>The normalized token</returns>
        public static string NormalizeLocalPath(this string source)
        {
            // The result is upper case despite the variable name. For example, " my_path " becomes
            // "MY-PATH".
            var strToLower = source.ToUpperInvariant()
            .Trim()
            .Replace("_", "-");

            return strToLower;
        }
        
        public static string ConvertDoubleToString(double value)
        {
            // Gives the raw IEEE 754 bytes as hex pairs in machine byte order. On little-endian,
            // 1.0 gives "00-00-00-00-00-00-F0-3F".
            var bytes = BitConverter.GetBytes(value);
            return BitConverter.ToString(bytes);
        }

        /// <summary>
        /// Does string contain another and also specify culture
        /// </summary>
        /// <param name="source">The string</param>
        /// <param name="value">The target string</param>
        /// <param name="comparisonType">String comparison method</param>
        /// <returns>bool</returns>
        public static bool Contains(this string source, string value, StringComparison comparisonType)
        {
            // A null value throws. A null source fails at IndexOf with a NullReferenceException.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            return source.IndexOf(value, comparisonType) != -1;
        }

        /// <summary>
        /// AES Encryption of passed string with Unique key and Initialization Vector
        /// </summary>
        /// <param name="TextObject">string to encrypt</param>
        /// <returns>Encrypted value as Byte[]</returns>
        public static byte[] AESEncrypt(string TextObject)
        {
            byte[] encryptedBytes;
            byte[] existingIV;

            using (Aes aesAlg = Aes.Create())
            {
                // The key must decode to 16, 24 or 32 bytes, or the Key setter throws.
                aesAlg.Key = Convert.FromBase64String(_key);

                // A fresh random IV is made on each call, so encrypting the same text twice gives
                // different bytes.
                aesAlg.GenerateIV();
                existingIV = aesAlg.IV;

                using (var msEncrypt = new MemoryStream())
                using (var csEncrypt = new CryptoStream(msEncrypt, aesAlg.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] textBytes = Encoding.UTF8.GetBytes(TextObject);
                    csEncrypt.Write(textBytes, 0, textBytes.Length);
                    // The final padded block is written only on flush. Reading the stream before
                    // this line would lose the last block.
                    csEncrypt.FlushFinalBlock();

                    // Output layout is the IV followed by the ciphertext. AESDecrypt expects
                    // exactly this layout. Aes.Create defaults to CBC with PKCS7 padding, so 5
                    // UTF-8 bytes pad to one 16-byte block, giving 16 + 16 = 32 bytes.
                    encryptedBytes = new byte[existingIV.Length + msEncrypt.ToArray().Length];

                    Array.Copy(existingIV, encryptedBytes, existingIV.Length);
                    Array.Copy(msEncrypt.ToArray(), 0, encryptedBytes, existingIV.Length, msEncrypt.ToArray().Length);
                }
            }

            return encryptedBytes;
        }

        /// <summary>
        /// AES Encryption of passed string with Unique key and Initialization Vector
        /// </summary>
        /// <param name="TextObject">string to encrypt</param>
        /// <returns>Encrypted value as base64 string</returns>
        public static string AESEncryptAsBase64String(string TextObject)
        {
            return Convert.ToBase64String(AESEncrypt(TextObject));
        }

        /// <summary>
        /// AES Decryption of passed encyrpted byte[] with Unique key and Initialization Vector
        /// </summary>
        /// <param name="encryptedWithIV">encyrpted byte[] to decrypt</param>
        /// <returns>Decrypted value as string</returns>
        public static string AESDecrypt(byte[] encryptedWithIV)
        {
            string plaintext = null;
            // The IV is read as the first 16 bytes, the AES block size, to match what AESEncrypt
            // prepends. Input shorter than 16 bytes makes Array.Copy throw.
            byte[] incomingIV = new byte[16];
            byte[] encytpedTextBytes;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Convert.FromBase64String(_key);

                Array.Copy(encryptedWithIV, incomingIV, incomingIV.Length);
                aesAlg.IV = incomingIV;

                // Everything after the IV is ciphertext. A wrong key or a damaged tail usually
                // surfaces as a padding exception during ReadToEnd.
                encytpedTextBytes = new byte[encryptedWithIV.Length - incomingIV.Length];
                Array.Copy(encryptedWithIV, incomingIV.Length, encytpedTextBytes, 0, encytpedTextBytes.Length);

                using (var msDecrypt = new MemoryStream(encytpedTextBytes))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    // StreamReader decodes UTF-8 by default, which matches the encoding used in
                    // AESEncrypt.
                    plaintext = srDecrypt.ReadToEnd();
                }
            }

            return plaintext;
        }

        /// <summary>
        /// AES Decryption of passed encyrpted base64 string with Unique key and Initialization Vector
        /// </summary>
        /// <param name="TextObject">encyrpted base64 string to decrypt</param>
        /// <returns>Decrypted value as string</returns>
        public static string AESDecrypt(string TextObject)
        {
            // The text must be the Base64 form produced by AESEncryptAsBase64String.
            return AESDecrypt(Convert.FromBase64String(TextObject));
        }
        public static string Replace(this string input, Dictionary<string, string> replacements) 
        {  

            // Replacements run in dictionary enumeration order, and each one sees the output of
            // the earlier ones, so overlapping keys can chain.
            foreach (KeyValuePair<string, string> r in replacements) 
            { 
                input = input.Replace(r.Key, r.Value); 
            }  
            
            return input;
        }  

        /// <summary>
        /// Used for modifying the log output in the App
        /// </summary>
        /// <param name="sendMethod">Where the messages are sent</param>
        /// <returns></returns>
        static public string GetLogMarker(string sendMethod)
        {
            // Returns the marker when it is absent, the alternate marker when it appears but not
            // at the end, and empty when the text already ends with it.
            if (!sendMethod.Contains(LogMarker))
            {
                return LogMarker;
            }
            else if (!sendMethod.EndsWith(LogMarker))
            {
                return AlternateLogMarker;
            }
            return "";
        }

        /// <summary>
        /// Keeps the first and the last two segments of a path
        /// </summary>
        /// <param name="FilePath">Excel File location</param>
        /// <returns></returns>
        static public string CondensePath(string FilePath)
        {
            // Splits on dots. For example, "a.b.c.d" becomes "a.c.d", with square brackets removed
            // from the kept segments.
            var arraySeparate = FilePath.Split(SpliterChar);

            // Paths with fewer than four segments are returned unchanged, brackets included.
            if (arraySeparate.Length < 4)
                return FilePath;

            var SheetPortations = new string[]
            {
                arraySeparate[0].Trim().Replace("[", "").Replace("]", ""),
                arraySeparate[arraySeparate.Length - 2].Trim().Replace("[", "").Replace("]", ""),
                arraySeparate[arraySeparate.Length - 1].Trim().Replace("[", "").Replace("]", "")
            };

            return string.Join(".", SheetPortations);
        }

        private const string _TestFrameworkName = "Tests";
        private const string _TestRunnerProcess = "testhost";
        private const string _ENV_Debug = "DEBUG";
        private const string _ENV_TF_BUILD = "TF_BUILD";
        private const string _ENV_true = "true";
        private const string _ENV_DOTNET_MODIFIABLE_ASSEMBLIES = "DOTNET_MODIFIABLE_ASSEMBLIES";
        private const string _ENV_DOTNET_MODIFIABLE_ASSEMBLIES_value = "debug";
        private const string _file_dotnet_watch_process_json = "dotnet-watch-process.json";
        private const string LogMarker = "[LOG]";
        private const string AlternateLogMarker = "[ALT]";
        private const char SpliterChar = '.';

        private static readonly string _key = "REPLACE_WITH_BASE64_AES_KEY";
        private static readonly string ResourceFolderName = "AppResources";
    }
}
