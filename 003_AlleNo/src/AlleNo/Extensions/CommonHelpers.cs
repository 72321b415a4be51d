/*
 * Shared helpers for working folders, string handling and reversible encryption. GetTempDir builds
 * a nested folder under a configured or system temp root, falling back to the bare temp path when
 * the root is hidden or creation fails. Encrypt and Decrypt form a pair: Encrypt writes a fresh IV
 * ahead of AES ciphertext under a fixed key, and Decrypt splits that IV off again, so the base64
 * wrappers only round-trip with each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions;

internal static class CommonHelpers
{
    private static readonly string ajlobi = "nC1uJR8yEuT8/XOufHmkaqGeR65p8lL0U3te30dbqDw=";
    private static readonly string ajlobj = ".ironsoftware";

    public static string GetTempDir(List<string> ajloil)
    {
        // An unset or empty variable falls back to the system temp path.
        var tempDir = Environment.GetEnvironmentVariable("IRONSOFTWARE_LOCALDATA");
        if (string.IsNullOrEmpty(tempDir)) tempDir = Path.GetTempPath();

        // A missing override root is not rejected here; CreateDirectory below creates it.
        if (Directory.Exists(tempDir))
        {
            var hidden = (File.GetAttributes(tempDir) & FileAttributes.Hidden) == FileAttributes.Hidden;
            if (hidden)
            {
                IronSoftware.Logger.Log($"IRONSOFTWARE_LOCALDATA is set to {tempDir}, which has the hidden attribute set; cannot write to this location.", ConsoleColor.DarkYellow);
                tempDir = Path.GetTempPath();
                IronSoftware.Logger.Log($"Will perform IO at {tempDir} instead.", ConsoleColor.DarkYellow);
            }
        }

        var path = Path.Combine(tempDir, ajlobj);
        // Each segment nests one level deeper, e.g. {"a","b"} gives root/fixed-folder/a/b.
        foreach (var s in ajloil)
        {
            path = Path.Combine(path, s);
        }

        if (Directory.Exists(path)) return path;
        try
        {
            Directory.CreateDirectory(path);
            return path;
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log($"Cannot create logging directory {path}: " + ex.Message + " Will perform IO at the temp directory instead.", ConsoleColor.DarkYellow);
            // Returns the bare temp root rather than the nested path, so callers then work in a
            // different folder than the one they asked for.
            return Path.GetTempPath();
        }
    }

    public static string GetTempDir(string ajloi)
    {
        return GetTempDir(new List<string> { ajloi });
    }

    public static bool IsMacOs(string str)
    {
        return Contains(str, "Mac OS", StringComparison.InvariantCultureIgnoreCase) ||
               Contains(str, "macos", StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Only the first case-insensitive match is replaced, e.g. Replace("aXbx","x","-") gives
    /// "a-bx".
    /// </summary>
    public static string Replace(string inputString, string searchStr, string newVal)
    {
        var index = inputString.IndexOf(searchStr, StringComparison.InvariantCultureIgnoreCase);
        if (index >= 0)
        {
            return inputString.Substring(0, index) + newVal + inputString.Substring(index + searchStr.Length);
        }

        return inputString;
    }

    public static string SanitizeExcelUnits(this string s)
    {
        // Upper-casing first lets the DOLLARS replacement match any input casing.
        return s.ToUpperInvariant().Trim().Replace("DOLLARS", "DOLLAR");
    }

    public static string GetDoubleHex(double d)
    {
        return BitConverter.GetBytes(d).ByteArrayToHexString(false);
    }

    public static bool Contains(this string text, string value, StringComparison comparisonType)
    {
        // A null value throws here; a null text throws from IndexOf instead.
        if (value == null)
            throw new ArgumentNullException("str");
        return text.IndexOf(value, comparisonType) != -1;
    }

    public static byte[] Encrypt(string s)
    {
        using Aes? aes = Aes.Create();
        aes.Key = Convert.FromBase64String(ajlobi);
        // A new IV per call makes the same input encrypt to different bytes each time.
        aes.GenerateIV();
        var iv = aes.IV;
        using var memoryStream = new MemoryStream();
        using var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write);
        var stringBytes = Encoding.UTF8.GetBytes(s);
        cryptoStream.Write(stringBytes, 0, stringBytes.Length);
        cryptoStream.FlushFinalBlock();
        // Layout is IV (16 bytes for AES) then ciphertext, which Decrypt depends on.
        var encrypted = new byte[iv.Length + memoryStream.ToArray().Length];
        Array.Copy(iv, encrypted, iv.Length);
        Array.Copy(memoryStream.ToArray(), 0, encrypted, iv.Length, memoryStream.ToArray().Length);
        return encrypted;
    }

    public static string EncryptToString(string s)
    {
        var encrypted = Encrypt(s);
        return Convert.ToBase64String(encrypted);
    }

    public static string Decrypt(byte[] encrypted)
    {
        using Aes? aes = Aes.Create();
        aes.Key = Convert.FromBase64String(ajlobi);

        // BlockSize is in bits, so 128 / 8 gives the 16-byte IV that Encrypt wrote first.
        var iv = new byte[aes.BlockSize / 8];
        Array.Copy(encrypted, iv, iv.Length);

        var inputBytes = new byte[encrypted.Length - iv.Length];
        Array.Copy(encrypted, iv.Length, inputBytes, 0, inputBytes.Length);

        aes.IV = iv;
        using var memoryStream = new MemoryStream(inputBytes);
        using var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read);
        using var streamReader = new StreamReader(cryptoStream);
        // Encrypt wrote UTF-8, which StreamReader reads by default.
        var s = streamReader.ReadToEnd();
        return s;
    }

    public static string DecryptString(string encrypted)
    {
        // Input must be base64 as produced by EncryptToString.
        return Decrypt(Convert.FromBase64String(encrypted));
    }
}
