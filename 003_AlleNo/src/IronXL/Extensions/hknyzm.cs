/*
 * Static helpers with no shared state: hex text from bytes, byte-order reversal around
 * BinaryReader and BinaryWriter, repeating-key XOR, null-or-empty tests, pattern matching, string
 * hashing and tidying, reflection lookups, XML value reads, and diagnostic entries for exceptions,
 * assemblies, processes and modules. Most methods stand alone. Some delegate to a sibling: qmceoa
 * to qmceob, qmceod to qmceoe, qmceoh to qmceoi, and qmceop to qmceoq for each module. qmceom
 * calls itself once per inner exception, and the diagnostic methods fill hknyzh entries through
 * its hbbsqp and hbbsqr methods.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace IronXL.Extensions {

    internal static class hknyzm
    {
        /// <summary>
        /// Writes two characters per byte, high nibble first, so {0x0A, 0xFF} gives "0aff", or
        /// "0AFF" when upperCase is true. A null array gives an empty string.
        /// </summary>
        internal static string qmcenm(byte[] bytes, bool upperCase)
        {
            if (bytes == null)
            {
                return String.Empty;
            }

            char[] chars = new char[bytes.Length * 2];
            int index = 0;

            for (int i = 0; i < bytes.Length; i++)
            {
                byte value = bytes[i];
                // Shifting right by 4 keeps the high nibble. Masking with 0x0F on the next line
                // keeps the low nibble, so each call gets a value from 0 to 15.
                chars[index++] = ToHexDigit(value >> 4, upperCase);
                chars[index++] = ToHexDigit(value & 0x0F, upperCase);
            }

            return new string(chars);
        }

        private static char ToHexDigit(int value, bool upperCase)
        {
            if (value >= 0 && value <= 9)
            {
                return (char)(value + '0');
            }

            // Values 10 to 15 map onto letters: 10 becomes 'a' or 'A' and 15 becomes 'f' or 'F'.
            return (char)(value - 10 + (upperCase ? 'A' : 'a'));
        }

        /// <summary>
        /// Reads exactly count bytes and returns them reversed, so bytes 01 02 03 04 come back as
        /// 04 03 02 01. A short read at end of stream throws instead of returning fewer bytes.
        /// </summary>
        public static byte[] qmceno(BinaryReader reader, int count)
        {
            byte[] bytes = reader.ReadBytes(count);

            if (bytes.Length != count)
            {
                throw new InvalidOperationException("Going out of bounds. Read: ");
            }

            Array.Reverse(bytes);

            return bytes;
        }

        public static void qmcenp(BinaryWriter writer, byte[] bytes)
        {
            // The clone keeps the caller's array in its own order. Only the written copy is
            // reversed, which makes this the counterpart of qmceno.
            byte[] copy = (byte[])bytes.Clone();

            Array.Reverse(copy);
            writer.Write(copy);
        }

        /// <summary>
        /// XORs data[offset] through data[offset + count - 1] in place, cycling through the key.
        /// With a 3-byte key and count 5, key indices 0, 1, 2, 0, 1 are used. Running it again with
        /// the same key restores the data. An empty key makes the modulo throw
        /// DivideByZeroException.
        /// </summary>
        public static void qmcenq(byte[] data, byte[] key, int offset, int count)
        {
            int keyLength = key.Length;

            for (int i = 0; i < count; i++)
            {
                data[i + offset] ^= key[i % keyLength];
            }
        }

        /// <summary>
        /// Creates a new array of the given length and fills it with hknzdt.NextBytes, using a
        /// fresh hknzdt on each call.
        /// </summary>
        public static byte[] qmcenr(int length)
        {
            byte[] a = new byte[length];

            new hknzdt().NextBytes(a);
            return a;
        }

        public static bool qmcens(byte[] bytes)
        {
            if (bytes == null)
            {
                return true;
            }

            return bytes.Length == 0;
        }

        /// <summary>
        /// Treats a null array and a zero-length array alike as empty.
        /// </summary>
        public static bool qmcent<T>(this T[] items)
        {
            if (items == null)
            {
                return true;
            }

            return items.Length == 0;
        }

        /// <summary>
        /// A null or empty pattern list matches any value. Otherwise each pattern is tried first as
        /// an exact string under the given comparison, then as a regular expression. The second
        /// step applies only when hknyzn.ogshjz accepts the pattern. The first pattern that matches
        /// either way returns true.
        /// </summary>
        public static bool qmcenu(List<string> patterns, string value, StringComparison comparison)
        {
            if (patterns == null || patterns.Count == 0)
            {
                return true;
            }

            foreach (string pattern in patterns)
            {
                Regex regex = null;

                if (hknyzn.ogshjz(pattern))
                {
                    // Any comparison other than Ordinal turns on RegexOptions.IgnoreCase,
                    // including culture-sensitive comparisons that are case-sensitive.
                    if (comparison != StringComparison.Ordinal)
                    {
                        regex = new hknyzn(pattern, RegexOptions.IgnoreCase);
                    }
                    else
                    {
                        regex = new hknyzn(pattern);
                    }
                }

                if (string.Equals(pattern, value, comparison))
                {
                    return true;
                }

                if (regex != null && regex.IsMatch(value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null or empty text returns a fixed value from hkocwy.eudxrm rather than zero.
        /// </summary>
        public static int qmcenv(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return hkocwy.eudxrm(1136);
            }

            int hash = 0;
            int shift = 0;

            for (int i = 0; i < text.Length; i++)
            {
                int ch = text[i];
                // Each character is shifted both ways by the masked position counter. The two
                // shifts are combined with a constant, and the result is XORed into the running
                // hash, so both a character and its position affect the result.
                hash ^= ch << (shift & hkocwy.eudxrm(66)) | ch >> (shift & hkocwy.eudxrm(66)) ^ hkocwy.eudxrm(1137);
                // The position counter wraps at the hkocwy.eudxrm(31) limit, so the shift amounts
                // repeat in a fixed cycle along the string.
                shift = (shift + 1) % hkocwy.eudxrm(31);
            }

            return hash;
        }

        /// <summary>
        /// Seeds hknzaq with the string's own hash code, feeds it the whole UTF-8 encoding of the
        /// text, and returns the Guid that mnqokl produces. Null text throws at GetHashCode.
        /// </summary>
        public static Guid qmcenw(string text)
        {
            hknzaq hasher = new hknzaq(text.GetHashCode());
            byte[] bytes = Encoding.UTF8.GetBytes(text);

            hasher.mnqokk(bytes, 0, bytes.Length);

            return hasher.mnqokl();
        }

        /// <summary>
        /// Returns true for null, for empty text and for text made only of whitespace characters.
        /// </summary>
        public static bool qmcenx(string text)
        {
            if (text == null)
            {
                return true;
            }

            for (int i = 0; i < text.Length; i++)
            {
                if (!Char.IsWhiteSpace(text[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Trims first and measures the trimmed length. Text longer than maxLength is cut and gets
        /// "..." appended, so the result can be up to maxLength + 3 characters. For example, "
        /// hello world " with maxLength 5 becomes "hello...". A negative maxLength makes Substring
        /// throw.
        /// </summary>
        public static string qmceny(string text, int maxLength)
        {
            if (text == null) {
                return null;
            }
            text = text.Trim();
            if (text.Length > maxLength)
                text = text.Substring(0, maxLength) + "...";

            return text;
        }

        /// <summary>
        /// Lowercases only the first character, so "Name" becomes "name" and "X" becomes "x". Text
        /// that already starts lowercase is returned unchanged. Text whose second character is
        /// uppercase, such as "ID", is also kept as is, which leaves acronyms intact.
        /// </summary>
        public static string qmcenz(string text)
        {
            if (String.IsNullOrEmpty(text) || Char.IsLower(text, 0))
            {
                return text;
            }

            if (text.Length > 1 && Char.IsUpper(text, 1))
            {
                return text;
            }

            char first = Char.ToLowerInvariant(text[0]);

            return first + text.Substring(1);
        }

        internal static object qmceoa(Type type)
        {
            return qmceob(type, null);
        }

        /// <summary>
        /// Null args makes Activator.CreateInstance look for a parameterless constructor. Otherwise
        /// the constructor is chosen to fit the argument values.
        /// </summary>
        internal static object qmceob(Type type, object[] args)
        {
            if (type == null) {
                throw new ArgumentNullException("myType");
            }

            return Activator.CreateInstance(type, args);
        }

        internal static Attribute qmceoc(Type type, Type attributeType, bool inherit = false)
        {
            return Attribute.GetCustomAttribute(type, attributeType, inherit);
        }

        internal static byte[] qmceod(Type type)
        {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            return qmceoe(type.Assembly);
        }

        /// <summary>
        /// Returns the assembly's public key only when its length equals hkocwy.eudxrm(713). Any
        /// other length, including the empty key of an unsigned assembly, gives null.
        /// </summary>
        internal static byte[] qmceoe(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            byte[] publicKey = assembly.GetName().GetPublicKey();

            if (HasValidPublicKey(publicKey))
            {
                return publicKey;
            }

            return null;
        }

        private static bool HasValidPublicKey(byte[] publicKey)
        {
            if (publicKey == null)
            {
                return false;
            }

            return publicKey.Length == hkocwy.eudxrm(713);
        }

        /// <summary>
        /// Reads the first direct child with the given name and returns its text, or null when no
        /// such child exists.
        /// </summary>
        public static string qmceog(this XElement element, string name)
        {
            XElement child = element.Element(name);

            if (child != null) {
                return child.Value;
            }

            return null;
        }

        public static byte[] qmceoh(this XElement element, string name)
        {
            XElement child = element.Element(name);

            if (child != null) {
                return qmceoi(child);
            }

            return null;
        }

        /// <summary>
        /// Decodes the element's text as Base64. Text that is not valid Base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public static byte[] qmceoi(this XElement element)
        {
            string value = element.Value;

            if (value != null) {
                return Convert.FromBase64String(value);
            }

            return null;
        }

        public static string qmceoj(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);

            if (attribute != null) {
                return attribute.Value;
            }

            return null;
        }

        /// <summary>
        /// Parses the attribute with the current culture and the styles given by
        /// hkocwy.eudxrm(113). A missing attribute and any parse failure both give null rather than
        /// an exception.
        /// </summary>
        public static DateTime? qmceok(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);

            try
            {
                if (attribute != null) {
                    return DateTime.Parse(attribute.Value, null, (DateTimeStyles)hkocwy.eudxrm(113));
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public static string qmceol(DateTime value)
        {
            // Formats the date day-first with milliseconds, for example 31/01/2020 13:05:09.250.
            return XmlConvert.ToString(value, "dd/MM/yyyy HH:mm:ss.fff");
        }

        /// <summary>
        /// Records the type, source and message, plus the stack trace split into lines when
        /// includeStackTrace is set. The inner-exception chain is flattened: each inner entry is
        /// built with includeInnerExceptions false, so for A wrapping B wrapping C, A's entry lists
        /// B and C side by side.
        /// </summary>
        public static hknyzh qmceom(Exception exception, bool includeInnerExceptions = true, bool includeStackTrace = true)
        {
            hknyzh entry = new hknyzh();

            entry.hbbsqp("Exception Type", exception.GetType().FullName);
            entry.hbbsqp("Exception Source", exception.Source);
            entry.hbbsqp("Exception Message", exception.Message);

            if (includeStackTrace) {
                entry.hbbsqp("Exception Stack Trace", SplitLines(exception.StackTrace));
            }

            if (!includeInnerExceptions || exception.InnerException == null) {
                return entry;
            }

            Exception inner = exception.InnerException;

            List<hknyze> innerEntries = new List<hknyze>();
            while (inner != null)
            {
                // Inner entries pass true for includeStackTrace even when the caller passed false
                // for the outer exception.
                innerEntries.Add((hknyze)qmceom(inner, false, true));
                inner = inner.InnerException;
            }
            entry.hbbsqp("Exception Inner Exceptions", innerEntries.ToArray());

            return entry;
        }

        /// <summary>
        /// Splits on both CRLF and LF line endings. StringSplitOptions.None keeps blank lines, and
        /// empty or null text gives null.
        /// </summary>
        private static string[] SplitLines(string text)
        {
            if (String.IsNullOrEmpty(text)) {
                return null;
            }

            string[] separators = new string[2];
            separators[0] = "\r\n";
            separators[1] = "\n";

            return text.Split(separators, StringSplitOptions.None);
        }

        public static hknyzh qmceoo(Assembly assembly)
        {
            hknyzh entry = new hknyzh();

            entry.hbbsqp("Assembly Full Name", assembly.FullName);

            // The file version is added only when the assembly has a location on disk. Reading it
            // can fail, and that failure is ignored so the entry still gets the trust flag.
            if (!String.IsNullOrEmpty(assembly.Location))
            {
                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    entry.hbbsqr("Assembly Location File Version", versionInfo.FileVersion);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            entry.hbbsqp("Assembly Execution Context Is Fully Trusted", assembly.IsFullyTrusted);

            return entry;
        }

        /// <summary>
        /// Builds an entry of identity, module, start-info, priority, timing and memory figures.
        /// Reads that can throw for an inaccessible or exited process are wrapped in try blocks, so
        /// one failing group does not stop the others.
        /// </summary>
        public static hknyzh qmceop(Process process, bool excludeModules = false)
        {
            hknyzh entry = new hknyzh();

            entry.hbbsqp("Process Id", process.Id);
            entry.hbbsqr("Process Name", process.ProcessName);
            // The key for the session id comes from hknzkg.nwhvvs rather than a literal.
            entry.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 61117), hkocwy.eudxrm(1153)), process.SessionId);

            // Reading MainModule can throw, for example for a process the caller may not inspect.
            // Any failure skips only the file name and version.
            try
            {
                if (process.MainModule != null)
                {
                    ProcessModule mainModule = process.MainModule;

                    entry.hbbsqr("Process File Name", mainModule.FileName);
                    FileVersionInfo versionInfo = mainModule.FileVersionInfo;
                    entry.hbbsqr("Process File Version", versionInfo == null ? null : versionInfo.FileVersion);
                }
            }
            catch (Exception)
            {
            }

            if (process.StartInfo != null) {
                ProcessStartInfo startInfo = process.StartInfo;

                entry.hbbsqr("Process Start Info User Name", startInfo.UserName);

                entry.hbbsqr("Process Start Info Arguments", startInfo.Arguments);

                entry.hbbsqr("Process Start Info Working Directory", startInfo.WorkingDirectory);
            }

            entry.hbbsqr("Process Main Window Title", process.MainWindowTitle);

            entry.hbbsqp("Process Threads", process.Threads.Count);

            entry.hbbsqp("Process Handle Count", process.HandleCount);
            entry.hbbsqp("Process Responding", process.Responding);
            entry.hbbsqp("Process Base Priority", process.BasePriority);

            try
            {
                entry.hbbsqp("Process Priority Class", process.PriorityClass);
                entry.hbbsqp("Process Exited", process.HasExited);
                entry.hbbsqp("Process Start Time", process.StartTime);

                // Exit code and exit time are recorded only after the process has exited.
                if (process.HasExited)
                {
                    entry.hbbsqp("Process Exit Code", process.ExitCode);
                    entry.hbbsqp("Process Exit Time", process.ExitTime);
                }

                entry.hbbsqp("Process Total Processor Time", process.TotalProcessorTime);
                entry.hbbsqp("Process User Processor Time", process.UserProcessorTime);
            }
            catch (Exception)
            {
                // ignored
            }

            entry.hbbsqp("Process Private Memory Size", process.PrivateMemorySize64);
            entry.hbbsqp("Process Paged Memory Size", process.PagedMemorySize64);
            entry.hbbsqp("Process Peak Paged Memory Size", process.PeakPagedMemorySize64);
            entry.hbbsqp("Process Virtual Memory Size", process.VirtualMemorySize64);
            entry.hbbsqp("Process Working Set Size", process.WorkingSet64);
            entry.hbbsqp("Process Peak Working Set Size", process.PeakWorkingSet64);
            entry.hbbsqp("Process Peak Virtual Memory Size", process.PeakVirtualMemorySize64);

            // excludeModules set to true stops before the per-module list, keeping the entry
            // short.
            if (excludeModules || process.Modules == null)
            {
                return entry;
            }

            ProcessModuleCollection modules = process.Modules;

            List<hknyze> moduleEntries = new List<hknyze>();
            for (int i = 0; i < modules.Count; i++)
            {
                ProcessModule module = modules[i];
                try
                {
                    // A module that is the same object as process.MainModule is left out, since
                    // the main module's file data is already recorded above. Each module has its
                    // own try block, so one that fails to read is dropped without losing the rest.
                    if (module != process.MainModule) {
                        moduleEntries.Add((hknyze)qmceoq(module));
                    }
                }
                catch
                {
                    // ignored
                }
            }

            entry.hbbsqp("Process Modules", moduleEntries);

            return entry;
        }

        public static hknyzh qmceoq(ProcessModule module)
        {
            hknyzh entry = new hknyzh();

            entry.hbbsqp("Process Module File Name", module.FileName);
            FileVersionInfo versionInfo = module.FileVersionInfo;
            entry.hbbsqr("Process Module File Version", versionInfo == null ? null : versionInfo.FileVersion);

            // The X16 format pads the base address to 16 uppercase hex digits, for example
            // 0x00007FF812340000.
            entry.hbbsqr("Process Module Address Space", "0x" + module.BaseAddress.ToString("X16"));

            return entry;
        }
    }
}
