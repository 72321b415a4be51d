/*
 * Gathers static helpers: building and creating a data folder under the machine-wide application
 * data directory, detecting debugger, test-host, build and development-environment runs, small
 * string utilities, and AES encryption. The encryption output is the random IV followed by the
 * ciphertext. dsbtix and dsbtiz share the single base64 key field and this IV-prefix layout, so
 * data made by dsbtix or dsbtiy can be read back by dsbtiz or dsbtja. The other methods are
 * independent, and none keeps state between calls.
 */
namespace AlleNo.Extensions;

using System.Buffers;
using System.Buffers;
using System.Collections.Generic;
using System.Text;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using IronSoftware;
using System.Buffers;
using System.Collections.Generic;
using System.Text;
using System;
using System.IO;
using System.Security.Cryptography;

internal static class fhawnv
{
    private static readonly string EncryptionKey = "BASE64_AES_KEY_PLACEHOLDER";

    /// <summary>
    /// dsbtio uses this text as-is as the first folder under the base path.
    /// </summary>
    private static readonly string CompanyFolderName = "SXJvblNvZnR3YXJl";
    public static string dsbtio(List<string> folders)
    {
        string basePath;
        basePath =
    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);




        // The code falls back to the temp directory only when the base path exists and carries the
        // ReadOnly attribute. A missing base path is kept, and CreateDirectory below deals with
        // it.
        if (Directory.Exists(basePath))
        {
            if ((File.GetAttributes(basePath) & FileAttributes.ReadOnly) ==
                    FileAttributes.ReadOnly)
            {
                Logger.Log($"Could not find a valid writable path at '{basePath}'", ConsoleColor.Red);
                basePath = Path.GetTempPath();
                Logger.Log($"Falling back to temp path at '{basePath}'", ConsoleColor.Red);
            }
        }

        // For example, folders ["a", "b"] gives base\<CompanyFolderName>\a\b, and an empty list
        // gives base\<CompanyFolderName>.
        string folderPath = Path.Combine(basePath, CompanyFolderName);
        foreach (var part in folders)
        {
            folderPath = Path.Combine(folderPath, part);
        }

