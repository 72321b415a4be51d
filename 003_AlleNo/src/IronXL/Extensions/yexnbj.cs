/*
 * Static helpers covering several unrelated jobs. They turn bytes into text at two characters per
 * byte, read and write byte blocks in reversed order, XOR a buffer region with a repeating key,
 * and fill random buffers. They also match a string against literal-or-regex patterns and hash a
 * string to seed a Guid-producing hasher. Others trim and shorten text, create instances and read
 * an assembly's public key through reflection, and read XElement text, base64 and attributes. The
 * rest gather exception, assembly, process and module details into yexnan objects through nwvewz
 * and nwvewy. The methods share no state. Constants come from yexryu.qobowp and literal strings
 * from yexnkv.crgplb, so each branch depends on what those calls return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using IronXL.Extensions;

namespace IronXL.Extensions
{
    internal static class yexnbj
    {
        /// <summary>
        /// Each input byte becomes two consecutive characters: the first from the byte shifted
        /// right and the second from the byte masked. Both go through ToHexDigit with the same
        /// letterCase, so one flag controls the casing of the whole result. The null test decides
        /// whether string.Empty comes back before any buffer is allocated.
        /// </summary>
        internal static string qwjktv(byte[] bytes, bool letterCase)
        {
            int state = bytes != null ? yexryu.qobowp(0) : yexryu.qobowp(1);
            if (state == 0)
            {
                return string.Empty;
            }

            // The buffer size is a multiple of the byte count, because the loop writes a fixed
            // number of characters per byte and never grows the array.
            char[] chars = new char[bytes.Length * yexryu.qobowp(3)];
            int position = yexryu.qobowp(1);
            for (int index = yexryu.qobowp(1); index < bytes.Length; index += yexryu.qobowp(0))
            {
                byte value = bytes[index];
                // position advances once after each character, so byte i always fills the two
                // slots that follow those of byte i-1, and the order of the two writes sets which
                // half comes first.
                chars[position] = ToHexDigit(value >> yexryu.qobowp(5), letterCase);
                position += yexryu.qobowp(0);
                chars[position] = ToHexDigit(value & yexryu.qobowp(34), letterCase);
                position += yexryu.qobowp(0);
            }

            return new string(chars);
        }

        /// <summary>
        /// Values inside the lower range are mapped by adding one constant offset. Values above it
        /// are rebased by subtracting a constant and then adding an offset chosen by letterCase, so
        /// only the upper values depend on the flag.
        /// </summary>
        private static char ToHexDigit(int value, bool letterCase)
        {
            if (yexryu.qobowp(1) <= value && value <= yexryu.qobowp(29))
            {
                return (char)(value + yexryu.qobowp(32));
            }

            int offset = (letterCase ? yexryu.qobowp(0) : yexryu.qobowp(1)) != 0 ? yexryu.qobowp(48) : yexryu.qobowp(342);
            return (char)(value - yexryu.qobowp(26) + offset);
        }

        /// <summary>
        /// BinaryReader.ReadBytes returns a shorter array at the end of the stream instead of
        /// throwing, so the length check turns a short read into an InvalidOperationException
        /// rather than a partial value. The bytes are then reversed, so the first byte read ends up
        /// last, which matches the writer overload below.
        /// </summary>
        public static byte[] qwjktv(BinaryReader reader, int count)
        {
            byte[] bytes = reader.ReadBytes(count);
            if (bytes.Length != count)
            {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(122465), yexryu.qobowp(234)));
            }

            Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// The array is cloned before it is reversed, so the caller's array keeps its order.
        /// Writing with this method and reading back with the reader overload restores the original
        /// order. A null array throws NullReferenceException at Clone.
        /// </summary>
        public static void qwjktv(BinaryWriter writer, byte[] data)
        {
            byte[] copy = (byte[])data.Clone();
            Array.Reverse(copy);
            writer.Write(copy);
        }

        /// <summary>
        /// XORs count bytes of data, starting at offset, in place with the key, and the key repeats
        /// through the modulo. For example, with a 3-byte key, index 4 uses key[1]. Running it
        /// again with the same key, offset and count restores the data. An empty key throws
        /// DivideByZeroException once the loop runs, and a range past the end of data throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static void qwjktv(byte[] data, byte[] key, int offset, int count)
        {
            int keyLength = key.Length;
            for (int index = yexryu.qobowp(1); index < count; index += yexryu.qobowp(0))
            {
                data[index + offset] ^= key[index % keyLength];
            }
        }

        /// <summary>
        /// The length is taken as given: zero yields an empty array, and a negative length throws
        /// OverflowException when the array is created. The contents come from yexnei.NextBytes.
        /// </summary>
        public static byte[] qwjktv(int length)
        {
            byte[] bytes = new byte[length];
            new yexnei().NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// On one branch of the null test the result compares the array length with a constant; the
        /// other branch returns a fixed boolean.
        /// </summary>
        public static bool qwjktv(byte[] bytes)
        {
            if ((bytes != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return bytes.Length == yexryu.qobowp(1);
            }

            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// Generic extension form of the check above, with the same null and length logic for an
        /// array of any element type.
        /// </summary>
        public static bool qwjktv<T>(this T[] items)
        {
            if ((items != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return items.Length == yexryu.qobowp(1);
            }

            return yexryu.qobowp(0) != 0;
        }

        public static bool qwjktv(List<string> patterns, string value, StringComparison comparison)
        {
            // A null list and an empty list each return early, before any pattern is looked at.
            int state = patterns != null ? yexryu.qobowp(1) : yexryu.qobowp(0);
            if (state != 0)
            {
                return yexryu.qobowp(0) != 0;
            }

            state = patterns.Count != 0 ? yexryu.qobowp(0) : yexryu.qobowp(1);
            if (state == 0)
            {
                return yexryu.qobowp(0) != 0;
            }

            foreach (string pattern in patterns)
            {
                Regex regex = null;
                // yexnbk.zit decides per pattern whether a regex is built at all; patterns it
                // rejects can only match through the plain string comparison below. A new regex is
                // built for each pattern on every call.
                if ((yexnbk.zit(pattern) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    // The integer value of the StringComparison picks which yexnbk constructor is
                    // used, so the caller's comparison mode also shapes the regex options.
                    if ((int)comparison != yexryu.qobowp(5))
                    {
                        regex = new yexnbk(pattern, (RegexOptions)yexryu.qobowp(0));
                    }
                    else
                    {
                        regex = new yexnbk(pattern);
                    }
                }

                // The literal comparison runs before the regex, so a pattern equal to the value
                // under the given comparison ends the loop whatever its regex would do.
                if ((string.Equals(pattern, value, comparison) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    return yexryu.qobowp(0) != 0;
                }

                // Patterns without a regex skip the regex test and go on to the next pattern.
                if ((regex != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) != 0)
                {
                    continue;
                }

                if ((regex.IsMatch(value) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    return yexryu.qobowp(0) != 0;
                }
            }

            // Reached only when no pattern triggered an early return, including when the list had
            // no usable patterns.
            return yexryu.qobowp(1) != 0;
        }

        /// <summary>
        /// Null and empty strings return a fixed constant without entering the loop. Otherwise
        /// every character is folded in, so both content and order change the result.
        /// </summary>
        public static int qwjktv(string text)
        {
            int shift = default, index = default, character = default;
            if ((string.IsNullOrEmpty(text) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return yexryu.qobowp(1806);
            }

            int hash = yexryu.qobowp(1);
            shift = yexryu.qobowp(1);
            while (index < text.Length)
            {
                character = text[index];
                // C# binds ^ tighter than |, so this reads as (c << s) | ((c >> s) ^ K), with K
                // the constant, and the result is XOR-ed into hash. The mask keeps the shift count
                // in range, and the unchecked default lets left shifts drop high bits without
                // throwing.
                hash ^= character << (shift & yexryu.qobowp(474)) | character >> (shift & yexryu.qobowp(474)) ^ yexryu.qobowp(1807);
                // The shift advances once per character and wraps through the modulo, so equal
                // characters at different positions contribute different bits.
                shift = (shift + yexryu.qobowp(0)) % yexryu.qobowp(31);
                index += yexryu.qobowp(0);
            }

            return hash;
        }

        /// <summary>
        /// The name is used twice. Its qwjktv hash seeds yexnay, and then its UTF-8 bytes are fed
        /// through uumajh before the parameterless uumajh returns the Guid. A null name survives
        /// the hash but makes Encoding.UTF8.GetBytes throw ArgumentNullException.
        /// </summary>
        public static Guid zim(string name)
        {
            yexnay hasher = new yexnay(qwjktv(name));
            byte[] data = Encoding.UTF8.GetBytes(name);
            hasher.uumajh(data, yexryu.qobowp(1), data.Length);
            return hasher.uumajh();
        }

        /// <summary>
        /// Null is handled first, then the scan stops at the first character where the IsWhiteSpace
        /// test selects the return. If no character does, the final value is returned.
        /// </summary>
        public static bool zin(string text)
        {
            if ((text != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) != 0)
            {
                return yexryu.qobowp(0) != 0;
            }

            for (int index = yexryu.qobowp(1); index < text.Length; index += yexryu.qobowp(0))
            {
                if ((char.IsWhiteSpace(text[index]) ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
                {
                    return yexryu.qobowp(1) != 0;
                }
            }

            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// The text is trimmed first, so the length test counts only the trimmed characters. When
        /// it is still longer than maxLength, it is cut to maxLength characters and a suffix is
        /// appended, so the result can exceed maxLength by the suffix's length. A negative
        /// maxLength makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static string qwjktv(string text, int maxLength)
        {
            if ((text != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                return null;
            }

            string trimmed = text.Trim();
            text = trimmed;
            if (text.Length > maxLength)
            {
                text = text.Substring(yexryu.qobowp(1), maxLength) + yexnkv.crgplb(yexryt.qobowp(122401), yexryu.qobowp(1808));
            }

            return text;
        }

        internal static object qwjktv(Type type)
        {
            // Passing null arguments makes Activator.CreateInstance look for a parameterless
            // constructor.
            return qwjktv(type, (object[])null);
        }

        internal static object qwjktv(Type type, object[] arguments)
        {
            // The null check throws ArgumentNullException with a named parameter before Activator
            // gets the type. Constructor failures come from Activator unchanged.
            if ((type == null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(122427), yexryu.qobowp(1809)));
            }

            return Activator.CreateInstance(type, arguments);
        }

        /// <summary>
        /// Thin wrapper over Attribute.GetCustomAttribute: it returns null when there is no match
        /// and throws AmbiguousMatchException when several match. inherit defaults to false, so
        /// base classes are not searched unless asked.
        /// </summary>
        internal static Attribute qwjktv(Type type, Type attributeType, bool inherit = false)
        {
            return Attribute.GetCustomAttribute(type, attributeType, inherit);
        }

        internal static byte[] zip(Type type)
        {
            if ((type == null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(122318), yexryu.qobowp(1810)));
            }

            // Delegates to the assembly overload, so the result reflects the assembly that defines
            // the type.
            return qwjktv(type.Assembly);
        }

        internal static byte[] qwjktv(Assembly assembly)
        {
            if ((assembly != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(122333), yexryu.qobowp(1811)));
            }

            // The key from the assembly name is returned only when HasExpectedLength allows it;
            // otherwise null replaces it, so callers never see a key of another length on that
            // branch.
            byte[] key = assembly.GetName().GetPublicKey();
            if ((HasExpectedLength(key) ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                return null;
            }

            return key;
        }

        /// <summary>
        /// Null has its own fixed result; any other key passes only when its length equals one
        /// fixed count.
        /// </summary>
        private static bool HasExpectedLength(byte[] key)
        {
            if ((key != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                return yexryu.qobowp(1) != 0;
            }

            return key.Length == yexryu.qobowp(1180);
        }

        public static string qwjktv(this XElement parent, string name)
        {
            // XContainer.Element returns the first matching child only, and XElement.Value joins
            // all descendant text, so nested markup is flattened. A missing child gives null.
            XElement element = parent.Element(name);
            if ((element != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return element.Value;
            }

            return null;
        }

        public static byte[] zir(this XElement parent, string name)
        {
            XElement element = parent.Element(name);
            if ((element != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                // Delegates to the base64 reader below, so a missing child gives null and
                // malformed content throws.
                return qwjktv(element);
            }

            return null;
        }

        public static byte[] qwjktv(this XElement element)
        {
            string value = element.Value;
            if ((value != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                // Convert.FromBase64String throws FormatException on malformed input, and nothing
                // here catches it.
                return Convert.FromBase64String(value);
            }

            return null;
        }

        public static string qwjktw(this XElement element, string name)
        {
            // Reads only the element's own attribute; the attribute's text is returned as is, and
            // a missing attribute gives null.
            XAttribute attribute = element.Attribute(name);
            if ((attribute != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return attribute.Value;
            }

            return null;
        }

        public static DateTime? zis(this XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            // The parse sits in a try with an empty catch, so null means either a missing
            // attribute or text that failed to parse. The null format provider means the current
            // culture's rules apply.
            try
            {
                if ((attribute != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    return DateTime.Parse(attribute.Value, null, (DateTimeStyles)yexryu.qobowp(477));
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        public static string qwjktv(DateTime value)
        {
            // XmlConvert.ToString formats the value with the given format string, so the output
            // does not depend on the current culture.
            return XmlConvert.ToString(value, yexnkv.crgplb(yexryt.qobowp(122340), yexryu.qobowp(1812)));
        }

        /// <summary>
        /// Type name, source and message are always recorded. The stack trace is added as separate
        /// lines only on its flag's branch, and the inner-exception walk runs only after both
        /// early-return checks pass.
        /// </summary>
        public static yexnan qwjktv(Exception exception, bool includeInner = true, bool includeStackTrace = true)
        {
            yexnan info = new yexnan();
            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122336), yexryu.qobowp(1813)), exception.GetType().FullName);
            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122359), yexryu.qobowp(1814)), exception.Source);
            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122240), yexryu.qobowp(1815)), exception.Message);
            if ((includeStackTrace ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122286), yexryu.qobowp(1816)), SplitLines(exception.StackTrace));
            }

            if ((includeInner ? yexryu.qobowp(1) : yexryu.qobowp(0)) != 0)
            {
                return info;
            }

            if ((exception.InnerException != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) != 0)
            {
                return info;
            }

            Exception inner = exception.InnerException;
            List<yexnak> innerInfos = new List<yexnak>();
            // The inner chain is walked in a loop, one entry per level from the nearest inner
            // outward. Each level is built by a recursive call with fixed flags. The explicit cast
            // throws InvalidCastException if the built object isn't a yexnak.
            while ((inner != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) != 0)
            {
                innerInfos.Add((yexnak)qwjktv(inner, yexryu.qobowp(1) != 0, yexryu.qobowp(0) != 0));
                inner = inner.InnerException;
            }

            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122191), yexryu.qobowp(1817)), innerInfos.ToArray());
            return info;
        }

        /// <summary>
        /// Null or empty text gives null instead of an empty array.
        /// </summary>
        private static string[] SplitLines(string text)
        {
            if ((string.IsNullOrEmpty(text) ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                return null;
            }

            string value = text;
            // String.Split tries separators in array order at each position, so when one separator
            // is a prefix of another, their slots decide which one matches.
            string[] separators = new string[yexryu.qobowp(3)];
            separators[yexryu.qobowp(1)] = yexnkv.crgplb(yexryt.qobowp(122237), yexryu.qobowp(1818));
            separators[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(122234), yexryu.qobowp(1819));
            return value.Split(separators, (StringSplitOptions)yexryu.qobowp(0));
        }

        public static yexnan ziq(Assembly assembly)
        {
            yexnan info = new yexnan();
            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122230), yexryu.qobowp(1820)), assembly.FullName);
            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122137), yexryu.qobowp(1821)), assembly.GlobalAssemblyCache);
            // File version is read only for assemblies that have a disk location. A failure there
            // is swallowed, so the entry is simply left out.
            if ((string.IsNullOrEmpty(assembly.Location) ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0)
            {
                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    info.nwvewy(yexnkv.crgplb(yexryt.qobowp(122131), yexryu.qobowp(1822)), versionInfo.FileVersion);
                }
                catch (Exception)
                {
                }
            }

            info.nwvewz(yexnkv.crgplb(yexryt.qobowp(122061), yexryu.qobowp(1823)), assembly.IsFullyTrusted);
            return info;
        }

        public static yexnan qwjktv(Process process, bool detailed = false)
        {
            yexnan b = new yexnan();
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(122088), yexryu.qobowp(1824)), process.Id);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(122081), yexryu.qobowp(1825)), process.SessionId);
            b.nwvewy(yexnkv.crgplb(yexryt.qobowp(121989), yexryu.qobowp(1826)), process.ProcessName);
            // Reading MainModule can itself throw for processes that can't be inspected.
            try
            {
                // MainModule is read again inside the branch. A failure anywhere in this try drops
                // both the file name and version entries.
                ProcessModule mainModule = process.MainModule;
                if ((mainModule != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    ProcessModule module = process.MainModule;
                    b.nwvewy(yexnkv.crgplb(yexryt.qobowp(122008), yexryu.qobowp(1827)), module.FileName);
                    FileVersionInfo versionInfo = module.FileVersionInfo;
                    string fileVersion = (versionInfo != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0 ? null : versionInfo.FileVersion;
                    b.nwvewy(yexnkv.crgplb(yexryt.qobowp(122019), yexryu.qobowp(1828)), fileVersion);
                }
            }
            catch (Exception)
            {
            }

            // StartInfo fields are added when the StartInfo test selects them; they record the
            // settings on the Process object, which may be empty for a process that was not
            // started through it.
            if ((process.StartInfo != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
            {
                ProcessStartInfo d = process.StartInfo;
                b.nwvewy(yexnkv.crgplb(yexryt.qobowp(121949), yexryu.qobowp(1829)), d.UserName);
                b.nwvewy(yexnkv.crgplb(yexryt.qobowp(121956), yexryu.qobowp(546)), d.Arguments);
                b.nwvewy(yexnkv.crgplb(yexryt.qobowp(121864), yexryu.qobowp(1830)), d.WorkingDirectory);
                b.nwvewy(yexnkv.crgplb(yexryt.qobowp(121915), yexryu.qobowp(1831)), d.Domain);
            }

            b.nwvewy(yexnkv.crgplb(yexryt.qobowp(119748), yexryu.qobowp(1832)), process.MainWindowTitle);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119802), yexryu.qobowp(1833)), process.HandleCount);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119700), yexryu.qobowp(1834)), process.Threads.Count);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119734), yexryu.qobowp(1258)), process.Responding);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119639), yexryu.qobowp(1835)), process.BasePriority);
            // These properties throw for inaccessible processes, or before and after exit. One
            // shared try means the first failure skips every later entry in the block, including
            // the processor times.
            try
            {
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119666), yexryu.qobowp(1402)), process.PriorityClass);
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119502), yexryu.qobowp(1836)), process.StartTime);
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119594), yexryu.qobowp(1837)), process.HasExited);
                // ExitCode and ExitTime are only valid once the process has exited, so the
                // HasExited result gates them.
                if ((process.HasExited ? yexryu.qobowp(1) : yexryu.qobowp(0)) == 0)
                {
                    b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119506), yexryu.qobowp(1523)), process.ExitCode);
                    b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119541), yexryu.qobowp(1838)), process.ExitTime);
                }

                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119452), yexryu.qobowp(1839)), process.TotalProcessorTime);
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119365), yexryu.qobowp(1840)), process.UserProcessorTime);
            }
            catch (Exception)
            {
            }

            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119409), yexryu.qobowp(1841)), process.PrivateMemorySize64);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119357), yexryu.qobowp(1842)), process.PagedMemorySize64);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119251), yexryu.qobowp(1843)), process.PeakPagedMemorySize64);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119189), yexryu.qobowp(979)), process.PeakVirtualMemorySize64);
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119125), yexryu.qobowp(1844)), process.WorkingSet64);
            int stop;
            // detailed adds two more memory figures, and stop then decides whether the module list
            // is collected or the object is returned here.
            if (detailed)
            {
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119162), yexryu.qobowp(1845)), process.PeakWorkingSet64);
                b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119087), yexryu.qobowp(1841)), process.VirtualMemorySize64);
                stop = yexryu.qobowp(1);
            }
            else
            {
                stop = yexryu.qobowp(0);
            }

            if (stop != 0)
            {
                return b;
            }

            if ((process.Modules != null ? yexryu.qobowp(1) : yexryu.qobowp(0)) != 0)
            {
                return b;
            }

            ProcessModuleCollection modules = process.Modules;
            List<yexnak> moduleInfos = new List<yexnak>();
            // Each module has its own try, so one unreadable module is skipped without losing the
            // rest. The main module is left out by reference comparison because its details are
            // already recorded above.
            for (int index = yexryu.qobowp(1); index < modules.Count; index += yexryu.qobowp(0))
            {
                ProcessModule module = modules[index];
                try
                {
                    if (module != process.MainModule)
                    {
                        moduleInfos.Add((yexnak)qwjktv(module));
                    }
                }
                catch
                {
                }
            }

            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119003), yexryu.qobowp(1846)), moduleInfos);
            return b;
        }

        /// <summary>
        /// Records the file name, a null-safe file version and the base address formatted with a
        /// format string after a prefix. Unlike the process overload, nothing here catches
        /// exceptions.
        /// </summary>
        public static yexnan qwjktv(ProcessModule module)
        {
            yexnan b = new yexnan();
            b.nwvewz(yexnkv.crgplb(yexryt.qobowp(119009), yexryu.qobowp(1739)), module.FileName);
            FileVersionInfo versionInfo = module.FileVersionInfo;
            string fileVersion = (versionInfo != null ? yexryu.qobowp(0) : yexryu.qobowp(1)) == 0 ? null : versionInfo.FileVersion;
            b.nwvewy(yexnkv.crgplb(yexryt.qobowp(118920), yexryu.qobowp(1847)), fileVersion);
            b.nwvewy(yexnkv.crgplb(yexryt.qobowp(118954), yexryu.qobowp(751)),
                yexnkv.crgplb(yexryt.qobowp(118852), yexryu.qobowp(1848)) + module.BaseAddress.ToString(yexnkv.crgplb(yexryt.qobowp(118877), yexryu.qobowp(1462))));
            return b;
        }
    }
}
