/*
 * Converts between byte arrays and text in the Base32 alphabet A–Z then 2–7, five bits per
 * character. The static constructor derives the value table, bits per character and value mask
 * from the alphabet, and both methods rely on them. Encoding streams bits into characters and by
 * default pads with '=' to a multiple of eight characters. Decoding strips separators, whitespace,
 * case and trailing padding, then streams characters back into bytes and drops leftover bits under
 * eight.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions {
    internal static class Base32Encoding {
        /// <summary>
        /// Thrown by DecodeBase32 when a character outside the alphabet remains after cleanup.
        /// </summary>
        public class Base32DecodeException : Exception {
            internal Base32DecodeException(string message) : base(message) { }
        }

        private static readonly char[] ValidChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();

        /// <summary>
        /// Bits carried by one character, 5 for the 32-character alphabet.
        /// </summary>
        private static readonly int RequiredBitCount;

        // Mask for the bits of a single character value
        private static readonly int RequiredShiftCount;

        // Valid character to value dictionary
        private static readonly Dictionary<char, int> Base32CharValues;

        private const string SkipChar = "-";
        /// <summary>
        /// ValidChars is already set here because static field initializers run before the static
        /// constructor body.
        /// </summary>
        static Base32Encoding() {
            // Valid character to value dictionary
            Base32CharValues = new Dictionary<char, int>();
            for (int i = 0; i < ValidChars.Length; i++) {
                Base32CharValues[ValidChars[i]] = i;
            }
            RequiredBitCount = DetermineRequiredBitCount(ValidChars.Length);

            // 31 (binary 11111) works as a mask only because the alphabet length is a power of
            // two.
            RequiredShiftCount = ValidChars.Length - 1;
        }

        /// <summary>
        /// Determines the number of trailing zero bits, which for a power of two
        /// is the bit count needed per character
        /// </summary>
        private static int DetermineRequiredBitCount(int n) {
            if (n == 0) {
                return 32;
            }
            // For n = 32: shifts by 16 and 8 stay nonzero, giving 15 and then 7. The shift by 4
            // overflows to zero and is skipped. The shift by 2 reaches the sign bit, giving 5. The
            // last term reads bit 30, which is 0, so the result is 5.
            int required = 31;
            int shifted = n << 16;
            if (shifted != 0) {
                required -= 16;
                n = shifted;
            }
            shifted = n << 8;
            if (shifted != 0) {
                required -= 8;
                n = shifted;
            }
            shifted = n << 4;
            if (shifted != 0) {
                required -= 4;
                n = shifted;
            }
            shifted = n << 2;
            if (shifted != 0) {
                required -= 2;
                n = shifted;
            }
            return required - (n << 1 >>> 31);
        }

        /// <summary>
        /// Decode Base32 string
        /// </summary>
        public static byte[] DecodeBase32(string data) {
            // Dropping hyphens and whitespace lets grouped input decode like the bare string, and
            // uppercasing lets lowercase input match the table.
            data = data.Trim().Replace(SkipChar, "");
            data = Regex.Replace(data, @"\s", "").ToUpper().TrimEnd('=');

            if (data.Length == 0) {
                return new byte[0];
            }

            // Integer division drops incomplete trailing bits: "MY" is 10 bits, giving 1 byte.
            int outSize = data.Length * RequiredBitCount / 8;
            byte[] result = new byte[outSize];
            int bitBuffer = 0;
            int bitBufferSize = 0;
            int counter = 0;
            char[] bitChars = data.ToCharArray();
            foreach (char bitChar in bitChars) {
                // The padding sign '=' is not in the alphabet; trailing padding is removed above,
                // so only other unknown characters throw here.
                if (!Base32CharValues.ContainsKey(bitChar)) {
                    throw new Base32DecodeException(
                        "The string contains illegal char : " + bitChar);
                }
                // Only the low bitBufferSize bits matter; older bits shift out of the int or are
                // cut by the byte cast. For "MY": 12, then 12 << 5 | 24 = 408 with 10 bits, and
                // 408 >> 2 = 102.
                bitBuffer = (bitBuffer << RequiredBitCount) | (Base32CharValues[bitChar] & RequiredShiftCount);

                bitBufferSize += RequiredBitCount;
                // At most 7 + 5 = 12 bits are pending, so each character completes at most one
                // byte.
                if (bitBufferSize >= 8) {
                    result[counter++] = (byte)(bitBuffer >> (bitBufferSize - 8));
                    bitBufferSize -= 8;
                }
            }
            return result;
        }

        public static string EncodeToBase32(byte[] bytes, bool dontAddEqualSignsAtTheEnd = false) {
            if (bytes.Length == 0) {
                return "";
            }
            // Inputs whose bit count would not fit in an int are rejected.
            if (bytes.Length > (int.MaxValue - (RequiredBitCount - 1)) / 8) {
                throw new ArgumentOutOfRangeException(nameof(bytes));
            }

            int maxResultSize = (bytes.Length * 8 + RequiredBitCount - 1) / RequiredBitCount;
            StringBuilder result = new StringBuilder(maxResultSize);
            int resultValue = bytes[0];
            int resultValueBitCount = 8;
            int counter = 1;
            // As in decoding, only the low resultValueBitCount bits of resultValue matter, and the
            // mask below discards the rest.
            while ((resultValueBitCount > 0) || counter < bytes.Length) {
                if (resultValueBitCount < RequiredBitCount) {
                    if (counter < bytes.Length) {
                        resultValue <<= 8;
                        resultValue |= bytes[counter++] & 0xff;
                        resultValueBitCount += 8;
                    }
                    else {
                        // The last group is filled with zero bits: byte 0x66 yields 12 ('M'), and
                        // its remaining 3 bits plus two zeros give 24 ('Y').
                        int remainingBits = RequiredBitCount - resultValueBitCount;
                        resultValue <<= remainingBits;
                        resultValueBitCount += remainingBits;
                    }
                }
                int value = RequiredShiftCount & (resultValue >> (resultValueBitCount - RequiredBitCount));
                resultValueBitCount -= RequiredBitCount;

                result.Append(ValidChars[value]);
            }
            if (!dontAddEqualSignsAtTheEnd) {
                // "MY" gets six '=' to become "MY======"; a length already divisible by eight
                // yields 8, which becomes no padding.
                int addedCharactersCount = 8 - (result.Length % 8);
                if (addedCharactersCount > 0) {
                    result.Append(new string('=', addedCharactersCount == 8 ? 0 : addedCharactersCount));
                }
            }
            return result.ToString();
        }
    }
}
