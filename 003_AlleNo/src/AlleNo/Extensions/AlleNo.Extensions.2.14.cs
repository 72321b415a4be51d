/*
 * Static helpers used across the library: hex encoding, in-place byte reversal and XOR over
 * buffers, random bytes, string checks and reshaping, matching a value against a list of literals
 * or patterns, reflection lookups, reading typed values from XML elements, and building DetailMap
 * diagnostics. The helpers keep no shared state and can be called in any order. The diagnostic
 * builders nest: exception details recurse over the inner-exception chain, and process details
 * call GetModuleDetails for each loaded module. Property reads that can throw are wrapped in empty
 * catches, so a partly filled map still comes back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace AlleNo.Extensions
{
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Each byte becomes two characters, high nibble first, so the result is twice the input
        /// length. Example: 0xAF gives 0xAF &gt;&gt; 4 = 10 -&gt; 'A' and 0xAF &amp; 0x0F = 15
        /// -&gt; 'F', so "AF", or "af" in lowercase.
        /// </summary>
        internal static string ToHexString(byte[] data, bool upperCase)
        {
            if (data == null)
                return string.Empty;

            var characters = new char[data.Length * 2];

            for (int index = 0, position = 0; index < data.Length; index++)
            {
                var current = data[index];
                characters[position++] = ToHexChar(current >> 4, upperCase);
                characters[position++] = ToHexChar(current & 0x0F, upperCase);
            }

            return new string(characters);
        }

        /// <summary>
        /// Expects 0 to 15. Digits are offset from 48 ('0'), and 10 to 15 are offset from 65 ('A')
        /// or 97 ('a'); for example, 12 gives 12 - 10 + 97 = 99, which is 'c'.
        /// </summary>
        private static char ToHexChar(int value, bool upperCase)
        {
            if (value >= 0 && value <= 9)
                return (char)(value + 48);

            return (char)(value - 10 + (upperCase ? 65 : 97));
        }

        /// <summary>
        /// ReadBytes returns fewer bytes near the end of the stream, so the length check turns a
        /// short read into an exception instead of reversing a partial array. For example, stored
        /// bytes 01 02 03 come back as 03 02 01.
        /// </summary>
        public static byte[] ReadReversedBytes(BinaryReader reader, int count)
        {
            var bytes = reader.ReadBytes(count);

            if (bytes.Length != count)
                throw new InvalidOperationException("Not enough data available.");

            Array.Reverse(bytes);

            return bytes;
        }

        public static void WriteReversedBytes(BinaryWriter writer, byte[] data)
        {
            // Reverses a clone, so the caller's array keeps its order.
            var copy = (byte[])data.Clone();

            Array.Reverse(copy);
            writer.Write(copy);
        }

        /// <summary>
        /// The key repeats cyclically, and its index starts at zero whatever the offset is.
        /// Example: with a 3-byte key, offset 5 and count 4, target[5..8] are XORed with key[0],
        /// key[1], key[2], key[0]. An empty key makes the modulo throw DivideByZeroException, and
        /// offset + count must lie within target.
        /// </summary>
        public static void XorBytes(byte[] target, byte[] key, int offset, int count)
        {
            var keyLength = key.Length;

            for (int index = 0; index < count; index++)
                target[index + offset] ^= key[index % keyLength];
        }

        public static byte[] GenerateRandomBytes(int length)
        {
            var bytes = new byte[length];

            // The generator is disposed as soon as the buffer is filled.
            using (var generator = RandomNumberGenerator.Create())
                generator.GetBytes(bytes);

            return bytes;
        }

        public static bool IsEmptyBuffer(byte[] data) => (data == null) ? true : data.Length == 0;

        public static bool IsNullOrEmpty<T>(this T[] array) => (array == null) ? true : array.Length == 0;

        /// <summary>
        /// A null or empty list matches nothing. Each entry is first compared as a plain string
        /// using the given comparison, then as a regex if PatternRegex.IsPattern accepts it.
        /// Ordinal keeps the regex case-sensitive, and every other comparison value adds
        /// IgnoreCase. The first hit returns true.
        /// </summary>
        public static bool MatchesAny(List<string> patterns, string value, StringComparison comparison)
        {
            if (patterns == null || patterns.Count == 0)
                return false;

            foreach (var item in patterns)
            {
                string pattern = item;
                Regex regex = null;

                if (PatternRegex.IsPattern(pattern))
                {
                    if (comparison == StringComparison.Ordinal)
                        regex = new PatternRegex(pattern);
                    else
                        regex = new PatternRegex(pattern, RegexOptions.IgnoreCase);
                }

                if (string.Equals(pattern, value, comparison))
                    return true;

                if (regex != null && regex.IsMatch(value))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The shift counter runs 1, 2, …, 31, 0, 1, so the 32nd character is combined unshifted.
        /// Each character's left- and right-shifted codes are combined with the constant and XORed
        /// into the running hash. Null or empty input returns 0.
        /// </summary>
        public static int ComputeStringHash(string value)
        {
            if (string.IsNullOrEmpty(value))
                return 0;

            int hash = 0;
            int shift = 0;

            for (int index = 0; index < value.Length; index++)
            {
                int character = value[index];
                shift = (shift + 1) % 32;
                hash ^= character << (shift & 31) | character >> (shift & 31) ^ 0x2F6B3C1D;
            }

            return hash;
        }

        /// <summary>
        /// The GuidHash is seeded from the string's own hash code, and the UTF-8 bytes of the text
        /// are appended before the Guid is taken. A null value throws at GetHashCode.
        /// </summary>
        public static Guid ToGuid(string value)
        {
            var hash = new GuidHash(value.GetHashCode());
            var bytes = Encoding.UTF8.GetBytes(value);
            hash.Append(bytes, 0, bytes.Length);
            return hash.GetGuid();
        }

        /// <summary>
        /// Null, empty and all-whitespace strings all return true.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value == null)
                return true;

            for (int index = 0; index < value.Length; index++)
            {
                if (!char.IsWhiteSpace(value[index]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Trimming happens before the length check, so surrounding spaces never count. A cut
        /// result is longer than maxLength by the three dots: " abcdef " with maxLength 3 gives
        /// "abc...". A negative maxLength makes Substring throw.
        /// </summary>
        public static string Truncate(string value, int maxLength)
        {
            if (value == null)
                return null;

            value = value.Trim();

            if (value.Length > maxLength)
                value = value.Substring(0, maxLength) + "...";

            return value;
        }

        /// <summary>
        /// Only the first character is lowered, and only when it isn't already lowercase and the
        /// second character isn't uppercase. So "Name" becomes "name", "URL" stays "URL", and "A"
        /// becomes "a".
        /// </summary>
        public static string ToCamelCase(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            if (char.IsLower(value, 0))
                return value;

            if (value.Length > 1 && char.IsUpper(value, 1))
                return value;

            char first = char.ToLowerInvariant(value[0]);
            return string.Concat(first.ToString(), value.Substring(1));
        }

        /// <summary>
        /// Passing null arguments selects the parameterless constructor.
        /// </summary>
        internal static object CreateInstance(Type type) => CreateInstance(type, null);

        internal static object CreateInstance(Type type, object[] arguments)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            return Activator.CreateInstance(type, arguments);
        }

        /// <summary>
        /// By default inherit is false, so only attributes declared on the type itself are found.
        /// </summary>
        internal static Attribute GetAttribute(Type type, Type attributeType, bool inherit = false) =>
            Attribute.GetCustomAttribute(type, attributeType, inherit);

        internal static byte[] GetPublicKey(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));

            return GetPublicKey(type.Assembly);
        }

        /// <summary>
        /// A key whose length isn't 160 bytes is returned as null instead of the raw array; this
        /// includes the empty key of an unsigned assembly.
        /// </summary>
        internal static byte[] GetPublicKey(Assembly assembly)
        {
            if (assembly == null)
                throw new ArgumentNullException(nameof(assembly));

            var publicKey = assembly.GetName().GetPublicKey();

            return IsValidPublicKey(publicKey) ? publicKey : null;
        }

        private static bool IsValidPublicKey(byte[] key) => (key == null) ? false : key.Length == 160;

        public static string GetElementValue(this XElement element, string name)
        {
            var child = element.Element(name);
            return child?.Value;
        }

        /// <summary>
        /// A missing child gives null. A present child's text is decoded as Base64, and malformed
        /// text throws FormatException.
        /// </summary>
        public static byte[] GetElementBytes(this XElement element, string name)
        {
            var child = element.Element(name);
            var bytes = child?.GetBytes();

            return bytes;
        }

        public static byte[] GetBytes(this XElement element)
        {
            string text = element.Value;
            return text != null ? Convert.FromBase64String(text) : null;
        }

        public static string GetAttributeValue(this XElement element, string name) => element.Attribute(name)?.Value;

        /// <summary>
        /// Any parse failure is swallowed and yields null, just like a missing attribute.
        /// RoundtripKind keeps a trailing "Z" as a Utc DateTime.
        /// </summary>
        public static DateTime? GetAttributeDate(this XElement element, string name)
        {
            var attribute = element.Attribute(name);

            try
            {
                if (attribute != null)
                    return DateTime.Parse(attribute.Value, null, DateTimeStyles.RoundtripKind);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// The F digits drop trailing zeros of the fraction, and K writes "Z" for Utc, an offset
        /// for Local, and nothing for Unspecified.
        /// </summary>
        public static string ToXmlDateString(DateTime value) => XmlConvert.ToString(value, "yyyy-MM-dd'T'HH:mm:ss.FFFFFFFK");

        /// <summary>
        /// For a chain A wrapping B wrapping C, A's map gets "Inner Exceptions" holding [B, C].
        /// Each inner map is built with includeInnerExceptions false, so no chain is repeated, and
        /// it always includes its stack trace whatever the caller asked for.
        /// </summary>
        public static DetailMap GetExceptionDetails(Exception exception, bool includeInnerExceptions = true, bool includeStackTrace = true)
        {
            var details = new DetailMap();

            details.Add("Exception Type", exception.GetType().FullName);
            details.Add("Exception Source", exception.Source);
            details.Add("Exception Message", exception.Message);

            if (includeStackTrace)
                details.Add("Stack Trace Details", SplitStackTrace(exception.StackTrace));

            if (!includeInnerExceptions || exception.InnerException == null)
                return details;

            var innerDetails = new List<DetailNode>();
            var inner = exception.InnerException;

            while (inner != null)
            {
                innerDetails.Add((DetailNode)GetExceptionDetails(inner, false, true));
                inner = inner.InnerException;
            }

            details.Add("Inner Exceptions", innerDetails.ToArray());

            return details;
        }

        /// <summary>
        /// A null or empty trace gives a null entry value. The separators themselves are removed
        /// from the pieces.
        /// </summary>
        private static string[] SplitStackTrace(string stackTrace)
        {
            if (string.IsNullOrEmpty(stackTrace))
                return null;

            return stackTrace.Split(new[]
            {
                "\r\n at ", " в "
            }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static DetailMap GetAssemblyDetails(Assembly assembly)
        {
            var details = new DetailMap();

            details.Add("Assembly Name", assembly.FullName);

            // Location is empty for assemblies loaded from bytes, so the file version lookup is
            // skipped for them; lookup failures are swallowed.
            if (!string.IsNullOrEmpty(assembly.Location))
            {
                try
                {
                    var versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    details.AddString("Assembly Version Info", versionInfo.FileVersion);
                }
                catch (Exception)
                {
                }
            }

            details.Add("Fully Trusted", assembly.IsFullyTrusted);

            return details;
        }

        /// <summary>
        /// Reads outside the try blocks are unguarded, so an exception from them reaches the
        /// caller.
        /// </summary>
        public static DetailMap GetProcessDetails(Process process, bool includeModules = false)
        {
            var details = new DetailMap();

            details.Add("Session ID", process.SessionId);
            details.AddString("Process Name", process.ProcessName);
            details.Add("Process ID", process.Id);

            try
            {
                // MainModule can throw for processes the caller can't inspect; the empty catch
                // just omits the file name and version.
                if (process.MainModule != null)
                {
                    var mainModule = process.MainModule;
                    details.AddString("Process File Name", mainModule.FileName);
                    details.AddString("Process File Version", mainModule.FileVersionInfo?.FileVersion);
                }
            }
            catch (Exception)
            {
            }

            if (process.StartInfo != null)
            {
                var startInfo = process.StartInfo;
                details.AddString("Process File Arguments", startInfo.Arguments);
                details.AddString("Process Username", startInfo.UserName);
                details.AddString("Process Working Directory", startInfo.WorkingDirectory);
            }

            details.AddString("Process Window Title", process.MainWindowTitle);
            details.Add("Process Thread Count", process.Threads.Count);
            details.Add("Process Handle Count", process.HandleCount);
            details.Add("Process is Responding", process.Responding);
            details.Add("Process Base Priority", process.BasePriority);

            // A throw inside this block skips all of its remaining entries, including the CPU
            // times.
            try
            {
                details.Add("Process Priority Class", process.PriorityClass);
                details.Add("Process Start Time", process.StartTime);

                // The exit entries are added only for a process that has already exited.
                if (process.HasExited)
                {
                    details.Add("Process has Exited", process.HasExited);
                    details.Add("Process Exit Code", process.ExitCode);
                    details.Add("Process Exit Time", process.ExitTime);
                }

                details.Add("Process CPU Time", process.TotalProcessorTime);
                details.Add("Process Utility Time", process.UserProcessorTime);
            }
            catch (Exception)
            {
            }

            details.Add("Process Pagefile Size", process.PrivateMemorySize64);
            details.Add("Process Usable Memory", process.PagedMemorySize64);
            details.Add("Peak Process Usable Memory", process.PeakPagedMemorySize64);
            details.Add("Process Real Memory", process.VirtualMemorySize64);
            details.Add("Process Working Memory", process.WorkingSet64);
            details.Add("Peak Process Working Memory", process.PeakWorkingSet64);
            details.Add("Process Virtual Memory", process.PeakVirtualMemorySize64);

            // Module listing is opt-in.
            if (!includeModules || process.Modules == null)
                return details;

            var modules = process.Modules;
            var moduleDetails = new List<DetailNode>();

            for (int index = 0; index < modules.Count; index++)
            {
                var module = modules[index];

                try
                {
                    // The main module is skipped by reference because it was already reported
                    // above. A module whose details throw is dropped on its own, while the rest
                    // are still collected.
                    if ((object)module != (object)process.MainModule)
                        moduleDetails.Add((DetailNode)GetModuleDetails(module));
                }
                catch
                {
                }
            }

            details.Add("Process Modules", moduleDetails);

            return details;
        }

        public static DetailMap GetModuleDetails(ProcessModule module)
        {
            var details = new DetailMap();
            details.Add("Module File Name", module.FileName);
            details.AddString("Module File Version", module.FileVersionInfo?.FileVersion);
            // The base address is written in uppercase hex with a 0x prefix; for example, an
            // address of 65536 gives "0x10000".
            details.AddString("Module Base Address", string.Concat("0x", module.BaseAddress.ToString("X")));
            return details;
        }
    }
}
