/*
 * Static helpers for three jobs: finding a folder for the app, testing and rewriting strings, and
 * AES encryption with one fixed key. Folder lookup starts in local application data, switches to
 * the temp path if that folder is read-only, and falls back to the temp root if creation fails.
 * oaoxlj and oaoxll are a matched pair: one writes a random IV followed by the ciphertext, the
 * other reads that same layout back. oaoxlk and oaoxlm wrap them in Base64, so text from oaoxlk
 * decrypts through oaoxlm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{
    static class xlirlh
    {
        /// <summary>
        /// Read once when the type first loads. It must Base64-decode to 16, 24 or 32 bytes, or
        /// setting aes.Key throws in both crypto methods.
        /// </summary>
        private static readonly string encryptionKey = xliroi.ynfrlg(6417);
        
        private static readonly string appFolderName = xliroi.ynfrlg(6614);
        
        /// <summary>
        /// Builds base/appFolder/sub1/sub2 and so on, and returns an existing folder without
        /// touching it. An empty list gives the app folder itself.
        /// </summary>
        public static string oaoxlb(List<string> subFolders)
        {
            string result = default;
            string baseFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (Directory.Exists(baseFolder)) 
            {
                // The read-only test runs only when the base exists. A missing base is still
                // combined into the path, and creation is attempted under it.
                if ((File.GetAttributes(baseFolder) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) 
                {
                    IronSoftware.Logger.Log(xliroi.ynfrlg(6397) + baseFolder + xliroi.ynfrlg(6385), ConsoleColor.Red);
                    baseFolder = Path.GetTempPath();
                    IronSoftware.Logger.Log(xliroi.ynfrlg(6374) + baseFolder + xliroi.ynfrlg(6366), ConsoleColor.Red);
                }
            }
            string folder = Path.Combine(baseFolder, appFolderName);
            foreach(string subFolder in subFolders) 
            {
                folder = Path.Combine(folder, subFolder);
            }
            if (Directory.Exists(folder)) 
            {
                return folder;
            }
            try
            {
                // CreateDirectory also creates any missing parent folders, so nested subfolders
                // need no separate steps.
                Directory.CreateDirectory(folder);
                IronSoftware.Logger.Log(xliroi.ynfrlg(6360) + folder + xliroi.ynfrlg(6366), ConsoleColor.Red);
                result = folder;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(xliroi.ynfrlg(6340) + folder + xliroi.ynfrlg(6315) + ex.Message + xliroi.ynfrlg(6366), ConsoleColor.Red);
                // The fallback is the bare temp root, without the app or subfolder parts, so
                // callers may get a folder shared with other programs.
                result = Path.GetTempPath();
            }
            return result;
        }
        
        public static string oaoxlc(string subFolder) 
        {
            return oaoxlb(new List<string>() { subFolder });
        }
        
        /// <summary>
        /// Returns true when a debugger is attached. Otherwise it tests whether the domain's
        /// friendly name ends with a looked-up suffix, and any exception there gives false.
        /// </summary>
        public static bool oaoxld()
        {
            if(Debugger.IsAttached) 
            {
                IronSoftware.Logger.Log(xliroi.ynfrlg(6290), ConsoleColor.Red);
                return true;
            }
            try 
            {
                return AppDomain.CurrentDomain.FriendlyName.EndsWith(xliroi.ynfrlg(6521), StringComparison.InvariantCulture);
            }
            catch
            {
                IronSoftware.Logger.Log(xliroi.ynfrlg(6514), ConsoleColor.Red);
                return false;
            }
        }
        
        public static bool oaoxle(string value)
        {
            // Each test is case-sensitive. A null value throws when oaoxli calls IndexOf on it.
            if(value.oaoxli(xliroi.ynfrlg(6473), StringComparison.InvariantCulture) || value.oaoxli(xliroi.ynfrlg(6463), StringComparison.InvariantCulture)) 
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Replaces only the first match. For "a-b-c" with "-" and "+", index is 1, giving "a" +
        /// "+" + "b-c" = "a+b-c". An empty search matches at index 0, so the replacement is put in
        /// front.
        /// </summary>
        public static string oaoxlf(string value, string search, string replacement)
        {
            int index = value.IndexOf(search, StringComparison.InvariantCulture);
            if (index >= 0)
            {
                return value.Substring(0, index) + replacement + value.Substring(index + search.Length);
            }
            return value;
        }
        
        public static string oaoxlg(this string value)
        {
            return value.ToUpperInvariant().Trim().Replace(xliroi.ynfrlg(6446), xliroi.ynfrlg(6440));
        }

        /// <summary>
        /// BitConverter uses the machine's byte order, so the same double can give different bytes
        /// on big-endian hardware.
        /// </summary>
        public static string oaoxlh(double value) 
        {
            return xlirkx.rrtpty(BitConverter.GetBytes(value), false);
        }

        public static bool oaoxli(this string value, string search, StringComparison comparison)
        {
            if (search == null) 
            {
                throw new ArgumentNullException(xliroi.ynfrlg(6442));
            }
            // An empty search returns true, because IndexOf finds it at index 0.
            return value.IndexOf(search, comparison) != -1;
        }
        
        /// <summary>
        /// A fresh IV per call means the same text encrypts differently each time. With the default
        /// CBC mode and PKCS7 padding, 5 bytes of text pad to 16, giving 16 IV bytes + 16 = 32
        /// bytes.
        /// </summary>
        public static byte[] oaoxlj(string text)
        {
            byte[] result;
            
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                aes.GenerateIV();
                byte[] iv = aes.IV;
                using (var memory = new MemoryStream()) 
                {
                    using (var crypto = new CryptoStream(memory, aes.CreateEncryptor(), CryptoStreamMode.Write)) 
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text);
                        crypto.Write(plain, 0, plain.Length);
                        crypto.FlushFinalBlock();
                        // FlushFinalBlock has already written the padded last block, so ToArray
                        // here holds the complete ciphertext.
                        byte[] combined = new byte[iv.Length + memory.ToArray().Length];
                        Array.Copy(iv, combined, iv.Length);
                        Array.Copy(memory.ToArray(), 0, combined, iv.Length, memory.ToArray().Length);
                        result = combined;
                    }
                }
            }
            return result;
        }
        
        public static string oaoxlk(string text)
        {
            return Convert.ToBase64String(oaoxlj(text));
        }
        
        public static string oaoxll(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(encryptionKey);
                // With a 128-bit block size the IV is 16 bytes, matching what oaoxlj put first.
                // Data shorter than 16 bytes makes Array.Copy throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                byte[] cipher = new byte[data.Length - iv.Length];
                Array.Copy(data, iv.Length, cipher, 0, cipher.Length);
                aes.IV = iv;
                using (var memory = new MemoryStream(cipher)) 
                {
                    using (var crypto = new CryptoStream(memory, aes.CreateDecryptor(), CryptoStreamMode.Read)) 
                    {
                        using (var reader = new StreamReader(crypto)) 
                        {
                            // StreamReader decodes UTF-8 by default, matching the encoding oaoxlj
                            // used. A wrong key or corrupted data usually fails here with a
                            // padding CryptographicException.
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
        }
        
        public static string oaoxlm(string text)
        {
            return oaoxll(Convert.FromBase64String(text));
        }
        
        /// <summary>
        /// Replacements run in the dictionary's enumeration order, each on the previous result. So
        /// {"a":"b","b":"c"} can turn "a" into "c".
        /// </summary>
        public static string oaoxln(this string value, Dictionary<string, string> replacements)
        {
            foreach (var pair in replacements)
            {
                value = value.Replace(pair.Key, pair.Value);
            }
            return value;
        }
        
        /// <summary>
        /// Gives one looked-up string when value lacks it, another when it is present but not at
        /// the end, and "" when value already ends with it.
        /// </summary>
        public static string oaoxlo(string value)
        {
            if (!value.Contains(xliroi.ynfrlg(6432))) 
            {
                return xliroi.ynfrlg(6432);
            }
            if (!value.EndsWith(xliroi.ynfrlg(6432))) 
            {
                return xliroi.ynfrlg(6434);
            }
            return "";
        }
        
        public static string oaoxlp(string value) {
            string[] parts = value.Split((char)xliroj.ynfrlj(63));
            // Input that splits into fewer than four parts comes back unchanged.
            if(parts.Length < 4) 
            {
                return value;
            }
            // Keeps the first, second-to-last and last parts, each trimmed with two substrings
            // removed, and drops the middle ones. Five parts p0 to p4 yield p0, p3, p4.
            string[] selected = { parts[0].Trim().Replace(xliroi.ynfrlg(6428), "").Replace(xliroi.ynfrlg(6430), ""), parts[parts.Length-2].Trim().Replace(xliroi.ynfrlg(6428), "").Replace(xliroi.ynfrlg(6430), ""), parts[parts.Length-1].Trim().Replace(xliroi.ynfrlg(6428), "").Replace(xliroi.ynfrlg(6430), "") };
            return string.Join(xliroi.ynfrlg(6424), selected);
        }
    }
}
