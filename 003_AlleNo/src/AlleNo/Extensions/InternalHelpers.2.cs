using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{

    /// <summary>
    /// Byte, text, reflection and diagnostics helpers.
    /// </summary>
    internal static class InternalHelpers
    {

        /// <summary>
        /// Converts bytes to a hexadecimal string.
        /// </summary>
        /// <returns>The hexadecimal text.</returns>
        /// <param name="input">Input.</param>
        /// <param name="upperCase">Use upper case letters.</param>
        internal static string ToHexString(byte[] input, bool upperCase)
        {
            // Null and empty input both give an empty string, so callers cannot tell them apart
            // from the result.
            if (input == null || input.Length == 0)
            {
                return string.Empty;
            }

            // Each byte becomes exactly two characters, high nibble first. For example, { 0x3F,
            // 0x0A } gives "3f0a", or "3F0A" when upperCase is set.
            var output = new char[input.Length * 2];
            int pos = 0;

            for (int i = 0; i < input.Length; i++)
            {
                byte b = input[i];
                // The shift leaves only the top four bits, so the value passed on is always 0 to
                // 15.
                output[pos++] = ToHexDigit(b >> 4, upperCase);
                output[pos++] = ToHexDigit(b & 0x0f, upperCase);
            }

            return new string(output);
        }

        /// <summary>
        /// Gets the hexadecimal digit for a value.
        /// </summary>
        /// <returns>The digit.</returns>
        /// <param name="value">Value.</param>
        /// <param name="upperCase">Use upper case letters.</param>
        private static char ToHexDigit(int value, bool upperCase)
        {
            // Values 0 to 9 map to '0' to '9'. Values 10 to 15 map to the letters from 'a' or 'A',
            // so 11 gives 'b' or 'B'. Callers must pass 0 to 15 only.
            if (value >= 0 && value <= 9)
            {
                return (char)(value + '0');
            }

            return (char)(value - 10 + (upperCase ? 'A' : 'a'));
        }

        /// <summary>
        /// Reads bytes and reverses them.
        /// </summary>
        /// <returns>The reversed bytes.</returns>
        /// <param name="br">Br.</param>
        /// <param name="size">Size.</param>
        public static byte[] ReadAndReverse(System.IO.BinaryReader br, int size)
        {
            // ReadBytes returns a shorter array at the end of the stream instead of throwing. The
            // length check turns a short read into an exception, so a partial block is never
            // reversed and returned.
            byte[] bytes = br.ReadBytes(size);
            if (bytes.Length != size)
            {
                throw new System.InvalidOperationException("Stream doesn't have enough data for the requested size.");
            }

            // The reversal flips the byte order of the whole block in place, so the last byte read
            // comes first.
            Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// Writes a reversed copy of the bytes.
        /// </summary>
        /// <param name="bw">Bw.</param>
        /// <param name="collection">Collection.</param>
        public static void CollectionAndWrite(System.IO.BinaryWriter bw, byte[] collection)
        {
            // The write works on a clone, so the caller's array keeps its original order.
            byte[] collectionclone = (byte[])collection.Clone();

            Array.Reverse(collectionclone);
            bw.Write(collectionclone);
        }

        /// <summary>
        /// Xor the bytes.
        /// </summary>
        /// <param name="input">Input.</param>
        /// <param name="pad">Pad.</param>
        /// <param name="off">Off.</param>
        /// <param name="plen">Plen.</param>
        public static void XorBytes(byte[] input, byte[] pad, int off, int plen)
        {
            // The pad repeats cyclically across the range. With a pad of length 3 and plen 5, the
            // bytes used are pad[0], pad[1], pad[2], pad[0], pad[1].
            int padLen = pad.Length;

            // Preconditions: pad must be non-empty, or the modulo divides by zero. off + plen must
            // not exceed input.Length. The input array is changed in place.
            for (int i = 0; i < plen; ++i)
            {
                input[off + i] ^= pad[i % padLen];
            }
        }

        /// <summary>
        /// Creates random bytes.
        /// </summary>
        /// <returns>The random bytes.</returns>
        /// <param name="n">N.</param>
        public static byte[] DtRandomBytes(int n)
        {
            // A negative n throws when the array is created. Zero gives an empty array.
            var input = new byte[n];
            // The bytes come from the platform's cryptographic random generator, not from
            // System.Random.
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(input);
            }

            return input;
        }

        /// <summary>
        /// Checks whether the bytes are null or empty.
        /// </summary>
        /// <returns><c>true</c>, if blank, <c>false</c> otherwise.</returns>
        /// <param name="input">Input.</param>
        public static bool IsBlank(byte[] input)
        {
            return input == null || input.Length == 0;
        }

        /// <summary>
        /// Checks whether the array is null or empty.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="input">Input.</param>
        public static bool IsNoItems<T>(this T[] input)
        {
            return input == null || input.Length == 0;
        }

        /// <summary>
        /// Checks whether a name passes a list of names or patterns.
        /// </summary>
        /// <returns><c>true</c> if the list is empty or an entry matches the name, <c>false</c> otherwise.</returns>
        /// <param name="filterList">Names or patterns.</param>
        /// <param name="name">Name.</param>
        /// <param name="comparisonType">Comparison type.</param>
        public static bool IsInFilterList(List<string> filterList, string name, StringComparison comparisonType)
        {
            // An empty or missing filter list means no filtering, so every name passes.
            if (filterList == null || filterList.Count == 0)
            {
                return true;
            }

            foreach (var filterName in filterList)
            {
                Regex pattern = null;
                // Blank entries get no pattern, so they can only pass through the exact-equality
                // check below.
                if (!string.IsNullOrWhiteSpace(filterName))
                {
                    // Only Ordinal comparison gives a case-sensitive pattern. Every other
                    // StringComparison value, including the culture-aware ones, uses IgnoreCase.
                    // Each entry is also compiled as a regular expression, so it must be valid
                    // regex syntax or the constructor throws.
                    pattern = comparisonType == StringComparison.Ordinal
                    ? new Regex(filterName)
                    : new Regex(filterName, RegexOptions.IgnoreCase);
                }

    #pragma warning disable MA0062 // Non-constant-time string comparison on possibly confidential data in '==' expression
                // The exact comparison runs first, so an entry that equals the name is accepted
                // even if its regex meaning would not match.
                if (string.Equals(filterName, name, comparisonType))
    #pragma warning restore MA0062 // Non-constant-time string comparison on possibly confidential data in '==' expression
                {
                    return true;
                }

                // The pattern is not anchored, so it matches anywhere in the name. For example,
                // the entry "abc" accepts "xabcx".
                if (pattern != null && pattern.IsMatch(name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Computes a hash code for the text.
        /// </summary>
        /// <returns>The hash code.</returns>
        /// <param name="input">Input.</param>
        public static int DtHashCode(string input)
        {
            int id = 0;
            // Null and empty text share one fixed result, so they hash the same.
            if (string.IsNullOrEmpty(input))
            {
                return 1919;
            }

            for (int i = 0; i < input.Length; i++)
            {
                char b = input[i];
                // In C#, ^ binds tighter than |, so each term is (b << k) | ((b >> k) ^ 1920) with
                // k = i % 28. For "A" (65) at i = 0: 65 ^ 1920 = 1985, and 65 | 1985 = 1985, so
                // the result is 1985.
                id ^= (b << (i % 28)) | (b >> (i % 28)) ^ 1920;
            }

            return id;
        }

        /// <summary>
        /// Creates a guid from the name.
        /// </summary>
        /// <returns>The guid.</returns>
        /// <param name="name">Name.</param>
        public static Guid DtGuid(string name)
        {
            // The hash of the name seeds the hasher before the UTF-8 bytes are fed in, so the same
            // name always yields the same GUID. A null name reaches GetBytes, which throws.
            var hasher = new GuidHasher(DtHashCode(name));
            var bytes = System.Text.Encoding.UTF8.GetBytes(name);

            hasher.Update(bytes, 0, bytes.Length);

            return hasher.ToGuid();
        }

        /// <summary>
        /// Checks whether the text is null or consists only of white space.
        /// </summary>
        /// <returns><c>true</c>, if null or white space, <c>false</c> otherwise.</returns>
        /// <param name="typeName">Type name.</param>
        public static bool IsNullOrWhiteSpaceText(string typeName)
        {
            if (typeName == null)
            {
                return true;
            }

            for (int i = 0; i < typeName.Length; i++)
            {
                if (!char.IsWhiteSpace(typeName[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Trims the text and shortens it to the maximum length.
        /// </summary>
        /// <returns>The shortened text.</returns>
        /// <param name="name">Name.</param>
        /// <param name="maxLength">Max length.</param>
        public static string Truncate(string name, int maxLength)
        {
            if (name == null)
            {
                return null;
            }

            // Trimming happens before the length check, so surrounding white space does not count
            // toward maxLength.
            var output = name.Trim();

            if (output.Length > maxLength)
            {
                // The suffix is added after cutting, so the result can be up to maxLength + 3
                // characters long. For example, "  abcdef  " with maxLength 4 gives "abcd...".
                output = output.Substring(0, maxLength) + "...";
            }

            return output;
        }

        internal static object GetInstanceOf(Type type)
        {
            return GetInstanceOf(type, null);
        }

        internal static object GetInstanceOf(Type type, object[] args)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // Null args selects the parameterless constructor.
            return Activator.CreateInstance(type, args);
        }

        internal static Attribute GetCustomAttr(Type attribType, Type customAttributeType, bool inherit = false)
        {
            return Attribute.GetCustomAttribute(attribType, customAttributeType, inherit);
        }


        internal static byte[] GetPublicKey(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            return GetPublicKey(type.Assembly);
        }

        internal static byte[] GetPublicKey(System.Reflection.Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            var bytes = assembly.GetName().GetPublicKey();
            // A key of any other length, including an assembly with no public key, gives null
            // rather than the bytes.
            if (!HasExpectedKeyLength(bytes))
            {
                return null;
            }

            return bytes;
        }

        private static bool HasExpectedKeyLength(byte[] publicKey)
        {

            if (publicKey == null)
            {
                return false;
            }

            return publicKey.Length == 160;
        }

        /// <summary>
        /// Gets the value of a child element.
        /// </summary>
        /// <param name="dtext">The element.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value, or null if the element is missing.</returns>
        public static string DTElementString(this System.Xml.Linq.XElement dtext, string key)
        {
        #pragma warning disable MA0069 // Non-constant static fields should not be visible
            var t = dtext.Element(key);
        #pragma warning restore MA0069 // Non-constant static fields should not be visible


            var md = t;

            if (md == null)
            {
                return null;
            }

            return md.Value;
        }

        /// <summary>
        /// Gets the base64-decoded value of a child element.
        /// </summary>
        /// <param name="drString">The element.</param>
        /// <param name="key">The key.</param>
        /// <returns>The bytes, or null if the element is missing.</returns>
        public static byte[] DTElementBytes(this System.Xml.Linq.XElement drString, string key)
        {
        #pragma warning disable MA0069 // Non-constant static fields should not be visible
            var r = drString.Element(key);
        #pragma warning restore MA0069 // Non-constant static fields should not be visible

            if (r == null)
            {
                return null;
            }

            return DTBytes(r);

        }

        /// <summary>
        /// Gets the base64-decoded value of the element.
        /// </summary>
        /// <param name="dataInfo">The data information.</param>
        /// <returns>The bytes, or null if there is no value.</returns>
        public static byte[] DTBytes(this System.Xml.Linq.XElement dataInfo)
        {
            var a = dataInfo.Value;

            var bytes = a;

            if (bytes == null)
            {
                return null;
            }

            // An empty value decodes to an empty array. Text that is not valid base64 throws a
            // FormatException out of this method.
            return Convert.FromBase64String(bytes);
        }

        /// <summary>
        /// Gets the value of an attribute.
        /// </summary>
        /// <param name="array">The element.</param>
        /// <param name="key">The key.</param>
        /// <returns>The value, or null if the attribute is missing.</returns>
        public static string DTAttributeString(this System.Xml.Linq.XElement array, string key)
        {
        #pragma warning disable MA0069 // Non-constant static fields should not be visible
            var l = array.Attribute(key);
        #pragma warning restore MA0069 // Non-constant static fields should not be visible

            var i = l;

            if (i == null)
            {
                return null;
            }

            return i.Value;
        }

        /// <summary>
        /// Gets the date and time value of an attribute.
        /// </summary>
        /// <param name="dAttrib">The element.</param>
        /// <param name="key">The key.</param>
        /// <returns>The date, or null if missing or invalid.</returns>
        public static System.DateTime? DTElementDatetime(this System.Xml.Linq.XElement dAttrib, string key)
        {
        #pragma warning disable MA0069 // Non-constant static fields should not be visible
            var fAttr = dAttrib.Attribute(key);
        #pragma warning restore MA0069 // Non-constant static fields should not be visible


              return FuDatetime(fAttr);

        }

        /// <summary>
        /// Parses the attribute value as a date and time.
        /// </summary>
        /// <param name="fAttr">The attribute.</param>
        /// <returns>The date, or null if missing or invalid.</returns>
        static System.DateTime? FuDatetime(System.Xml.Linq.XAttribute fAttr)
        {
            try
            {
                if (fAttr != null)
                {

                    // A null format provider means the current culture parses the text.
                    // RoundtripKind keeps a trailing Z or offset reflected in the resulting Kind.
                    return System.DateTime.Parse(fAttr.Value, null, DateTimeStyles.RoundtripKind);


                }
            }
            catch (Exception)
            {

            }

            // Both a missing attribute and unparseable text end here as null, because the catch
            // swallows parse failures.
            return null;

        }

        /// <summary>
        /// Formats the date for XML.
        /// </summary>
        /// <param name="dateTime">The date time.</param>
        /// <returns>The formatted date.</returns>
        public static string DtRfc3339Format(System.DateTime dateTime)
        {
            // Only the date part is written. The time of day is dropped.
            return System.Xml.XmlConvert.ToString(dateTime, "yyyy-MM-dd");
        }

        /// <summary>
        /// Collects the details of an exception.
        /// </summary>
        /// <returns>The exception details.</returns>
        /// <param name="exc">Exc.</param>
        /// <param name="includeSubexceptions">If set to <c>true</c> include subexceptions.</param>
        /// <param name="omitStackTrace">If set to <c>true</c> the type name is added instead of the stack trace.</param>
        public static DiagnosticDictionary DtExceptionDetails(System.Exception exc, bool includeSubexceptions = true, bool omitStackTrace = true)
        {
            var details = new DiagnosticDictionary();
            details.Add("message", exc.Message);
            details.Add("source", exc.Source);
            if (omitStackTrace)
            {
                // When the stack trace is omitted, the "targetSite" key holds the exception's type
                // name.
                details.Add("targetSite", exc.GetType().FullName);
            }
            else
            {
                details.Add("stackTrace", DtStackTrace(exc.StackTrace));
            }

            // Without inner exceptions, or when they are not wanted, no "subexceptions" key is
            // added at all.
            if (!(includeSubexceptions && exc.InnerException != null))
            {
                return details;
            }

            var subexceptions = new List<DiagnosticValue>();
            var c = exc.InnerException;
            while (c != null)
            {
                // The inner chain is flattened into one list. Each entry is built with
                // includeSubexceptions false, so there is no nesting, and stack traces are always
                // omitted for inner exceptions.
                subexceptions.Add(DtExceptionDetails(c, false, true));
                c = c.InnerException;
            }

            details.Add("subexceptions", subexceptions.ToArray());

            return details;
        }

        private static string[] DtStackTrace(string stack)
        {
            if (string.IsNullOrEmpty(stack))
            {
                return null;
            }

            var formattedstr = stack;
            // Splitting on " at " and on newlines breaks the trace into one entry per frame. Empty
            // pieces are dropped.
            var array = new[] { " at ", Environment.NewLine };
            return formattedstr.Split(array, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Collects the details of an assembly.
        /// </summary>
        /// <returns>The assembly details.</returns>
        /// <param name="assembly">Assembly.</param>
        public static DiagnosticDictionary DtAssemblyDetails(System.Reflection.Assembly assembly)
        {
            var details = new DiagnosticDictionary();
            details.Add("fullName", assembly.FullName);
            // Assemblies loaded from memory have an empty Location. They get no "fileVersion" key,
            // and a failure to read version info is ignored the same way.
            if (!string.IsNullOrEmpty(assembly.Location))
            {
                try
                {
                    var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                    details.AddText("fileVersion", versionInfo.FileVersion);
                }
                catch (Exception)
                {
                }
            }

            details.Add("isFullyTrusted", assembly.IsFullyTrusted);
            return details;
        }

        /// <summary>
        /// Collects the details of a process.
        /// </summary>
        /// <returns>The process details.</returns>
        /// <param name="process">Process.</param>
        /// <param name="skipModules">If set to <c>true</c> the loaded modules are not listed.</param>
        public static DiagnosticDictionary DtProcessDetails(System.Diagnostics.Process process, bool skipModules = false)
        {
            var details = new DiagnosticDictionary();
            details.Add("id", process.Id);
            details.AddText("processName", process.ProcessName);
            details.Add("sessionId", process.SessionId);

            // Reading MainModule can throw for processes the caller cannot inspect.
            try
            {
                if (process.MainModule != null)
                {
                    var mainModule = process.MainModule;
                    details.AddText("mainModule", mainModule.FileName);
                    details.AddText("mainModuleVersion", mainModule.FileVersionInfo?.FileVersion);
                }
            }
            catch (Exception)
            {
            }

            if (process.StartInfo != null)
            {
                var startInfo = process.StartInfo;
                details.AddText("userName", startInfo.UserName);
                details.AddText("arguments", startInfo.Arguments);
                details.AddText("workingDirectory", startInfo.WorkingDirectory);
            }

            details.AddText("mainWindowTitle", process.MainWindowTitle);
            details.Add("handleCount", process.HandleCount);
            details.Add("responding", process.Responding);
            details.Add("threadCount", process.Threads.Count);
            details.Add("basePriority", process.BasePriority);

            // These properties can throw for processes that have exited or cannot be accessed. One
            // failure skips the rest of this block, and the keys already added stay in place.
            try
            {
                details.Add("priorityClass", process.PriorityClass);
                details.Add("startTime", process.StartTime);
                details.Add("hasExited", process.HasExited);
                if (process.HasExited)
                {
                    // ExitCode and ExitTime are only valid once the process has exited, so they
                    // are read only in that case.
                    details.Add("exitCode", process.ExitCode);
                    details.Add("exitTime", process.ExitTime);
                }

                details.Add("totalProcessorTime", process.TotalProcessorTime);
                details.Add("userProcessorTime", process.UserProcessorTime);
            }
            catch (Exception)
            {
            }

            details.Add("privateMemorySize", process.PrivateMemorySize64);
            details.Add("virtualMemorySize", process.VirtualMemorySize64);
            details.Add("peakVirtualMemorySize", process.PeakVirtualMemorySize64);
            details.Add("pagedMemorySize", process.PagedMemorySize64);
            details.Add("peakPagedMemorySize", process.PeakPagedMemorySize64);
            details.Add("workingSet", process.WorkingSet64);
            details.Add("peakWorkingSet", process.PeakWorkingSet64);

            // A null module list is treated like skipModules: the details come back without a
            // "modules" key.
            if (skipModules || process.Modules == null)
            {
                return details;
            }

            var modules = process.Modules;
            var moduleDetails = new List<DiagnosticValue>();
            for (int i = 0; i < modules.Count; i++)
            {
                var module = modules[i];
                // Each module is guarded on its own, so a module that cannot be read is left out
                // without losing the others.
                try
                {
                    // The main module is skipped here because its file and version are already
                    // recorded above.
                    if (module != process.MainModule)
                    {
                        moduleDetails.Add(DtModuleDetails(module));
                    }
                }
                catch
                {
                }
            }

            details.Add("modules", moduleDetails);
            return details;
        }

        /// <summary>
        /// Collects the details of a process module.
        /// </summary>
        /// <returns>The module details.</returns>
        /// <param name="module">Module.</param>
        public static DiagnosticDictionary DtModuleDetails(System.Diagnostics.ProcessModule module)
        {
            var details = new DiagnosticDictionary();
            details.Add("fileName", module.FileName);
            details.AddText("fileVersion", module.FileVersionInfo?.FileVersion);
            // The base address is written as upper-case hexadecimal with a 0x prefix and no zero
            // padding.
            details.AddText("baseAddress", "0x" + module.BaseAddress.ToString("X"));
            return details;
        }


    }

}
