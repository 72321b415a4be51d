/*
 * Groups helpers for license handling: finding or creating a data folder, small string utilities,
 * and AES encryption of text. Encrypt and Decrypt share the static EncryptionKey and a byte layout
 * of the IV followed by the ciphertext, so Decrypt only reads output that Encrypt produced with
 * the same key. The Base64 variants wrap both methods for storage as strings. GetDataFolder builds
 * its path from a special folder, DataFolderName and the given subfolders, and falls back to the
 * temp path when the attribute test flags the base folder or when creating the folder fails.
 */
using System;
using System.IO;
using System.Collections.Generic;
using IronSoftware;
using System.Security.Cryptography;
using System.Text;
namespace AlleNo.Extensions;
internal static class LicenseUtilities
{
    /// <summary>
    /// The path grows as base, then DataFolderName, then each subfolder in list order. For example,
    /// ["a", "b"] yields base/DataFolderName/a/b, and an empty list yields base/DataFolderName. A
    /// null list or a null entry throws.
    /// </summary>
    public static string GetDataFolder(List<string> subFolders)
    {
        string result = default;
        string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)trjlba.toqqno(1065));
        int baseFolderState;
        // A missing base folder is not replaced. It is still used, and CreateDirectory below
        // creates it together with the rest of the path.
        if (Directory.Exists(baseFolder))
        {
            baseFolderState = 0;
        }
        else
        {
            baseFolderState = 1;
        }
        string folder;
        if (baseFolderState == 0)
        {
            // When the masked attribute bits of the base folder match, the folder is logged and
            // replaced by the temp path before anything is appended to it.
            bool isReadOnly = ((int)File.GetAttributes(baseFolder) & trjlba.toqqno(1)) == trjlba.toqqno(1);
            int readOnlyState;
            if (isReadOnly)
            {
                readOnlyState = 0;
            }
            else
            {
                readOnlyState = 1;
            }
            if (readOnlyState == 0)
            {
                Logger.Log(trjlaz.toqqnl(15829) + baseFolder + trjlaz.toqqnl(15817), (ConsoleColor)trjlba.toqqno(4));
                baseFolder = Path.GetTempPath();
                Logger.Log(trjlaz.toqqnl(15864) + baseFolder + trjlaz.toqqnl(15856), (ConsoleColor)trjlba.toqqno(4));
            }
        }
        folder = Path.Combine(baseFolder, DataFolderName);
        using (List<string>.Enumerator enumerator = subFolders.GetEnumerator())
        {
            while ((!enumerator.MoveNext() ? 0 : 1) != 0)
            {
                string subFolder = enumerator.Current;
                folder = Path.Combine(folder, subFolder);
            }
        }
        int folderState;
        if (Directory.Exists(folder))
        {
            folderState = 0;
        }
        else
        {
            folderState = 1;
        }
        if (folderState == 0)
        {
            return folder;
        }
        try
        {
            Directory.CreateDirectory(folder);
            result = folder;
            Logger.Log(trjlaz.toqqnl(15854) + folder + trjlaz.toqqnl(15856), (ConsoleColor)trjlba.toqqno(4));
        }
        catch (Exception ex)
        {
            string[] parts = new string[trjlba.toqqno(8)];
            parts[trjlba.toqqno(0)] = trjlaz.toqqnl(15386);
            parts[trjlba.toqqno(1)] = folder;
            parts[trjlba.toqqno(5)] = trjlaz.toqqnl(15423);
            parts[trjlba.toqqno(6)] = ex.Message;
            parts[trjlba.toqqno(7)] = trjlaz.toqqnl(15856);
            Logger.Log(string.Concat(parts), (ConsoleColor)trjlba.toqqno(4));
            // On failure the bare temp path is returned, without DataFolderName or the subfolders,
            // so every caller that hits this path shares one folder.
            result = Path.GetTempPath();
        }
        return result;
    }
    public static string GetDataFolder(string subFolder)
    {
        return GetDataFolder(new List<string>
        {
            subFolder
        });
    }
    /// <summary>
    /// Searches for the first marker, and only when it is absent returns whether the second marker
    /// occurs.
    /// </summary>
    public static bool ContainsKnownMarker(string text)
    {
        if ((!ContainsText(text, trjlaz.toqqnl(15534), (StringComparison)trjlba.toqqno(5)) ? 0 : 1) == 0)
        {
            return ContainsText(text, trjlaz.toqqnl(15582), (StringComparison)trjlba.toqqno(5));
        }
        return trjlba.toqqno(1) != 0;
    }
    /// <summary>
    /// Replaces only the first match and returns the input unchanged when search is not found.
    /// Unlike string.Replace, later matches are kept.
    /// </summary>
    public static string ReplaceFirst(string text, string search, string replacement)
    {
        int index = text.IndexOf(search, (StringComparison)trjlba.toqqno(5));
        if (index >= trjlba.toqqno(0))
        {
            return text.Substring(trjlba.toqqno(0), index) + replacement + text.Substring(index + search.Length);
        }
        return text;
    }
    /// <summary>
    /// Upper-cases with the invariant culture, trims, then swaps one fixed substring for another. A
    /// null string throws.
    /// </summary>
    public static string NormalizeKey(this string text)
    {
        return text.ToUpperInvariant().Trim().Replace(trjlaz.toqqnl(15562), trjlaz.toqqnl(15615));
    }
    public static string EncodeDouble(double value)
    {
        return trjkyc.pefnkq(BitConverter.GetBytes(value), trjlba.toqqno(0) != 0);
    }
    /// <summary>
    /// A null value raises ArgumentNullException, while a null text fails on the IndexOf call.
    /// </summary>
    public static bool ContainsText(this string text, string value, StringComparison comparison)
    {
        int valueState;
        if (value != null)
        {
            valueState = 0;
        }
        else
        {
            valueState = 1;
        }
        if (valueState == 0)
        {
            return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == trjlba.toqqno(0);
        }
        throw new ArgumentNullException(trjlaz.toqqnl(15118));
    }
    public static byte[] Encrypt(string plainText)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // A fresh random IV on each call makes equal plaintexts encrypt to different output.
            // The IV is stored in front of the ciphertext so Decrypt can recover it.
            aes.GenerateIV();
            byte[] iv = aes.IV;
            using (MemoryStream memory = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(memory, aes.CreateEncryptor(), (CryptoStreamMode)trjlba.toqqno(1)))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(data, trjlba.toqqno(0), data.Length);
                    // Writes the final padded block. Reading memory before this call would leave
                    // out the last block.
                    crypto.FlushFinalBlock();
                    // With the 16-byte AES IV and the default padding, 5 bytes of UTF-8 become 16
                    // bytes of ciphertext, so combined is 32 bytes long.
                    byte[] combined = new byte[iv.Length + memory.ToArray().Length];
                    Array.Copy(iv, combined, iv.Length);
                    Array.Copy(memory.ToArray(), trjlba.toqqno(0), combined, iv.Length, memory.ToArray().Length);
                    return combined;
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
            // Takes the leading IV-sized prefix off data. Input shorter than that prefix throws
            // from Array.Copy, and a wrong key or altered bytes typically fail with a
            // CryptographicException while reading.
            byte[] iv = new byte[aes.BlockSize / trjlba.toqqno(18)];
            Array.Copy(data, iv, iv.Length);
            aes.IV = iv;
            byte[] cipher = new byte[data.Length - iv.Length];
            Array.Copy(data, iv.Length, cipher, trjlba.toqqno(0), cipher.Length);
            using (MemoryStream memory = new MemoryStream(cipher))
            {
                using (CryptoStream crypto = new CryptoStream(memory, aes.CreateDecryptor(), (CryptoStreamMode)trjlba.toqqno(0)))
                {
                    using (StreamReader reader = new StreamReader(crypto))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
        }
    }
    public static string DecryptFromBase64(string base64)
    {
        return Decrypt(Convert.FromBase64String(base64));
    }
    /// <summary>
    /// Replacements run in dictionary enumeration order, and each one sees the results of the ones
    /// before it. So {"a":"b","b":"c"} can turn "a" into either "c" or "b", depending on that
    /// order.
    /// </summary>
    public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
    {
        using (Dictionary<string, string>.Enumerator enumerator = replacements.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<string, string> pair = enumerator.Current;
                text = text.Replace(pair.Key, pair.Value);
            }
        }
        return text;
    }
    /// <summary>
    /// Returns the marker when text lacks it, a second string when text contains the marker but
    /// does not end with it, and an empty string when text already ends with it.
    /// </summary>
    public static string GetMissingSuffix(string text)
    {
        if ((!text.Contains(trjlaz.toqqnl(15152)) ? 0 : 1) == 0)
        {
            return trjlaz.toqqnl(15152);
        }
        if ((!text.EndsWith(trjlaz.toqqnl(15152)) ? 0 : 1) == 0)
        {
            return trjlaz.toqqnl(15187);
        }
        return "";
    }
    private static readonly string EncryptionKey = trjlaz.toqqnl(15225);
    private static readonly string DataFolderName = trjlaz.toqqnl(15242);
}