        if (Directory.Exists(folderPath))
        {
            return folderPath;
        }
        try
        {
            Directory.CreateDirectory(folderPath);
            return folderPath;
        }
        catch (Exception ex)
        {
            Logger.Log($"Could not create folder at '{folderPath}' " + "\r\n" +
                $"Exception: '{ex.Message}'", ConsoleColor.Red);
            // On failure the caller gets the bare temp path, not the requested subfolders under
            // it.
            basePath = Path.GetTempPath();
        }
        return basePath;
    }

    public static string dsbtip(string folder)
    {
        return dsbtio(new List<string> { folder });
    }

    /// <summary>
    /// Returns true under an attached debugger or when the app domain name ends with ".Tests", and
    /// false otherwise. The second log message is reached only if reading the domain name throws.
    /// </summary>
    public static bool dsbtiq()
    {
        if (Debugger.IsAttached)
        {
            Logger.Log($"IronXl is setting the license key via the 'preventRuntimeLicensing' property " + "\r\n" +
               $"Set the 'IsLicensed' flag to False to override", ConsoleColor.Red);
            return true;
        }
        try
        {
            return AppDomain.CurrentDomain.FriendlyName.EndsWith(".Tests", StringComparison.InvariantCulture);
        }
        catch
        {
        }

        Logger.Log($"It appears the IronXl is running on a Desktop or Development environment (IIS/Mono?)" + "\r\n" +
               $"Set the 'IsLicensed' flag to False to override", ConsoleColor.Red);
        return false;
    }

    /// <summary>
    /// The checks run in order and the first match returns true: an attached debugger, an
    /// MSBuild.exe or testhost process, ASPNETCORE_ENVIRONMENT or DOTNET_ENVIRONMENT equal to
    /// "Development" in any case, then IN_CONTAINER exactly "true" or the marker file existing.
    /// </summary>
    public static bool dsbtir()
    {
        if (Debugger.IsAttached)
        {
            return true;
        }
        try
        {
            if (AppDomain.CurrentDomain.FriendlyName.EndsWith("MSBuild.exe", StringComparison.InvariantCulture) ||
                    dsbtiw(AppDomain.CurrentDomain.FriendlyName, "testhost", StringComparison.InvariantCulture) ||
                    dsbtiw(Environment.CommandLine, "testhost", StringComparison.InvariantCulture))
            {
                return true;
            }
        }
        catch
        {
        }

        // An exception from the process checks above is swallowed, so the environment checks still
        // run.
        var aspNetCoreEnvironment = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
        var dotNetEnvironment = Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT");
        if (string.Equals(aspNetCoreEnvironment, "Development", StringComparison.InvariantCultureIgnoreCase) ||
                string.Equals(dotNetEnvironment, "Development", StringComparison.InvariantCultureIgnoreCase))
        {
            return true;
        }

        if (Environment.GetEnvironmentVariable("IN_CONTAINER") == "true" ||
                File.Exists("/_server/index.dev.js"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Matches a .nuget folder segment with either forward slashes or backslashes, so both path
    /// styles count.
    /// </summary>
    public static bool dsbtis(string path)
    {
        if (dsbtiw(path, "/.nuget/", StringComparison.InvariantCulture) ||
                dsbtiw(path, "\\.nuget\\", StringComparison.InvariantCulture))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Replaces only the first match: ("a.b.c", ".", "-") gives "a-b.c". With no match the source
    /// comes back unchanged.
    /// </summary>
    public static string dsbtit(string
                                 source, string oldValue, string newValue)
    {
        int index = source.IndexOf(oldValue, StringComparison.InvariantCulture);
        if (index >= 0)
        {
            return source.Substring(0, index) + newValue +
            source.Substring(index + oldValue.Length);
        }

        return source;
    }

    /// <summary>
    /// For example, " my key " becomes "MY-KEY". Trimming happens before spaces turn into hyphens,
    /// so only inner spaces become hyphens.
    /// </summary>
    public static string dsbtiu(this string text)
    {
        return text.ToUpperInvariant().Trim().Replace(" ", "-");
    }

    public static string dsbtiv(double
                       number)
    {
        string result;
        // Passes the eight raw bytes of the double, in the machine's byte order, to fhawnl.jgbxsr.
        result = fhawnl.jgbxsr(BitConverter.GetBytes(number), false);
        return result;
    }

    /// <summary>
    /// Tests for a substring using a comparison the caller chooses. A null value throws
    /// ArgumentNullException before any search.
    /// </summary>
    public static bool dsbtiw(this string
                       source, string value, StringComparison comparison)
    {
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }

        return source.IndexOf(value, comparison) != -1;
    }

    public static byte[] dsbtix(string plainText)
    {
        byte[] iv;
        byte[] result;
        using (Aes aes = Aes.Create())
        {
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // A fresh random IV on each call means the same text encrypts differently each time,
            // so the IV is stored in front of the output for dsbtiz to read.
            aes.GenerateIV();
            iv = aes.IV;
            using (var memoryStream = new MemoryStream())
            {
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(plainBytes, 0, plainBytes.Length);
                    // Flushes the last padded block. With the default PKCS7 padding a 5-byte text
                    // yields 16 cipher bytes, so the result is 16 IV bytes plus 16, 32 in all.
                    cryptoStream.FlushFinalBlock();
                }

                byte[] combined;
                combined = new byte[iv.Length + memoryStream.ToArray().Length];
                Array.Copy(iv, combined, iv.Length);
                Array.Copy(memoryStream.ToArray(), 0, combined, iv.Length, memoryStream.ToArray().Length);
                result = combined;
            }
        }

        return result;
    }

    public static string dsbtiy(string plainText)
    {
        return Convert.ToBase64String(dsbtix(plainText));
    }

    public static string dsbtiz(byte[] cipherData)
    {
        byte[] iv;
        byte[] cipherBytes;
        string plainText;
        using (Aes aes = Aes.Create())
        {
            aes.Key = Convert.FromBase64String(EncryptionKey);
            // AES has a 128-bit block size, so the first 16 bytes are taken as the IV and the rest
            // as ciphertext. Input shorter than 16 bytes makes the array size negative, and the
            // allocation throws.
            iv = new byte[aes.BlockSize / 8];
            cipherBytes = new byte[cipherData.Length - iv.Length];
            Array.Copy(cipherData, iv, iv.Length);
            Array.Copy(cipherData, iv.Length, cipherBytes, 0, cipherBytes.Length);
            aes.IV = iv;
            using (var memoryStream = new MemoryStream(cipherBytes))
            {
                using (var cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                {
                    // StreamReader decodes as UTF-8 by default, which matches the encoding dsbtix
                    // used.
                    using (var reader = new StreamReader(cryptoStream))
                    {
                        plainText = reader.ReadToEnd();
                    }
                }
            }
        }

        return plainText;
    }

    public static string dsbtja(string cipherText)
    {
        return dsbtiz(Convert.FromBase64String(cipherText));
    }

    public static string dsbtjb(
        this string text, Dictionary<string, string> replacements)
    {
        // Replacements run one after another in the dictionary's enumeration order, so a later
        // pair also acts on text an earlier one produced. If "a"→"b" runs before "b"→"c", then "a"
        // ends as "c".
        foreach (var pair in replacements)
        {
            text = text.Replace(pair.Key, pair.Value);
        }

        return text;
    }

    public static string dsbtjc(string path)
    {
        // There are three outcomes: no "jspaths" anywhere gives "jspaths", containing it but not
        // at the end gives "jshelpers", and ending with it gives an empty string. Both checks are
        // case-sensitive.
        if (!path.Contains("jspaths"))
        {
            return "jspaths";
        }

        if (!path.EndsWith("jspaths"))
        {
            return "jshelpers";
        }

        return "";
    }

    public static string dsbtjd(string name)
    {
        string[] parts = name.Split('-');
        // Names with fewer than four hyphen-separated parts come back unchanged.
        if (parts.Length < 4)
        {
            return name;
        }

        // Keeps the first part and the last two, drops any middle parts, strips both prefixes from
        // each kept part and joins them with backslashes. For example, "a-b-c-d-e" gives "a\d\e",
        // and "saasjs-x-y-z" gives "\y\z".
        string[] shortParts = new string[3];
        shortParts[0] = parts[0].Trim().Replace("saasjs", "").Replace("saasruntime", "");
        shortParts[1] = parts[parts.Length - 2].Trim().Replace("saasjs", "").Replace("saasruntime", "");
        shortParts[2] = parts[parts.Length - 1].Trim().Replace("saasjs", "").Replace("saasruntime", "");
        string[] joined = shortParts;
        return string.Join("\\", joined);
    }
}
