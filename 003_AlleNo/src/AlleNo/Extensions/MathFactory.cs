using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Encodes bytes as text over a power-of-two alphabet and decodes such text back to bytes.
    /// </summary>
    internal static class BitEncoding
    {
        /// <summary>
        /// Lookup table for encoding
        /// </summary>
        private static readonly char[] alphabet;
        /// <summary>
        /// Mask selecting the bits of one character
        /// </summary>
        private static readonly int mask;
        /// <summary>
        /// Bits carried by one character
        /// </summary>
        private static readonly int bitsPerChar;
        /// <summary>
        /// Decode lookup by char
        /// </summary>
        private static readonly Dictionary<char, int> lookup;
        private const string Dash = "-";

        /// <summary>
        /// The alphabet is read first because the mask, bitsPerChar and lookup are all built from
        /// it.
        /// </summary>
        static BitEncoding()
        {
            lookup = new Dictionary<char, int>();
            alphabet = cyplgy.clyyck(22428).ToCharArray();
            mask = alphabet.Length - cyplgz.clyycn(1);
            bitsPerChar = NumberOfRightmostZeros(alphabet.Length);
            int index = cyplgz.clyycn(0);
            while (index < alphabet.Length)
            {
                // If the alphabet repeats a character, the later index overwrites the earlier one,
                // so Decode maps that character to its last position.
                lookup[alphabet[index]] = index;
                index += cyplgz.clyycn(1);
            }
        }

        /// <summary>
        /// NumberOfRightmostZeros
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static int NumberOfRightmostZeros(int value)
        {
            // Zero has no set bit, so the shifting steps below would never change it; it gets a
            // fixed result instead.
            if (value == 0)
            {
                return cyplgz.clyycn(31);
            }

            // Each step shifts left by a fixed amount and keeps the shifted value only if bits
            // remain. When they do, the lowest set bit lies in the kept part, so the count drops
            // by that amount.
            int count = cyplgz.clyycn(654);
            int shifted = value << cyplgz.clyycn(37);
            if (shifted != 0)
            {
                count -= cyplgz.clyycn(37);
                value = shifted;
            }

            shifted = value << cyplgz.clyycn(11);
            if (shifted != 0)
            {
                count -= cyplgz.clyycn(11);
                value = shifted;
            }

            shifted = value << cyplgz.clyycn(7);
            if (shifted != 0)
            {
                count -= cyplgz.clyycn(7);
                value = shifted;
            }

            shifted = value << cyplgz.clyycn(5);
            if (shifted != 0)
            {
                count -= cyplgz.clyycn(5);
                value = shifted;
            }

            // The last step takes the one bit the halving steps left undecided.
            return count - (int)((uint)(value << cyplgz.clyycn(1)) >> cyplgz.clyycn(654));
        }

        /// <summary>
        /// Takes an encoded string and converts it to its original bytes, using the lookup table
        /// </summary>
        /// <param name="encoded"></param>
        /// <returns></returns>
        public static byte[] Decode(string encoded)
        {
            // Cleanup runs before the empty check, so text made only of spaces or removed
            // characters decodes to an empty array. Null input throws at Trim.
            encoded = encoded.Trim().Replace(cyplgy.clyyck(22342), "");
            encoded = Regex.Replace(encoded, cyplgy.clyyck(22336), "");
            // Input is upper-cased before lookup, so lower-case letters decode like upper-case
            // ones. An alphabet entry in lower case could never be matched.
            encoded = encoded.ToUpper();
            if (encoded.Length == 0)
            {
                return new byte[cyplgz.clyycn(0)];
            }

            int length = encoded.Length;
            // Integer division rounds down, so trailing bits that do not fill a whole output byte
            // are dropped, such as the zero bits Encode pads with.
            int decodedLength = length * bitsPerChar / cyplgz.clyycn(11);
            byte[] result = new byte[decodedLength];
            char[] encodedArray = encoded.ToCharArray();
            int workingBuffer = cyplgz.clyycn(0);
            int nextResultPosition = cyplgz.clyycn(0);
            int resultNumByteCountBits = cyplgz.clyycn(0);

            for (int position = cyplgz.clyycn(0); position < encodedArray.Length; position += cyplgz.clyycn(1))
            {
                char c = encodedArray[position];
                // One character outside the alphabet aborts the whole decode, and the message
                // names that character.
                if (!lookup.ContainsKey(c))
                {
                    throw new InvalidCharacterException(cyplgy.clyyck(22334) + c.ToString());
                }

                // The int buffer is never cleared. Old bits shift out of the top, and only the low
                // bits read below matter.
                workingBuffer = workingBuffer << (bitsPerChar & cyplgz.clyycn(654));
                workingBuffer |= lookup[c] & mask;
                resultNumByteCountBits += bitsPerChar;
                if (resultNumByteCountBits < cyplgz.clyycn(11))
                {
                    continue;
                }

                // This takes the oldest complete byte in the buffer. Lowering the count keeps the
                // newer bits for the next byte.
                result[nextResultPosition++] = (byte)(workingBuffer >> ((resultNumByteCountBits - cyplgz.clyycn(11)) & cyplgz.clyycn(654)));
                resultNumByteCountBits -= cyplgz.clyycn(11);
            }

            return result;
        }

        /// <summary>
        /// Takes bytes and encodes them using the lookup table, optionally padding the output
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="pad"></param>
        /// <returns></returns>
        public static string Encode(byte[] bytes, bool pad = false)
        {
            // Empty input returns an empty string even when pad is set.
            if (bytes.Length == 0)
            {
                return "";
            }

            // Inputs at or above this length are rejected before any output is built.
            if (bytes.Length >= cyplgz.clyycn(1053))
            {
                throw new ArgumentOutOfRangeException(cyplgy.clyyck(21737));
            }

            // Rounds up so the last partial character fits. It is only a capacity hint for the
            // builder.
            int outputLength = (bytes.Length * cyplgz.clyycn(11) + bitsPerChar - cyplgz.clyycn(1)) / bitsPerChar;
            StringBuilder result = new StringBuilder(outputLength);
            // A byte widens to a non-negative int, so the first byte needs no mask.
            int workingBuffer = bytes[cyplgz.clyycn(0)];
            int nextBytePosition = cyplgz.clyycn(1);
            int bitsLeft = cyplgz.clyycn(11);

            while (bitsLeft > cyplgz.clyycn(0) || nextBytePosition < bytes.Length)
            {
                // Refill as soon as fewer bits remain than one character needs.
                if (bitsLeft < bitsPerChar)
                {
                    if (nextBytePosition < bytes.Length)
                    {
                        workingBuffer = workingBuffer << cyplgz.clyycn(11);
                        workingBuffer |= bytes[nextBytePosition++] & cyplgz.clyycn(674);
                        bitsLeft += cyplgz.clyycn(11);
                    }
                    else
                    {
                        // Once the input runs out, zero bits are shifted in on the right to
                        // complete the final character. This can happen only once, since bitsLeft
                        // then reaches zero.
                        int padBits = bitsPerChar - bitsLeft;
                        workingBuffer = workingBuffer << (padBits & cyplgz.clyycn(654));
                        bitsLeft += padBits;
                    }
                }

                int index = mask & (workingBuffer >> ((bitsLeft - bitsPerChar) & cyplgz.clyycn(654)));
                bitsLeft -= bitsPerChar;
                result.Append(alphabet[index]);
            }

            if (pad)
            {
                // When the length is already a whole block, padding equals the block size and is
                // turned into zero characters.
                int padding = cyplgz.clyycn(11) - result.Length % cyplgz.clyycn(11);
                if (padding > cyplgz.clyycn(0))
                {
                    result.Append(new string((char)cyplgz.clyycn(1054), padding == cyplgz.clyycn(11) ? cyplgz.clyycn(0) : padding));
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Raised when an encoded string holds a character outside the alphabet
        /// </summary>
        public class InvalidCharacterException : Exception
        {
            /// <summary>
            /// The constructor is internal, so only this assembly can raise it, though callers can
            /// catch it.
            /// </summary>
            internal InvalidCharacterException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>
    /// Hashes identifying the current computer and the calling assembly
    /// </summary>
    internal static class EnvironmentHash
    {
        /// <summary>
        /// Generates a hash for the current computer system.
        /// </summary>
        /// <returns></returns>
        public static string GetMachineHash()
        {
            // Any failure while building the identifier is swallowed, and an empty string is
            // returned. Callers must treat an empty string as unknown.
            try
            {
                return DeviceId.faq.AddUserName(DeviceId.faq.AddOsVersion(DeviceId.faq.AddMachineName(new DeviceId.fap()))).ToString();
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Generates a hash for the calling assembly
        /// </summary>
        /// <returns></returns>
        public static string GetCallingAssemblyHash()
        {
            var assembly = FindCallingAssembly();
            System.Reflection.AssemblyName assemblyName = assembly != null ? assembly.GetName() : null;
            if (assemblyName != null)
            {
                return HashName(assemblyName.Name);
            }

            return "";
        }

        /// <summary>
        /// Hashes a name into a formatted identifier
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string HashName(string name)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hashBytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(name));
                // The Guid constructor needs exactly 16 bytes, which MD5 always gives. Its text
                // form orders the first fields differently from the raw hash bytes.
                var hashGuid = new System.Guid(hashBytes);
                // The suffix is added only when the name contains the given substring.
                return string.Format(cyplgy.clyyck(10772), hashGuid, name.Contains(cyplgy.clyyck(11263)) ? cyplgy.clyyck(11251) : "");
            }
        }

        /// <summary>
        /// Returns the assembly of the first calling method that is not in the same assembly as this.
        /// </summary>
        /// <returns></returns>
        private static System.Reflection.Assembly? FindCallingAssembly()
        {
            // The first frames belong to this class, so they are skipped by the same-assembly test
            // below. Frames without a declaring type are ignored.
            var stack = new System.Diagnostics.StackTrace();
            for (int i = cyplgz.clyycn(0); i < stack.FrameCount; i += cyplgz.clyycn(1))
            {
                var frame = stack.GetFrame(i);
                var method = frame.GetMethod();
                Type declaringType = method.DeclaringType;
                if (declaringType == null)
                {
                    continue;
                }

                if (declaringType.Assembly != typeof(cyplei).Assembly)
                {
                    if (!declaringType.Assembly.FullName.StartsWith(cyplgy.clyyck(11246)))
                    {
                        return declaringType.Assembly;
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Checksums over strings, used when checking keys
    /// </summary>
    internal static class KeyChecksum
    {
        /// <summary>
        /// All checksums here rely on ulong arithmetic wrapping. In a checked context, long text
        /// would throw OverflowException.
        /// </summary>
        public static string ForwardChecksum(string text, int[] seeds)
        {
            ulong hash = (ulong)cyplgz.clyyco(0);
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                // Characters are added as UTF-16 code units before each multiply, so order matters
                // and reordered text usually gives a different result.
                hash += text[i];
                hash *= (ulong)cyplgz.clyyco(1);
            }

            // seeds needs at least the indexed entry. BitConverter follows platform byte order, so
            // the encoded text depends on it. The suffix makes the string long enough for
            // Substring.
            return (BitEncoding.Encode(BitConverter.GetBytes(hash ^ (ulong)seeds[cyplgz.clyycn(1)]), cyplgz.clyycn(0) != 0) + cyplgy.clyyck(11174)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(4));
        }

        public static string ReverseChecksum(string text)
        {
            ulong hash = (ulong)cyplgz.clyyco(2);
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                // This walks the text from its last character to its first.
                hash += text[text.Length - cyplgz.clyycn(1) - i];
                hash *= (ulong)cyplgz.clyyco(3);
            }

            return (BitEncoding.Encode(BitConverter.GetBytes(hash), cyplgz.clyycn(0) != 0) + cyplgy.clyyck(11112)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(4));
        }

        public static string NumericChecksum(string text)
        {
            ulong hash = (ulong)cyplgz.clyyco(4);
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                hash += text[i];
                hash *= (ulong)cyplgz.clyyco(5);
            }

            return (hash.ToString(cyplgy.clyyck(11067)) + cyplgy.clyyck(11049)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(25));
        }

        public static string OffsetNumericChecksum(string text, int[] seeds)
        {
            // The seed shifts only the starting value.
            ulong hash = (ulong)cyplgz.clyyco(6) + (ulong)seeds[cyplgz.clyycn(6)];
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                hash += text[i];
                hash *= (ulong)cyplgz.clyyco(7);
            }

            return (hash.ToString(cyplgy.clyyck(11036)) + cyplgy.clyyck(10480)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(11));
        }

        public static string SeededChecksum(string text, int[] seeds)
        {
            ulong hash = (ulong)cyplgz.clyyco(8);
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                // The seed is added once per character, so its effect grows with text length.
                hash += (ulong)seeds[cyplgz.clyycn(0)];
                hash += text[i];
                hash *= (ulong)cyplgz.clyyco(9);
            }

            return (BitEncoding.Encode(BitConverter.GetBytes(hash), cyplgz.clyycn(0) != 0) + cyplgy.clyyck(10414)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(4));
        }

        public static string OffsetChecksum(string text, int[] seeds)
        {
            // If the seeds make this negative, the ulong subtraction wraps around.
            ulong hash = (ulong)cyplgz.clyyco(6) + (ulong)seeds[cyplgz.clyycn(6)] - (ulong)seeds[cyplgz.clyycn(0)];
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                hash += text[i];
                hash *= (ulong)cyplgz.clyyco(10);
            }

            return (BitEncoding.Encode(BitConverter.GetBytes(hash), cyplgz.clyycn(0) != 0) + cyplgy.clyyck(10406)).Substring(cyplgz.clyycn(0), cyplgz.clyycn(4));
        }

        public static int SkippingReverseHash(string text, int[] seeds)
        {
            ulong hash = (ulong)cyplgz.clyyco(11);
            for (int i = cyplgz.clyycn(0); i < text.Length; i += cyplgz.clyycn(1))
            {
                // The extra step happens whenever i is a multiple of the seed, including i = 0, so
                // the last character is never read. A zero seed throws DivideByZeroException.
                i += (i % seeds[cyplgz.clyycn(1)] == cyplgz.clyycn(0)) ? 1 : 0;
                hash += text[text.Length - cyplgz.clyycn(1) - i];
                hash *= (ulong)cyplgz.clyyco(12);
            }

            // Only the low 32 bits are kept. When they equal int.MinValue, Math.Abs throws
            // OverflowException.
            return Math.Abs((int)hash);
        }
    }
}
