/*
 * Collects static helpers for folder paths, run-mode checks, text handling and symmetric
 * encryption. GetPrivateDirectory builds a nested folder under local app data, or under the temp
 * path if that is read-only. EncryptToBytes and DecryptBytes share one fixed key and one layout,
 * with the random IV stored in front of the ciphertext; the Base64 methods only wrap these byte
 * forms. The other methods are separate string utilities that share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using IronSoftware;

namespace AlleNo.Extensions;

/// <summary>
/// Provides a set of static helper methods.
/// </summary>
internal static class InternalHelpers
{
    /// <summary>
    /// Base64 text that is decoded into the AES key on every encrypt and decrypt call; both
    /// directions must use this same value or decryption fails.
    /// </summary>
    private static readonly string EncryptionKey = "hKgEOt7+AH3SLGoZDM2QSGWNx7F9YFiAMlH+nyckNpo=";
    private static readonly string RootFolderName = "Iron";

    /// <summary>
    ///     Returns a directory path named for the project, in the places
    ///     like Temp or AppData directories are.
    /// </summary>
    /// <param name="subDirectories">List of sub-directory names.</param>
    /// <returns>
    ///     System.String containing the absolute path to the folder.
    /// </returns>
    public static string GetPrivateDirectory(List<string> subDirectories)
    {
        #region Check Local AppData directory

        string baseDirectory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        // A read-only local app data folder sends the method to the system temp path instead; if
        // the folder does not exist, the check is skipped and its path is still used.
        if (Directory.Exists(baseDirectory) &&
            (File.GetAttributes(baseDirectory) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
        {
            Logger.Log("Error getting '" + baseDirectory + "' private directory.", ConsoleColor.DarkYellow);
            baseDirectory = Path.GetTempPath();
            Logger.Log("Default to retrieving '" + baseDirectory + "' directory.", ConsoleColor.DarkYellow);
        }

        #endregion

        var directory = Path.Combine(baseDirectory, RootFolderName);
        // Names are appended in list order, so {"a", "b"} gives base/Iron/a/b, and an empty list
        // leaves base/Iron.
        subDirectories.ForEach(subDirectory => { directory = Path.Combine(directory, subDirectory); });

        if (Directory.Exists(directory))
            // A directory exists, even a single node, return it.
            return directory;
        try
        {
            Directory.CreateDirectory(directory);
        }
        catch (Exception exception)
        {
            Logger.Log(
                "Error creating '" + directory + " directory for private IronPdf nodes. Exception Message: " +
                exception.Message + "' directory.", ConsoleColor.DarkYellow);
            // On failure the caller gets the bare temp path rather than a folder inside it, so the
            // result may lack the requested sub-directories.
            return Path.GetTempPath();
        }

        return directory;
    }

    public static string GetPrivateDirectory(string subDirectory)
    {
        return GetPrivateDirectory(new List<string> { subDirectory });
    }

    public static bool IsDebugOrUnitTestMode()
    {
        // An attached debugger counts as debug mode before the test host name is checked.
        if (System.Diagnostics.Debugger.IsAttached)
        {
            Logger.Log("Debugger Attached", ConsoleColor.DarkYellow);
            return true;
        }

        try
        {
            // Case-sensitive suffix match on the process's app domain name; any exception while
            // reading it is treated as not being under test.
            return AppDomain.CurrentDomain.FriendlyName.EndsWith("vstesthost.exe",
                StringComparison.InvariantCulture); //Visual Studio Runner
        }
        catch
        {
            Logger.Log("Error JustUnitTestMode", ConsoleColor.DarkYellow);
            return false;
        }
    }

    public static bool IsKnownToolName(string name)
    {
        // Both checks are case-sensitive, so "Dotnet" does not match.
        return name.ContainsString("dotnet", StringComparison.InvariantCulture) ||
               name.ContainsString("datagrip", StringComparison.InvariantCulture);
    }

    public static string ReplaceFirst(string text, string search, string replacement)
    {
        // Only the first match is replaced: ("a-b-c", "-", "+") gives "a+b-c"; when there is no
        // match, text comes back unchanged.
        var index = text.IndexOf(search, StringComparison.InvariantCulture);
        return index >= 0 ? text.Substring(0, index) + replacement + text.Substring(index + search.Length) : text;
    }

    /// <summary>
    ///     Converts given string to all uppercase letters.
    /// </summary>
    /// <param name="text">The string to convert.</param>
    /// <returns>
    ///     A copy of text with all characters in uppercase.
    ///     This is the result of calling ToUpperInvariant, Trim and Replace("/", "-").
    /// </returns>
    public static string ToNormalizedUpper(this string text)
    {
        // " a/b " becomes "A-B".
        return text.ToUpperInvariant().Trim().Replace("/", "-");
    }

    public static string FormatDoubleBytes(double value)
    {
        // Passes the double's bytes, in the machine's native byte order, to qmdzgl.lukeqy with
        // false.
        return qmdzgl.lukeqy(BitConverter.GetBytes(value), false);
    }

    public static bool ContainsString(this string text, string value, StringComparison comparison)
    {
        if (value == null) throw new ArgumentNullException("value");
        // True when IndexOf finds value; an empty value matches at index 0 and so returns true.
        return text.IndexOf(value, comparison) == -1 == false;
    }

    public static byte[] EncryptToBytes(string plainText)
    {
        using var aesAlgo = Aes.Create();
        aesAlgo.Key = Convert.FromBase64String(EncryptionKey);
        // A new IV on each call makes repeated encryptions of the same text differ; DecryptBytes
        // recovers the IV from the front of the output.
        aesAlgo.GenerateIV();
        var iv = aesAlgo.IV;
        using var memoryStream = new MemoryStream();
        using var cryptoStream = new CryptoStream(memoryStream, aesAlgo.CreateEncryptor(),
            CryptoStreamMode.Write);
        var plainBytes = Encoding.UTF8.GetBytes(plainText);
        cryptoStream.Write(plainBytes, 0, plainBytes.Length);
        // Writes the padded last block into memoryStream; reading the stream before this would
        // give truncated ciphertext.
        cryptoStream.FlushFinalBlock();
        // Layout is the 16-byte IV followed by the ciphertext, so 5 bytes of UTF-8 pad to one
        // 16-byte block and the result is 32 bytes.
        var combinedEncryptedBytes = new byte[iv.Length + memoryStream.ToArray().Length];
        Array.Copy(iv, combinedEncryptedBytes, iv.Length);
        Array.Copy(memoryStream.ToArray(), 0, combinedEncryptedBytes, iv.Length, memoryStream.ToArray().Length);
        return combinedEncryptedBytes;
    }

    public static string EncryptToBase64(string plainText)
    {
        return Convert.ToBase64String(EncryptToBytes(plainText));
    }

    public static string DecryptBytes(byte[] encryptedData)
    {
        using var aesAlgo = Aes.Create();
        aesAlgo.Key = Convert.FromBase64String(EncryptionKey);
        // BlockSize is 128 bits, so the first 16 bytes are taken as the IV; shorter input makes
        // Array.Copy throw.
        var iv = new byte[aesAlgo.BlockSize / 8];
        Array.Copy(encryptedData, iv, iv.Length);
        aesAlgo.IV = iv;
        var encryptedTextBytes = new byte[encryptedData.Length - iv.Length];
        Array.Copy(encryptedData, iv.Length, encryptedTextBytes, 0, encryptedTextBytes.Length);
        using var memoryStream = new MemoryStream(encryptedTextBytes);
        using var cryptoStream =
            new CryptoStream(memoryStream, aesAlgo.CreateDecryptor(), CryptoStreamMode.Read);
        // StreamReader reads UTF-8 by default, which matches the Encoding.UTF8 used when
        // encrypting.
        using var streamReader = new StreamReader(cryptoStream);
        return streamReader.ReadToEnd();
    }

    public static string DecryptBase64(string encryptedText)
    {
        return DecryptBytes(Convert.FromBase64String(encryptedText));
    }

    public static string ReplaceAll(this string text, Dictionary<string, string> replacements)
    {
        // Each replacement works on the previous result in dictionary order, so a later key can
        // match text that an earlier value introduced.
        foreach (var kvp in replacements) text = text.Replace(kvp.Key, kvp.Value);

        return text;
    }

    public static string GetParenthesis(string text)
    {
        // Gives "(" when text has no opening parenthesis, "" when text ends with one, and ")"
        // otherwise, for example ")" for "f(x".
        return !text.Contains("(") ? "(" : !text.EndsWith("(") ? ")" : "";
    }

    public static string ShortenCommaList(string text)
    {
        var parts = text.Split(',');

        // Text with three or fewer comma parts is returned untouched.
        if (parts.Length < 4) return text;

        // Keeps the first, second-to-last and last parts, trimmed and without parentheses, so "(a,
        // b, c, d)" becomes "a, c, d".
        var selected = new[]
        {
            parts[0].Trim().Replace("(", "").Replace(")", ""),
            parts[parts.Length - 2].Trim().Replace("(", "").Replace(")", ""),
            parts[parts.Length - 1].Trim().Replace("(", "").Replace(")", "")
        };
        return string.Join(", ", selected);
    }
}
