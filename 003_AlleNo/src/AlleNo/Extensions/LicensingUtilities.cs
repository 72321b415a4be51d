/*
 * Static helpers for licensing code: finding or creating a per-user application folder, detecting
 * debug or development runs, small string utilities, and AES encryption with a key held in a
 * static field. Encrypt and Decrypt share one byte layout, a fresh IV followed by the ciphertext,
 * so data from Encrypt carries its own IV and only the key must match. The Base64 methods wrap
 * those two for storing text. Strings and numeric constants are fetched through lookup calls
 * rather than written inline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Babel.Licensing;
using Polly;

namespace AlleNo.Extensions;

internal static class LicensingUtilities
{
    /// <summary>
    /// Must be Base64 text of a valid AES key length, because both Encrypt and Decrypt pass it to
    /// Convert.FromBase64String and then aes.Key. Changing it makes earlier ciphertext unreadable.
    /// </summary>
    private static readonly string? EncryptionKey = nknuvr.gpkltt(29874);

    private static readonly string? AppFolderName = nknuvr.gpkltt(29855);

    /// <summary>
    /// Builds the path as base, then AppFolderName, then each subfolder in list order, so ["a","b"]
    /// gives base/app/a/b. An existing folder is returned as is. If creation fails, the error is
    /// logged and the bare temp path is returned instead of the requested subpath.
    /// </summary>
    public static string? GetOrCreateAppDataFolder(List<string> subFolders)
    {
        string? result = default(string);
        string baseFolder = Environment.GetFolderPath((Environment.SpecialFolder)nknuvs.gpkltw(1061));
        if (Directory.Exists(baseFolder))
        {
            FileAttributes fileAttributes = File.GetAttributes(baseFolder);
            // When the masked attribute flag is set on the base folder, the system temp path
            // becomes the base for the whole result.
            if ((fileAttributes & (FileAttributes)nknuvs.gpkltw(1)) == (FileAttributes)nknuvs.gpkltw(1))
            {
                IronSoftware.Logger.Log(nknuvr.gpkltt(30229) + baseFolder + nknuvr.gpkltt(30209), (ConsoleColor)nknuvs.gpkltw(4));
                baseFolder = Path.GetTempPath();
                IronSoftware.Logger.Log(nknuvr.gpkltt(30320) + baseFolder + nknuvr.gpkltt(30328), (ConsoleColor)nknuvs.gpkltw(4));
            }
        }
        string folder = Path.Combine(baseFolder, AppFolderName);
        foreach (string item in subFolders)
        {
            folder = Path.Combine(folder, item);
        }
        if (Directory.Exists(folder))
        {
            return folder;
        }
        try
        {
            Directory.CreateDirectory(folder);
            IronSoftware.Logger.Log(nknuvr.gpkltt(30334) + folder + nknuvr.gpkltt(30328), (ConsoleColor)nknuvs.gpkltw(4));
            result = folder;
        }
        catch (Exception ex)
        {
            IronSoftware.Logger.Log(nknuvr.gpkltt(30290) + folder + nknuvr.gpkltt(30287) + ex.Message + nknuvr.gpkltt(30328), (ConsoleColor)nknuvs.gpkltw(4));
            result = Path.GetTempPath();
        }
        return result;
    }

    public static string? GetOrCreateAppDataFolder(string subFolder)
    {
        return GetOrCreateAppDataFolder(new List<string> { subFolder });
    }

    /// <summary>
    /// A debugger being attached returns the lookup-derived result at once. Otherwise the process's
    /// app domain name is checked for a suffix marker. If reading the name throws, the error is
    /// logged and a lookup-derived fallback is returned.
    /// </summary>
    public static bool IsDebugMode()
    {
        if (System.Diagnostics.Debugger.IsAttached)
        {
            IronSoftware.Logger.Log(nknuvr.gpkltt(30628), (ConsoleColor)nknuvs.gpkltw(4));
            return nknuvs.gpkltw(1) != 0;
        }
        bool result;
        try
        {
            result = AppDomain.CurrentDomain.FriendlyName.EndsWith(nknuvr.gpkltt(30617), (StringComparison)nknuvs.gpkltw(5));
        }
        catch
        {
            IronSoftware.Logger.Log(nknuvr.gpkltt(30596), (ConsoleColor)nknuvs.gpkltw(4));
            return nknuvs.gpkltw(0) != 0;
        }
        return result;
    }

    /// <summary>
    /// Checks run in order and the first match returns early: debugger, app domain name suffix or
    /// contained text, command line text, two environment variables, a third variable, and finally
    /// a file's existence. Exceptions from the name and command-line checks are swallowed, so the
    /// environment checks still run.
    /// </summary>
    public static bool IsDevelopmentEnvironment()
    {
        if (System.Diagnostics.Debugger.IsAttached)
        {
            return nknuvs.gpkltw(1) != 0;
        }
        try
        {
            if (AppDomain.CurrentDomain.FriendlyName.EndsWith(nknuvr.gpkltt(30697), (StringComparison)nknuvs.gpkltw(5)) || ContainsText(AppDomain.CurrentDomain.FriendlyName, nknuvr.gpkltt(30676), (StringComparison)nknuvs.gpkltw(5)) || ContainsText(Environment.CommandLine, nknuvr.gpkltt(30676), (StringComparison)nknuvs.gpkltw(5)))
            {
                return nknuvs.gpkltw(1) != 0;
            }
        }
        catch
        {
        }
        string? firstVariable = Environment.GetEnvironmentVariable(nknuvr.gpkltt(30685));
        string? environmentVariable = Environment.GetEnvironmentVariable(nknuvr.gpkltt(30516));
        // The static string.Equals accepts nulls, so an unset variable simply fails to match
        // instead of throwing.
        if (string.Equals(firstVariable, nknuvr.gpkltt(30507), (StringComparison)nknuvs.gpkltw(6)) || string.Equals(environmentVariable, nknuvr.gpkltt(30507), (StringComparison)nknuvs.gpkltw(6)))
        {
            return nknuvs.gpkltw(1) != 0;
        }
        // The == string comparison is ordinal and case-sensitive, unlike the checks above, which
        // take a looked-up StringComparison.
        if (Environment.GetEnvironmentVariable(nknuvr.gpkltt(30482)) == nknuvr.gpkltt(30478) || File.Exists(nknuvr.gpkltt(30579)))
        {
            return nknuvs.gpkltw(1) != 0;
        }
        return nknuvs.gpkltw(0) != 0;
    }

    public static bool ContainsAnyMarker(string text)
    {
        if (ContainsText(text, nknuvr.gpkltt(30591), (StringComparison)nknuvs.gpkltw(5)) || ContainsText(text, nknuvr.gpkltt(30569), (StringComparison)nknuvs.gpkltw(5)))
        {
            return nknuvs.gpkltw(1) != 0;
        }
        return false;
    }

    /// <summary>
    /// Only the first occurrence is replaced: "a-b-c" with "-" → "+" gives "a+b-c". Text without a
    /// match comes back unchanged. An empty search string matches at index 0, so the replacement is
    /// prepended.
    /// </summary>
    public static string? ReplaceFirst(string text, string search, string replacement)
    {
        int num = text.IndexOf(search, (StringComparison)nknuvs.gpkltw(5));
        if (num >= nknuvs.gpkltw(0))
        {
            return text.Substring(nknuvs.gpkltw(0), num) + replacement + text.Substring(num + search.Length);
        }
        return text;
    }

    /// <summary>
    /// A null receiver throws NullReferenceException at ToUpperInvariant. Trimming happens after
    /// upper-casing, and the substring replacement runs last.
    /// </summary>
    public static string? NormalizeKey(this string? text)
    {
        return text.ToUpperInvariant().Trim().Replace(nknuvr.gpkltt(30558), nknuvr.gpkltt(30556));
    }

    public static string? ToByteString(double value)
    {
        // BitConverter yields the double's eight bytes in the machine's byte order, so the text
        // can differ between little- and big-endian hosts.
        return nknusa.dkmuhx(BitConverter.GetBytes(value), nknuvs.gpkltw(0) != 0);
    }

    public static bool ContainsText(this string? text, string? value, StringComparison comparison)
    {
        // A null value throws ArgumentNullException. A null text throws NullReferenceException
        // from IndexOf.
        if (value == null)
        {
            throw new ArgumentNullException(nknuvr.gpkltt(30530));
        }
        return (text.IndexOf(value, comparison) == -1 ? 1 : 0) == nknuvs.gpkltw(0);
    }

    public static byte[]? Encrypt(string plainText)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // Each call gets a new random IV, so the same plain text encrypts to different bytes
            // every time.
            aes.GenerateIV();
            byte[] iv = aes.IV;
            using MemoryStream memoryStream = new MemoryStream();
            using CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), (CryptoStreamMode)nknuvs.gpkltw(1));
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            cryptoStream.Write(bytes, nknuvs.gpkltw(0), bytes.Length);
            // FlushFinalBlock writes the padded final block. Without it, the memory stream would
            // miss the tail of the ciphertext.
            cryptoStream.FlushFinalBlock();
            byte[] result = new byte[iv.Length + memoryStream.ToArray().Length];
            Array.Copy(iv, result, iv.Length);
            Array.Copy(memoryStream.ToArray(), nknuvs.gpkltw(0), result, iv.Length, memoryStream.ToArray().Length);
            return result;
        }
    }

    public static string EncryptToBase64(string plainText)
    {
        return Convert.ToBase64String(Encrypt(plainText));
    }

    public static string? Decrypt(byte[] cipherData)
    {
        string result = default(string);
        using Aes aes = Aes.Create();
        aes.Key = Convert.FromBase64String(EncryptionKey);
        // The IV length comes from BlockSize divided by a looked-up value. It must equal the IV
        // length that Encrypt prepended, or every byte after it is misaligned.
        byte[] iv = new byte[aes.BlockSize / nknuvs.gpkltw(28)];
        // Input shorter than the IV length makes Array.Copy throw. A wrong key or altered bytes
        // can surface as a CryptographicException when the stream is read.
        Array.Copy(cipherData, iv, iv.Length);
        aes.IV = iv;
        byte[] cipherBytes = new byte[cipherData.Length - iv.Length];
        Array.Copy(cipherData, iv.Length, cipherBytes, nknuvs.gpkltw(0), cipherBytes.Length);
        using MemoryStream stream = new MemoryStream(cipherBytes);
        using CryptoStream cryptoStream = new CryptoStream(stream, aes.CreateDecryptor(), (CryptoStreamMode)nknuvs.gpkltw(0));
        using StreamReader streamReader = new StreamReader(cryptoStream);
        result = streamReader.ReadToEnd();
        return result;
    }

    public static string DecryptFromBase64(string cipherText)
    {
        return Decrypt(Convert.FromBase64String(cipherText));
    }

    /// <summary>
    /// Pairs are applied in dictionary enumeration order, each one to the previous result, so a
    /// later key can match text inserted by an earlier replacement. An empty dictionary returns the
    /// text unchanged.
    /// </summary>
    public static string? ReplaceAll(this string? text, Dictionary<string, string> replacements)
    {
        foreach (KeyValuePair<string, string> item in replacements)
        {
            text = text.Replace(item.Key, item.Value);
        }
        return text;
    }

    /// <summary>
    /// Returns the looked-up marker when the text lacks it, and a second string when the text
    /// contains it but does not end with it. Returns empty when the text already ends with it.
    /// </summary>
    public static string ResolveMarker(string text)
    {
        if (!text.Contains(nknuvr.gpkltt(30532)))
        {
            return nknuvr.gpkltt(30532);
        }
        if (!text.EndsWith(nknuvr.gpkltt(30532)))
        {
            return nknuvr.gpkltt(30538);
        }
        return "";
    }

    public static string? CondenseSegments(string text)
    {
        string[] parts = text.Split(new char[1] { (char)nknuvs.gpkltw(63) });
        // Inputs that split into fewer parts than the threshold are returned untouched.
        if (parts.Length < nknuvs.gpkltw(7))
        {
            return text;
        }
        // Three slots are filled, from the first part and from parts counted back from the end,
        // each trimmed and stripped of two substrings. Any slot left unassigned stays null, which
        // string.Join renders as an empty string.
        string[] value = new string[nknuvs.gpkltw(6)];
        value[nknuvs.gpkltw(0)] = parts[nknuvs.gpkltw(0)].Trim().Replace(nknuvr.gpkltt(30536), "")
            .Replace(nknuvr.gpkltt(30542), "");
        value[nknuvs.gpkltw(1)] = parts[parts.Length - nknuvs.gpkltw(5)].Trim().Replace(nknuvr.gpkltt(30536), "")
            .Replace(nknuvr.gpkltt(30542), "");
        value[nknuvs.gpkltw(5)] = parts[parts.Length - nknuvs.gpkltw(1)].Trim().Replace(nknuvr.gpkltt(30536), "")
            .Replace(nknuvr.gpkltt(30542), "");
        return string.Join(nknuvr.gpkltt(30540), value);
    }
}
