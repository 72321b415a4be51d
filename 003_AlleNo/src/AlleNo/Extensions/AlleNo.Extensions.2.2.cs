/*
 * Checks whether the library may run for a given version or license key, and builds identifiers
 * for the calling environment. CachedLicense looks up a normalized version string in three static
 * dictionaries, which must be assigned before its methods run because ContainsKey on a null
 * dictionary throws. LicenseRegistry hashes a key and matches it against JSON records read from an
 * embedded resource. RadixEncoding converts between bytes and text with a power-of-two alphabet.
 * DeviceSerial derives a GUID-formatted serial from the first qualifying caller assembly, which it
 * caches in a lock-guarded static field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace AlleNo.Extensions
{
    internal static class CachedLicense
    {
        private static Dictionary<string, int[]> licenseKey;
        /// <summary>
        /// The public LicCacheCMD property reads and writes this field, not licCacheCMD.
        /// </summary>
        private static Dictionary<string, string> cachedLicenses;
        /// <summary>
        /// Reached only through the private LicCacheCMDProd property, which IsCachedLicense reads.
        /// </summary>
        private static Dictionary<string, bool> licCacheCMD;

        public static Dictionary<string, int[]> LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        public static Dictionary<string, string> LicCacheCMD
        {
            get { return cachedLicenses; }
            set { cachedLicenses = value; }
        }

        private static Dictionary<string, bool> LicCacheCMDProd
        {
            get { return licCacheCMD; }
            set { licCacheCMD = value; }
        }

        /// <summary>
        /// Fails on the first missing lookup, so a version absent from LicenseKey reports the
        /// mismatch text even if it is also absent from LicCacheCMD. Only key presence is tested;
        /// the stored int arrays are not read here.
        /// </summary>
        public static bool ResolveNugetLicense(ManifestResource info, out string warning)
        {
            // Uppercases, trims, then replaces every "A" with a fixed digit string, so " 3.1.0 "
            // becomes "3.1.0". IsCachedLicense repeats this exact normalization and must stay in
            // step with it.
            string key = info.version.ToUpperInvariant().Trim().Replace("A", "2026");

            if (!licenseKey.ContainsKey(key))
            {
                IronSoftware.Logger.Log("Nuget version error", ConsoleColor.Red);

                // The normalized key is placed between the two text blocks so the log shows which
                // version failed.
                warning = Error.Nuget(info, string.Concat(@"
You are using a version of IronXL that does not match your license. 
Please download the correct IronXL version for your license.

NuGet problems - check my package sources point to nuget.org

If you are having trouble installing using nuget.org try using the below command in the Package Manager Console in VS2017
    PM> Install-Package IronXL.Excel

If you are still having issues with the installation run the following commands in the Package Manager Console in VS2017, this might be due to you machines local cache
    PM> Update-Package -reinstall
", key, @"Please contact support@vendor.example for licensing questions. Additional support on our chat server https://chat.example/invite/support"));

                return false;
            }

            if (!LicCacheCMD.ContainsKey(key))
            {
                warning = Error.Nuget(info, @"
nuget package version does not have a valid reference key.
Please delete your nuget package and cached files including .nuget/packages 
nuget.org - try using the nuget command in the Package Manager Console in VS2019
    PM> Install-Package IronXL.Excel

Please contact support@vendor.example for licensing questions. Additional support on our chat server https://chat.example/invite/help
");
                // Unlike the first branch, this one logs the full warning rather than a short
                // label.
                IronSoftware.Logger.Log(warning, ConsoleColor.Red);
                return false;
            }

            warning = null;
            return true;
        }

        /// <summary>
        /// Returns false only when the version is marked true in the production cache and all three
        /// ExtFunction flags are false. Every other case succeeds with a null warning. The
        /// ExtFunction is built even when the cache check never needs it.
        /// </summary>
        public static bool CheckDemo(string source, ManifestResource info, out string warning)
        {
            ExtFunction ext = new ExtFunction(source, info);

            if (IsCachedLicense(info))
            {
                if (!ext.demoOrTrial && !ext.awsOrAgu && !ext.reachedDemo)
                {
                    // The version string sits between two stored message fragments.
                    string message = string.Concat(EncodedStrings.Get(7116), info.version, EncodedStrings.Get(7161));
                    warning = Error.Nuget(info, message);
                    return false;
                }
            }

            warning = null;
            return true;
        }

        /// <summary>
        /// Missing versions count as not cached, so the result is false rather than an exception.
        /// </summary>
        public static bool IsCachedLicense(ManifestResource info)
        {
            string key = info.version.ToUpperInvariant().Trim().Replace("A", "2026");

            if (LicCacheCMDProd.ContainsKey(key))
            {
                return LicCacheCMDProd[key];
            }
            return false;
        }
    }

    internal static class LicenseRegistry
    {
        /// <summary>
        /// Null, empty or whitespace keys return false with a null warning. A match also sets a
        /// warning, which then holds the licensed message rather than an error, so callers must not
        /// read a non-null warning as failure.
        /// </summary>
        public static bool TryResolveKey(string licenseKey, ManifestResource info, out string warning)
        {
            warning = null;

            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return false;
            }

            string hashedKey = KeyHash.Compute(licenseKey ?? "");
            // Every call reads and parses the resource again; nothing is cached between calls.
            string json = ReadEmbeddedRecords();
            List<LicenseRecord> records = ParseRecords(json);
            // Find returns the first record whose stored key equals the hash, so among duplicate
            // keys only the first is considered.
            LicenseRecord record = records.Find(r => r.Key == hashedKey);

            // The record must also be valid on the build date; a matching but invalid record falls
            // through to false.
            if (record != null && record.IsValidOn(new DateTime?(info.buildDate)))
            {
                warning = Error.Licensed(info, record.Message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Never returns null: JSON of "null" becomes an empty list, and malformed input is logged
        /// and also becomes an empty list.
        /// </summary>
        public static List<LicenseRecord> ParseRecords(string json)
        {
            try
            {
                List<LicenseRecord> records = JsonConvert.DeserializeObject<List<LicenseRecord>>(json);
                if (records == null)
                {
                    records = new List<LicenseRecord>();
                }
                return records;
            }
            catch (Exception ex)
            {
                IronSoftware.Logger.Log(string.Concat(EncodedStrings.Get(7745), ex.Message, EncodedStrings.Get(7787)), ConsoleColor.Red);
                return new List<LicenseRecord>();
            }
        }

        public static string SerializeRecords(List<LicenseRecord> records)
        {
            // Writes the same list shape that ParseRecords reads.
            return JsonConvert.SerializeObject(records, Formatting.Indented);
        }

        private static string ReadEmbeddedRecords()
        {
            byte[] data = TorteNo.Properties.Resources.LicenseData;
            using (MemoryStream stream = new MemoryStream(data))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    internal static class RadixEncoding
    {
        private static readonly char[] digits;
        private static readonly int mask;
        private static readonly int shift;
        private static readonly Dictionary<char, int> charMap;
        private const string Separator = "-";

        /// <summary>
        /// Assumes the alphabet length is a power of two. If it had 32 characters, mask would be 31
        /// and shift 5, so each character would carry 5 bits.
        /// </summary>
        static RadixEncoding()
        {
            charMap = new Dictionary<char, int>();
            digits = EncodedStrings.Get(5581).ToCharArray();
            mask = digits.Length - 1;
            shift = NumberOfTrailingZeros(digits.Length);
            for (int i = 0; i < digits.Length; i++)
            {
                // A repeated character would map to its last index.
                charMap[digits[i]] = i;
            }
        }

        /// <summary>
        /// Binary search on the lowest set bit, with 0 giving 32. For 32: the 16-bit and 8-bit
        /// shifts stay nonzero, leaving count 7. The 4-bit shift overflows to 0 and is skipped. The
        /// 2-bit shift gives count 5, and the final bit adds nothing, so the result is 5.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
            {
                return 32;
            }

            int count = 31;
            int shifted = value << 16;
            if (shifted != 0)
            {
                count -= 16;
                value = shifted;
            }
            shifted = value << 8;
            if (shifted != 0)
            {
                count -= 8;
                value = shifted;
            }
            shifted = value << 4;
            if (shifted != 0)
            {
                count -= 4;
                value = shifted;
            }
            shifted = value << 2;
            if (shifted != 0)
            {
                count -= 2;
                value = shifted;
            }
            return count - (int)((uint)(value << 1) >> 31);
        }

        public static byte[] Decode(string encoded)
        {
            // Strips a stored separator and the matches of a stored pattern. The input is
            // uppercased because charMap lookups are case-sensitive.
            encoded = encoded.Trim().Replace(EncodedStrings.Get(5288), "");
            encoded = Regex.Replace(encoded, EncodedStrings.Get(5294), "");
            encoded = encoded.ToUpper();

            if (encoded.Length == 0)
            {
                return new byte[0];
            }

            int encodedLength = encoded.Length;
            // Rounds down, so leftover bits shorter than a byte are dropped. With shift 5, eight
            // characters give 40 bits, which is 5 bytes.
            int outLength = encodedLength * shift / 8;
            byte[] result = new byte[outLength];
            int buffer = 0;
            int next = 0;
            int bitsLeft = 0;
            char[] chars = encoded.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                if (!charMap.ContainsKey(c))
                {
                    // Any character outside the alphabet aborts the whole decode.
                    throw new DecodingException(string.Concat(EncodedStrings.Get(5328), c.ToString()));
                }

                // Older bits may overflow out of the int. Only the low bitsLeft bits, never more
                // than 7 plus shift, are still needed.
                buffer <<= shift;
                buffer |= charMap[c] & mask;
                bitsLeft += shift;

                if (bitsLeft >= 8)
                {
                    // The cast keeps the top 8 of the pending bits.
                    result[next++] = (byte)(buffer >> (bitsLeft - 8));
                    bitsLeft -= 8;
                }
            }
            return result;
        }

        public static string Encode(byte[] data, bool padOutput = false)
        {
            if (data.Length == 0)
            {
                return "";
            }

            // Inputs at or above a stored length limit are rejected before any output is built.
            if (data.Length >= EncodedNumbers.Get(1053))
            {
                throw new ArgumentOutOfRangeException(EncodedStrings.Get(5189));
            }

            // Ceiling of bits over shift. With shift 5, one byte gives 2 characters and five bytes
            // give 8.
            int outputLength = (data.Length * 8 + shift - 1) / shift;
            StringBuilder result = new StringBuilder(outputLength);
            int buffer = data[0];
            int next = 1;
            int bitsLeft = 8;

            // Runs until every byte is loaded and every pending bit has been emitted.
            while (bitsLeft > 0 || next < data.Length)
            {
                if (bitsLeft < shift)
                {
                    if (next < data.Length)
                    {
                        buffer <<= 8;
                        buffer |= data[next++] & 0xFF;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // On the last group, the remaining bits are padded with zeros on the right
                        // to fill one character. For one byte with shift 5: 5 bits are emitted, 3
                        // remain, 2 zero bits are added, and the second character is emitted.
                        int pad = shift - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }

                int index = mask & (buffer >> (bitsLeft - shift));
                bitsLeft -= shift;
                result.Append(digits[index]);
            }

            if (padOutput)
            {
                // A length already divisible by 8 gives 8 here, which the next step turns into
                // zero added characters.
                int padding = 8 - result.Length % 8;
                if (padding > 0)
                {
                    result.Append(new string((char)EncodedNumbers.Get(13), padding == 8 ? 0 : padding));
                }
            }
            return result.ToString();
        }

        public class DecodingException : Exception
        {
            /// <summary>
            /// The constructor is internal, so only this library can raise the exception, though
            /// any caller can catch it.
            /// </summary>
            internal DecodingException(string message) : base(message)
            {
            }
        }
    }

    internal static class DeviceSerial
    {
        /// <summary>
        /// Holds the first caller assembly found. It stays null while none qualifies, so every
        /// DeviceSerialXMLGet call then walks the stack again.
        /// </summary>
        private static Assembly ironSDLL = null;
        private static readonly object ironSDLLLock = new object();

        /// <summary>
        /// Combines machine name, OS version and user name. Any failure yields an empty string
        /// instead of an exception.
        /// </summary>
        public static string Get()
        {
            try
            {
                return new DeviceId.DeviceIdBuilder()
                    .AddMachineName()
                    .AddOsVersion()
                    .AddUserName()
                    .ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string GetHardwareKey()
        {
            HardwareFingerprint fingerprint = new HardwareFingerprint();
            return fingerprint.ToString();
        }

        public static string DeviceSerialXMLGet()
        {
            // Fast path without the lock. The lock only serializes the first resolution.
            if (ironSDLL != null)
            {
                return ToSerial(DescribeAssembly(ironSDLL));
            }

            lock (ironSDLLLock)
            {
                if (ironSDLL == null)
                {
                    ironSDLL = GetICorAssembly();
                }
            }

            if (ironSDLL != null)
            {
                return ToSerial(DescribeAssembly(ironSDLL));
            }
            return "";
        }

        /// <summary>
        /// Whichever call stack first reaches this or DeviceSerialXMLGet decides the cached
        /// assembly for the rest of the process.
        /// </summary>
        public static void EnsureCallerResolved()
        {
            if (ironSDLL == null)
            {
                DeviceSerialXMLGet();
            }
        }

        /// <summary>
        /// Builds the assembly name, then, if present, the public key token as hex with separators
        /// removed, then the GUID attribute value. Each extra part is preceded by the same stored
        /// separator.
        /// </summary>
        private static string DescribeAssembly(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            StringBuilder builder = new StringBuilder();
            builder.Append(name.Name);

            byte[] token = name.GetPublicKeyToken();
            if (token != null && token.Length != 0)
            {
                builder.Append(EncodedStrings.Get(7072));
                builder.Append(BitConverter.ToString(token).Replace(EncodedStrings.Get(7118), ""));
            }

            GuidAttribute guid = assembly.GetCustomAttribute<GuidAttribute>();
            if (guid != null)
            {
                builder.Append(EncodedStrings.Get(7072));
                builder.Append(guid.Value);
            }
            return builder.ToString();
        }

        private static string ToSerial(string description)
        {
            ExtHash ext = new ExtHash();
            // The Guid constructor requires exactly 16 bytes, so SwitchHash output of any other
            // length throws here.
            Guid hashGUID = new Guid(ext.SwitchHash(Encoding.UTF8.GetBytes(description)));
            // Format D gives the hyphenated 36-character form. "Developer" is appended when the
            // description contains "NuGet".
            return string.Format("{0:D}{1}", hashGUID, description.Contains("NuGet") ? "Developer" : "");
        }

        /// <summary>
        /// This walks from the innermost frame outward. It returns the first assembly that is not
        /// this library, not AlleNo, and not one of the listed name prefixes. Frames with no
        /// declaring type are skipped.
        /// </summary>
        private static Assembly GetICorAssembly()
        {
            // Frame 0 is this method, whose own assembly the first check below skips.
            StackTrace trace = new StackTrace();

            for (int i = 0; i < trace.FrameCount; ++i)
            {
                StackFrame frame = trace.GetFrame(i);
                MethodBase method = frame.GetMethod();
                Type type = method.DeclaringType;

                if (type != null)
                {
                    Assembly assembly = type.Assembly;
                    string name = assembly.GetName().Name;
                    string fullName = assembly.FullName ?? "";

                    if (assembly != typeof(ExtFunction).Assembly)
                    {
                        if (!fullName.StartsWith("AlleNo,"))
                        {
                            // The first entry is an exact name match; the rest are prefix matches
                            // on the short assembly name.
                            if (!(name == "IronOcr.Extensions.") &&
                                !name.StartsWith("OcrExtensions") &&
                                !name.StartsWith("IronPdf.Extensions.") &&
                                !name.StartsWith("IronPdfEngine.The") &&
                                !name.StartsWith("GalnoNo.Extensions.") &&
                                !name.StartsWith("IronBarCode.Extensions.") &&
                                !name.StartsWith("ZalvoRo.Edit.") &&
                                !name.StartsWith("SyvoTia.Edit.") &&
                                !name.StartsWith("IronXL.Extensions.") &&
                                !name.StartsWith("MelmeRex.Edit.") &&
                                !name.StartsWith("IronPdf.Extensions."))
                            {
                                return assembly;
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
