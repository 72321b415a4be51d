/*
 * Encodes bytes to text at six bits per character using the standard 64-character alphabet, and
 * decodes that text back. The static constructor builds the bit width, mask and reverse table that
 * both directions share. Padding is '-' instead of '=', and it fills the output to a multiple of
 * eight characters; decoding strips it along with whitespace. For example, the single byte 0xFF
 * encodes to "/w------", and that string decodes back to the one byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class Base64
    {
        private static readonly char[] CharSet;
        private static readonly int BitsPerChar;
        private static readonly int MaskBits;
        private static readonly Dictionary<char, int> CharValue;

        private const string Pad = "-";

        public class DecodeException : Exception
        {
            internal DecodeException(string message) : base(message)
            {
            }
        }

        static Base64()
        {
            CharSet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/"
                        .ToCharArray();
            BitsPerChar = CountBits(CharSet.Length);
            MaskBits = CharSet.Length - 1;
            CharValue = new Dictionary<char, int>();
            for (var i = 0; i < CharSet.Length; i++) CharValue[CharSet[i]] = i;
        }

        /// <summary>
        /// Counts the trailing zero bits of value by shifting it left in halving steps, keeping
        /// each shift only while set bits survive; for a power of two this is its base-2 logarithm.
        /// Trace for 64: the 16 and 8 shifts keep the bit, so bit goes 31, 15, 7. The 4 and 2
        /// shifts would push it out and are skipped. The top bit of value &lt;&lt; 1 then subtracts
        /// 1, giving 6. Zero returns 32.
        /// </summary>
        private static int CountBits(int value)
        {
            if (value == 0) return 32;
            var bit = 31;
            {
                if ((value << 16) != 0)
                {
                    bit -= 16;
                    value <<= 16;
                }

                if ((value << 8) != 0)
                {
                    bit -= 8;
                    value <<= 8;
                }

                if ((value << 4) != 0)
                {
                    bit -= 4;
                    value <<= 4;
                }

                if ((value << 2) != 0)
                {
                    bit -= 2;
                    value <<= 2;
                }
            }
            return bit - (int)((uint)(value << 1) >> 31);
        }

        internal static byte[] Decode(string encoded)
        {
            // Padding and whitespace are removed anywhere in the text, so they never count toward
            // the output length.
            encoded = encoded.Trim().Replace(Pad, "");
            encoded = Regex.Replace(encoded, @"\s", "");
            if (encoded.Length == 0) return new byte[0];
            var encodedLength = encoded.Length;
            // Only whole bytes come out: n characters carry 6n bits, so 4 characters give 3 bytes
            // and 3 characters give 2, with the 2 leftover bits dropped.
            var result = new byte[(encodedLength * BitsPerChar) / 8];
            var outStream = 0;
            var bitStream = 0;
            var bitLength = 0;
            var charNum = 0;
            var chars = encoded.ToCharArray();
            while (charNum < chars.Length)
            {
                var c = chars[charNum];
                if (!CharValue.ContainsKey(c)) throw new DecodeException($"The char does not exist {c}");
                // Older bits shift off the top of the int, but only the low bitLength bits are
                // read, and bitLength stays below 14.
                bitStream = (bitStream << BitsPerChar) | (CharValue[c] & MaskBits);
                bitLength += BitsPerChar;
                if (bitLength >= 8)
                {
                    result[outStream++] = (byte)(bitStream >> (bitLength - 8));
                    bitLength -= 8;
                }

                charNum++;
            }

            return result;
        }


        /// <summary>
        /// Pulls input into buffer eight bits at a time and emits one character per six bits. It
        /// tops up from the next byte whenever fewer than six unread bits remain; bitStream is the
        /// index of that next byte.
        /// </summary>
        public static string Encode(byte[] inputBuffer, bool omitPadding = false)
        {
            if (inputBuffer.Length == 0) return "";
            // Keeps Length * 8 below within int range.
            if (inputBuffer.Length >= 1 << 28) throw new ArgumentOutOfRangeException(nameof(inputBuffer));
            var outputLength = (((inputBuffer.Length * 8) + BitsPerChar) - 1) / BitsPerChar;
            var result = new StringBuilder(outputLength);
            {
                int buffer = inputBuffer[0];
                var bitLength = 8;
                var bitStream = 1;
                while (bitLength > 0 || bitStream < inputBuffer.Length)
                {
                    if (bitLength < BitsPerChar)
                    {
                        if (bitStream < inputBuffer.Length)
                        {
                            buffer <<= 8;
                            buffer |= inputBuffer[bitStream++] & 0xFF;
                            bitLength += 8;
                        }
                        else
                        {
                            // After the last byte, the leftover bits are shifted left and
                            // zero-filled to make a full character. For the single byte 0xFF, 2
                            // bits remain, buffer becomes 0xFF << 4, and the final character is
                            // value 48, 'w'.
                            var pad = BitsPerChar - bitLength;
                            buffer <<= pad;
                            bitLength += pad;
                        }
                    }

                    var c = MaskBits & (buffer >> (bitLength - BitsPerChar));
                    bitLength -= BitsPerChar;
                    result.Append(CharSet[c]);
                }
            }

            if (!omitPadding)
            {
                // A length of 2 gets 6 '-' characters; a length already divisible by 8 gives fill
                // 8, which is turned into no characters.
                var fill = 8 - (result.Length % 8);
                if (fill > 0) result.Append(new string('-', fill == 8 ? 0 : fill));
            }

            return result.ToString();
        }
    };
}
