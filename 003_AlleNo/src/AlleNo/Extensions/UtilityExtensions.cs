/*
 * Collects independent static helpers that share no state: hex text to and from byte arrays,
 * byte-order reversal around BinaryReader and BinaryWriter, repeating-key XOR and random bytes,
 * pattern matching, string hashing into an int or a Guid, string trimming and file-name cleanup,
 * reflection and XML lookups, and diagnostic reports. Several helpers work in pairs: ToHexString
 * and FromHexString hand each character to NibbleToChar and CharToNibble, GetStringGuid seeds its
 * hasher with GetStringHash, and ComputeShortHash slices the output of ComputeHash. Each reporting
 * method builds a fresh fkgjnr by adding named entries through hujcfq and hujcfs;
 * DescribeException calls itself for inner exceptions and DescribeProcess calls DescribeModule for
 * each extra module. The XML attribute readers and FromHexString turn absence or parse failures
 * into null, whereas ReadBytesReversed, GetBytes and ComputeHash, among others, let failures reach
 * the caller.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    // Provides extension methods
    internal static class UtilityExtensions
    {
        /// <summary>
        /// Writes two characters per byte into a preallocated char array, the first from the byte
        /// shifted right and the second from the byte masked, so the output length is a fixed
        /// multiple of the input length. A null array gives an empty string rather than an
        /// exception, unlike BytesToHex, which throws.
        /// </summary>
        internal static string ToHexString(byte[] bytes, bool upperCase)
        {
            if (bytes == null)
                return string.Empty;
            char[] chars = new char[bytes.Length * fkgozg.fmodpn(5)];
            int charIndex = fkgozg.fmodpn(1);
            for (int index = fkgozg.fmodpn(1); index < bytes.Length; index += fkgozg.fmodpn(0))
            {
                byte value = bytes[index];
                // The shifted part must be written first, because FromHexString treats the first
                // character of each pair as the high part when it rebuilds the byte.
                chars[charIndex] = NibbleToChar(value >> fkgozg.fmodpn(7), upperCase);
                charIndex += fkgozg.fmodpn(0);
                chars[charIndex] = NibbleToChar(value & fkgozg.fmodpn(30), upperCase);
                charIndex += fkgozg.fmodpn(0);
            }
            return new string(chars);
        }

        /// <summary>
        /// Values in the first range are offset by fkgozg.fmodpn(31); all others are shifted down
        /// and placed on one of two bases chosen by upperCase. CharToNibble uses the same offsets,
        /// so it inverts this mapping for either upperCase setting.
        /// </summary>
        private static char NibbleToChar(int nibble, bool upperCase)
        {
            if (fkgozg.fmodpn(1) <= nibble && nibble <= fkgozg.fmodpn(26))
                return (char)(nibble + fkgozg.fmodpn(31));
            else
                return (char)(nibble - fkgozg.fmodpn(22) + (!upperCase ? fkgozg.fmodpn(284) : fkgozg.fmodpn(48)));
        }

        /// <summary>
        /// Every failure gives null rather than an exception: a length that does not split into
        /// whole pairs, any character CharToNibble rejects, and a null string, whose Length access
        /// throws inside the try and is caught.
        /// </summary>
        internal static byte[] FromHexString(string hex)
        {
            byte[] result;
            try
            {
                if (hex.Length % fkgozg.fmodpn(5) != 0)
                    result = null;
                else
                {
                    byte[] bytes = new byte[hex.Length / fkgozg.fmodpn(5)];
                    for (int index = fkgozg.fmodpn(1); index < hex.Length; index += fkgozg.fmodpn(5))
                    {
                        int high = CharToNibble(hex[index]);
                        int low = CharToNibble(hex[index + fkgozg.fmodpn(0)]);
                        // CharToNibble returns -1 for an unrecognized character, so one bad
                        // character anywhere rejects the whole input instead of producing a
                        // partial array.
                        if (high < fkgozg.fmodpn(1) || low < fkgozg.fmodpn(1))
                            return null;
                        // The pair's position divided by the pair width gives the target byte, and
                        // the high part is shifted back up and combined with the low part by OR.
                        bytes[index / fkgozg.fmodpn(5)] = (byte)(high << fkgozg.fmodpn(7) | low);
                    }
                    result = bytes;
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Accepts characters in three ranges. The first maps to its distance from the range start.
        /// The other two start at the two bases NibbleToChar chooses between and both map to
        /// fkgozg.fmodpn(22) plus that distance, so text produced with either upperCase setting
        /// decodes to the same value. Any other character returns -1.
        /// </summary>
        private static int CharToNibble(char character)
        {
            if (character >= fkgozg.fmodpn(31) && character <= fkgozg.fmodpn(568))
                return character - fkgozg.fmodpn(31);

            if (character >= fkgozg.fmodpn(284) && character <= fkgozg.fmodpn(389))
                return fkgozg.fmodpn(22) + character - fkgozg.fmodpn(284);

            if (character >= fkgozg.fmodpn(48) && character <= fkgozg.fmodpn(1993))
                return fkgozg.fmodpn(22) + character - fkgozg.fmodpn(48);
            return -1;
        }

        //Reads from the underlying Binary Stream
        public static byte[] ReadBytesReversed(BinaryReader reader, int count)
        {
            // This method reads bytes from the underlying 
            // binary stream
            byte[] bytes = reader.ReadBytes(count);
            // BinaryReader.ReadBytes returns a shorter array instead of throwing when the stream
            // ends early, so this length check is what turns a truncated stream into an exception
            // before any reversal happens.
            if (bytes.Length != count)
                throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(73890), fkgozg.fmodpn(1994)));
            // Flips byte order: stream bytes 01 02 03 04 come back as 04 03 02 01.
            // WriteBytesReversed applies the same flip, so a value written by one and read by the
            // other keeps its order.
            Array.Reverse(bytes);
            return bytes;
        }

        //Writes into the underlying binary stream
        public static void WriteBytesReversed(BinaryWriter writer, byte[] bytes)
        {
            // Cloning leaves the caller's array unchanged, where reversing in place would alter
            // data the caller may reuse. A null array throws here.
            byte[] copy = (byte[])bytes.Clone();
            Array.Reverse(copy);
            writer.Write(copy);
        }

        //Encrypts a Byte Array with another Byte Array
        public static void XorBytes(byte[] data, byte[] key, int offset, int count)
        {
            // Each data[offset + index] is combined with key[index mod key length], so the key
            // repeats; with a 3-byte key, index 4 uses key[1]. A second call with the same key,
            // offset and count restores the data. An empty key throws DivideByZeroException, and a
            // range past the array end throws IndexOutOfRangeException after earlier bytes have
            // already changed.
            int keyLength = key.Length;
            for (int index = fkgozg.fmodpn(1); index < count; index += fkgozg.fmodpn(0))
            {
                data[index + offset] = (byte)(data[index + offset] ^ key[index % keyLength]);
            }
        }

        // Generate random bytes
        public static byte[] GenerateRandomBytes(int length)
        {
            // Allocation fixes the size, so a negative length throws before fkgjrg is created; the
            // contents come entirely from fkgjrg.NextBytes.
            byte[] bytes = new byte[length];
            new fkgjrg().NextBytes(bytes);
            return bytes;
        }

        public static bool IsNullOrEmptyBytes(byte[] bytes)
        {
            // Same test as the generic IsNullOrEmpty below, but called without extension syntax;
            // the null case is settled without touching Length.
            return bytes != null ? bytes.Length == fkgozg.fmodpn(1) : fkgozg.fmodpn(0) != 0;
        }

        public static bool IsNullOrEmpty<T>(this T[] array)
        {
            return array != null ? array.Length == fkgozg.fmodpn(1) : fkgozg.fmodpn(0) != 0;
        }
        /// <summary>
        /// Checks that a given input matches against a list of input patterns.
        /// One of those patterns are a glob pattern that optionally
        /// contains the wildcard character '*'. Other patterns are just simple
        /// input strings that must match exactly.
        /// </summary>
        public static bool MatchesAnyPattern(List<string> patterns, string input, StringComparison comparison)
        {
            // A null or empty pattern list is answered at once, before any regex is built.
            if (patterns == null || patterns.Count == 0) return fkgozg.fmodpn(0) != 0;

            foreach (string item in patterns)
            {
                string pattern = item;
                Regex regex = null;
                // Only patterns that fkgjok.eymckp accepts get a regex, and the RegexOptions
                // depend on whether comparison equals one particular StringComparison value. The
                // regex is rebuilt on every call, so matching many inputs repeats that cost each
                // time.
                if (fkgjok.eymckp(pattern))
                {
                    if ((int)comparison != fkgozg.fmodpn(7))
                        regex = new fkgjok(pattern, (RegexOptions)fkgozg.fmodpn(0));
                    else
                        regex = new fkgjok(pattern);
                }

                // The exact comparison runs for every pattern, including those that also got a
                // regex, so a wildcard pattern still matches its own literal text. The method
                // returns at the first pattern that passes either test; the final return is
                // reached only after all patterns fail both.
                if (string.Equals(pattern, input, comparison))
                    return fkgozg.fmodpn(0) != 0;

                if (regex != null && regex.IsMatch(input))
                    return fkgozg.fmodpn(0) != 0;
            }

            return fkgozg.fmodpn(1) != 0;
        }

        //Gets the Hash Value for a given string
        public static int GetStringHash(string value)
        {
            // Folds each character into the result by XOR, mixing the character shifted left and
            // shifted right by a rotating amount. The shift advances by fkgozg.fmodpn(0) per
            // character and wraps modulo fkgozg.fmodpn(28), so the same character at different
            // positions contributes differently. The result depends only on the characters, so
            // unlike string.GetHashCode it does not change between process runs. Null and empty
            // share one fixed result.
            if (!string.IsNullOrEmpty(value))
            {
                int hash = fkgozg.fmodpn(1);
                int shift = fkgozg.fmodpn(1);
                for (int index = fkgozg.fmodpn(1); index < value.Length; index += fkgozg.fmodpn(0))
                {
                    int code = value[index];
                    hash ^= (code << (shift & fkgozg.fmodpn(0x357))) | ((code >> (shift & fkgozg.fmodpn(0x357))) ^ fkgozg.fmodpn(0x7cc));
                    shift = (shift + fkgozg.fmodpn(0)) % fkgozg.fmodpn(28);
                }
                return hash;
            }
            return fkgozg.fmodpn(0x7cb);
        }

        //Gets the Id for a given string
        public static Guid GetStringGuid(string value)
        {
            // The hasher is seeded from GetStringHash and then fed the UTF-8 bytes, so both the
            // characters and their encoding feed the Guid.
            var hasher = new fkgjnz(GetStringHash(value));
            // GetStringHash accepted null, but Encoding.UTF8.GetBytes throws ArgumentNullException
            // for it, so a null value fails here.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value);
            hasher.xklysz(bytes, fkgozg.fmodpn(1), bytes.Length);
            return hasher.xklyta();
        }

        /// <summary>
        /// Returns one result for null and the other as soon as a non-whitespace character is seen;
        /// an empty or all-whitespace string falls through to the same result as null.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value == null)
                return fkgozg.fmodpn(0) != 0;
            for (int index = fkgozg.fmodpn(1); index < value.Length; index += fkgozg.fmodpn(0))
            {
                if (char.IsWhiteSpace(value[index]))
                    continue;
                else
                    return fkgozg.fmodpn(1) != 0;
            }
            return fkgozg.fmodpn(0) != 0;
        }

        /// <summary>
        /// Trims before measuring, so a string that is over maxLength only because of surrounding
        /// spaces comes back trimmed but not cut. When it is cut, maxLength characters are kept and
        /// a suffix string is appended, so the result can be longer than maxLength. Null is
        /// returned as is, and a negative maxLength makes Substring throw.
        /// </summary>
        public static string Truncate(string value, int maxLength)
        {
            if (value != null)
            {
                // Remove leading and trailing spaces
                value = value.Trim();
                // Keep only first maxLength characters.
                if (value.Length > maxLength)
                    value = value.Substring(fkgozg.fmodpn(1), maxLength) + fkgjxv.ueyice(fkgozf.fmodpk(73954), fkgozg.fmodpn(1997));
            }
            return value;
        }

        /// <summary>
        /// Splits the name at every character Path.GetInvalidFileNameChars reports for the current
        /// platform, rejoins the pieces with a separator string, then trims trailing copies of one
        /// character. The split option decides whether empty pieces from adjacent invalid
        /// characters are kept. A null name throws.
        /// </summary>
        public static string ToSafeFileName(string name)
        {
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            string joined = string.Join(fkgjxv.ueyice(fkgozf.fmodpk(73964), fkgozg.fmodpn(1998)), name.Split(invalidChars, fkgozg.fmodpn(0) != 0 ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None));
            return joined.TrimEnd((char)fkgozg.fmodpn(44));
        }

        internal static object CreateInstance(Type type)
        {
            return CreateInstance(type, null);
        }

        /// <summary>
        /// A null args array makes Activator.CreateInstance use the parameterless constructor,
        /// which is how the one-argument overload works. Exceptions thrown by the constructor
        /// arrive wrapped in TargetInvocationException.
        /// </summary>
        internal static object CreateInstance(Type type, object[] args)
        {
            if (type == null)
                throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(73968), fkgozg.fmodpn(1999)));

            return Activator.CreateInstance(type, args);
        }

        internal static Attribute GetCustomAttribute(Type type, Type attributeType, bool inherit = false)
        {
            // Returns null when the attribute is absent and throws AmbiguousMatchException when
            // more than one instance matches.
            return Attribute.GetCustomAttribute(type, attributeType, inherit);
        }

        internal static byte[] GetPublicKey(Type assemblyType)
        {
            if (assemblyType == null)
                throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(73983), fkgozg.fmodpn(2000)));

            return GetPublicKey(assemblyType.Assembly);
        }
        /// <summary>
        /// Gets the assembly public key
        /// </summary>
        internal static byte[] GetPublicKey(Assembly assembly)
        {

            if (assembly == null)
                throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(73738), fkgozg.fmodpn(2001)));

            // The key from the assembly name is returned only if IsValidPublicKey accepts it;
            // otherwise the caller gets null, whatever the reason.
            var publicKey = assembly.GetName().GetPublicKey();
            if (IsValidPublicKey(publicKey))
                return publicKey;
            return null;
        }
        /// <summary>
        /// Null is handled before Length is read; any other key is judged only by comparing its
        /// length with fkgozg.fmodpn(540).
        /// </summary>
        private static bool IsValidPublicKey(byte[] publicKey)
        {
            if (publicKey == null)
            {
                return fkgozg.fmodpn(1) != 0;
            }

            return (publicKey.Length < fkgozg.fmodpn(540) ? 1 : 0) == fkgozg.fmodpn(1);
        }

        public static string GetElementValue(this XElement element, string name)
        {
            // Returns null only when the child is missing, so callers can tell a missing element
            // from one with empty text. Only the first child with that name is read.
            var child = element.Element(name);
            return child != null ? child.Value : null;
        }

        public static byte[] GetElementBytes(this XElement element, string name)
        {
            var child = element.Element(name);
            return child != null ? GetBytes(child) : null;
        }

        public static byte[] GetBytes(this XElement element)
        {
            string value = element.Value;
            // Convert.FromBase64String throws FormatException for text that is not Base64, and
            // nothing here catches it, unlike the attribute readers below.
            return value != null ? Convert.FromBase64String(value) : null;
        }

        public static string GetAttributeValue(this XElement element, string name)
        {
            var attribute = element.Attribute(name);
            return attribute != null ? attribute.Value : null;
        }

        /// <summary>
        /// XmlConvert.ToInt32 parses culture-independent XML Schema integer text. Any parse or
        /// overflow failure is swallowed, so a missing attribute and a malformed one both give
        /// null.
        /// </summary>
        public static int? GetAttributeInt(this XElement element, string name)
        {
            var attribute = element.Attribute(name);
            try
            {
                if (attribute != null)
                    return XmlConvert.ToInt32(attribute.Value);
            }
            catch (Exception)
            { }

            return null;
        }

        public static DateTime? GetAttributeDateTime(this XElement element, string name)
        {
            var attribute = element.Attribute(name);
            try
            {
                // With a null provider, DateTime.Parse uses the current culture, so the same
                // attribute text can parse differently under different culture settings. Failures
                // give null, the same as a missing attribute.
                if (attribute != null)
                    return DateTime.Parse(attribute.Value, null, (DateTimeStyles)fkgozg.fmodpn(354));
            }
            catch (Exception)
            { }

            return null;
        }

        public static string ToRoundTripString(DateTime value)
        {
            // XmlConvert formats with the fixed format string from fkgjxv.ueyice and invariant
            // culture data, so the output does not depend on the current culture.
            return XmlConvert.ToString(value, fkgjxv.ueyice(fkgozf.fmodpk(73765), fkgozg.fmodpn(2002)));
        }

        /// <summary>
        /// The exception must not be null, since Message is read unguarded. The stack trace, when
        /// included, is stored as separate lines from SplitLines.
        /// </summary>
        public static fkgjnr DescribeException(Exception exception, bool includeInnerExceptions = true, bool includeStackTrace = true)
        {
            var report = new fkgjnr();
            report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(73769), fkgozg.fmodpn(727)), exception.Message);
            report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(73791), fkgozg.fmodpn(2003)), exception.Source);
            report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(73808), fkgozg.fmodpn(2004)), exception.GetType().FullName);
            if (includeStackTrace)
            {
                report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(73823), fkgozg.fmodpn(2005)), SplitLines(exception.StackTrace));
            }
            if (includeInnerExceptions && exception.InnerException != null)
            {
                var innerReports = new List<fkgjno>();
                var current = exception.InnerException;
                // The loop itself walks the whole InnerException chain and adds one entry per
                // inner exception. The flags passed to the recursive call decide whether each
                // entry also carries its own chain and stack trace, and so whether deeper
                // exceptions appear more than once.
                while (current != null)
                {
                    innerReports.Add(DescribeException(current, fkgozg.fmodpn(1) != 0, fkgozg.fmodpn(0) != 0));
                    current = current.InnerException;
                }
                report.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(73852), fkgozg.fmodpn(2006)), innerReports.ToArray());
            }
            return report;
        }

        private static string[] SplitLines(string text)
        {
            // Null or empty text gives null rather than an empty array, so an exception without a
            // stack trace stores null under its key.
            if (string.IsNullOrEmpty(text))
                return null;

            string value = text;
            return value.Split(new string[] {
                fkgjxv.ueyice(fkgozf.fmodpk(75699), fkgozg.fmodpn(2008))
                , fkgjxv.ueyice(fkgozf.fmodpk(75690), fkgozg.fmodpn(2007))
            }, fkgozg.fmodpn(0) != 0 ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        public static fkgjnr DescribeAssembly(Assembly assembly)
        {
            var info = new fkgjnr();
            var nameKey = fkgjxv.ueyice(fkgozf.fmodpk(75703), fkgozg.fmodpn(2009));
            var fullName = assembly.FullName;
            info.hujcfq(nameKey, fullName);
            // Assemblies loaded from memory have an empty Location, so the file version is looked
            // up only for assemblies on disk; any failure while reading it leaves that entry out.
            if (!string.IsNullOrEmpty(assembly.Location))
            {
                try
                {
                    var versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                    info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75726), fkgozg.fmodpn(2010)), versionInfo.FileVersion);
                }
                catch (Exception)
                {
                }
            }
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75760), fkgozg.fmodpn(2011)), assembly.IsFullyTrusted);
            return info;
        }

        public static fkgjnr DescribeProcess(Process process, bool detailed = false)
        {
            var info = new fkgjnr();

            info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75543), fkgozg.fmodpn(2012)), process.ProcessName);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75554), fkgozg.fmodpn(2013)), process.Id);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75563), fkgozg.fmodpn(2014)), process.SessionId);
            // Reading MainModule can throw for processes this one cannot inspect. StartInfo and the
            // memory counters are read outside any try, so an exception from them reaches the caller.
            try
            {
                if (process.MainModule != null)
                {
                    var mainModule = process.MainModule;
                    info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75591), fkgozg.fmodpn(369)), mainModule.FileName);
                    info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75614), fkgozg.fmodpn(2015)), mainModule.FileVersionInfo?.FileVersion);
                }
            }
            catch (Exception)
            {
            }
            if (process.StartInfo != null)
            {
                var startInfo = process.StartInfo;
                info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75392), fkgozg.fmodpn(2017)), startInfo.UserName);
                info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75419), fkgozg.fmodpn(2016)), startInfo.Arguments);
                info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75447), fkgozg.fmodpn(1171)), startInfo.WorkingDirectory);
            }
            info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(75494), fkgozg.fmodpn(1994)), process.MainWindowTitle);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75284), fkgozg.fmodpn(496)), process.HandleCount);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75318), fkgozg.fmodpn(2018)), process.Responding);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75351), fkgozg.fmodpn(2019)), process.Threads.Count);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75385), fkgozg.fmodpn(2020)), process.BasePriority);
            // One try covers this whole group, so the first property that throws, such as
            // StartTime for a process this one cannot query, skips every later entry in the block,
            // including exit details and processor times.
            try
            {
                info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75164), fkgozg.fmodpn(2021)), process.PriorityClass);
                info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75204), fkgozg.fmodpn(2022)), process.StartTime);
                // ExitCode and ExitTime throw until the process has exited, so they are read only
                // behind HasExited.
                if (process.HasExited)
                {
                    info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75232), fkgozg.fmodpn(1363)), process.HasExited);
                    info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75260), fkgozg.fmodpn(2023)), process.ExitCode);
                    info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75031), fkgozg.fmodpn(2024)), process.ExitTime);
                }
                info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75054), fkgozg.fmodpn(1402)), process.TotalProcessorTime);
                info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(75111), fkgozg.fmodpn(2025)), process.UserProcessorTime);
            }
            catch (Exception)
            {
            }
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(74907), fkgozg.fmodpn(2026)), process.PrivateMemorySize64);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(74959), fkgozg.fmodpn(2027)), process.PeakVirtualMemorySize64);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(74767), fkgozg.fmodpn(1744)), process.WorkingSet64);
            // Without detailed, the report ends after the three memory figures above; the other
            // memory figures and the module list are added only when asked for.
            if (!detailed)
                return info;
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(74796), fkgozg.fmodpn(1759)), process.PeakPagedMemorySize64);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(74854), fkgozg.fmodpn(2028)), process.PagedMemorySize64);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(121748), fkgozg.fmodpn(1702)), process.PeakWorkingSet64);
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(121793), fkgozg.fmodpn(2029)), process.VirtualMemorySize64);
            // Reading process.Modules is not guarded and can throw for processes that cannot be
            // inspected. Each module, however, is described inside its own try, so a failing
            // module drops only itself from the list.
            if (process.Modules != null)
            {
                var modules = process.Modules;
                var moduleInfos = new List<fkgjno>();
                for (var index = fkgozg.fmodpn(1); index < modules.Count; index += fkgozg.fmodpn(0))
                {
                    var module = modules[index];
                    try
                    {
                        if (!ReferenceEquals(module, process.MainModule))
                            moduleInfos.Add(DescribeModule(module));
                    }
                    catch { }
                }
                info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(121845), fkgozg.fmodpn(2030)), moduleInfos);
            }
            return info;
        }

        public static fkgjnr DescribeModule(ProcessModule module)
        {
            // Holds the file name, the file version and the base address, which is formatted with
            // a fixed format string behind a prefix string.
            var info = new fkgjnr();
            info.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(121611), fkgozg.fmodpn(1417)), module.FileName);
            info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(121634), fkgozg.fmodpn(1827)), module.FileVersionInfo?.FileVersion);
            info.hujcfs(fkgjxv.ueyice(fkgozf.fmodpk(121668), fkgozg.fmodpn(2031)), fkgjxv.ueyice(fkgozf.fmodpk(121702), fkgozg.fmodpn(1020))
                + module.BaseAddress.ToString(fkgjxv.ueyice(fkgozf.fmodpk(121711), fkgozg.fmodpn(2032))));
            return info;
        }

        public static byte[] ComputeShortHash(string text)
        {
            // Copies a fixed-length slice of the full digest: fkgozg.fmodpn(22) bytes starting at
            // offset fkgozg.fmodpn(3). The digest must be at least that offset plus that length
            // long, or Array.Copy throws ArgumentException.
            byte[] hash = ComputeHash(text);
            byte[] shortHash = new byte[fkgozg.fmodpn(22)];
            Array.Copy(hash, fkgozg.fmodpn(3), shortHash, fkgozg.fmodpn(1), shortHash.Length);
            return shortHash;
        }
        public static byte[] ComputeHash(string text)
        {
            // The order matters: the output buffer is sized from wiktme before use, the UTF-8
            // bytes go through nngxgx, and only then does wiktmf write the finished digest into
            // the buffer. A null text throws ArgumentNullException from GetBytes.
            var digest = new fkgjtn();
            var hash = new byte[digest.wiktme()];
            var bytes = System.Text.Encoding.UTF8.GetBytes(text);
            digest.nngxgx(bytes, fkgozg.fmodpn(1), bytes.Length);
            digest.wiktmf(hash, fkgozg.fmodpn(1));
            return hash;
        }
        /// <summary>
        /// Formats each byte with a fixed format string and appends the results in order. Unlike
        /// ToHexString, it throws on a null array instead of returning empty text.
        /// </summary>
        public static string BytesToHex(byte[] bytes)
        {
            var builder = new StringBuilder();
            for (int index = fkgozg.fmodpn(1); index < bytes.Length; index += fkgozg.fmodpn(0))
            {
                builder.Append(bytes[index].ToString(fkgjxv.ueyice(fkgozf.fmodpk(121716), fkgozg.fmodpn(264))));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Starts from the absolute form of baseUri. Before each non-empty segment is joined
        /// through a format string, trailing copies of one character are trimmed from the text so
        /// far and leading copies from the segment, so repeated copies do not pile up at the joins.
        /// Null or empty segments are skipped, and new Uri throws UriFormatException if the joined
        /// text is not a valid URI.
        /// </summary>
        public static Uri CombineUri(Uri baseUri, params string[] segments)
        {
            string result = baseUri.AbsoluteUri;
            for (int index = fkgozg.fmodpn(1); index < segments.Length; index += fkgozg.fmodpn(0))
            {
                var segment = segments[index];
                if (!string.IsNullOrEmpty(segment)) result = string.Format(fkgjxv.ueyice(fkgozf.fmodpk(121725), fkgozg.fmodpn(1592)), result.TrimEnd((char)fkgozg.fmodpn(45)), segment.TrimStart((char)fkgozg.fmodpn(45)));
            }
            return new Uri(result);
        }
    }
}
