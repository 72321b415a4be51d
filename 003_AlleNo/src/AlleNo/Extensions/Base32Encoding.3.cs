/*
 * Converts between byte arrays and text using a symbol alphabet loaded from resources, with Shift
 * bits per symbol. Shift is the count of trailing zero bits in the alphabet length, so a 32-symbol
 * alphabet gives 5. The static constructor builds Alphabet, Mask, Shift and CharMap before Encode
 * or Decode can run. Encode feeds bytes into a rolling bit buffer and emits one symbol per Shift
 * bits, optionally padding with '='. Decode removes padding, whitespace and hyphens, uppercases
 * the text and reverses the packing.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TorteNo.Properties;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     This class implements Base32 encode and decode functions.
    /// </summary>
    internal static class Base32Encoding
    {
        /// <summary>
        /// Thrown by Decode when a cleaned-up symbol has no entry in CharMap; the message is the
        /// resource text followed by that symbol.
        /// </summary>
        public class Base32DecodeException : Exception
        {
            internal Base32DecodeException(string message) : base(message)
            {
            }
        }

        private static readonly char[] Alphabet;
        /// <summary>
        /// Alphabet length minus one, which selects the low Shift bits of a value, e.g. 31 for a
        /// 32-symbol alphabet.
        /// </summary>
        private static readonly int Mask;
        private static readonly int Shift;
        /// <summary>
        /// Maps each alphabet symbol to its index; if a symbol appears twice in the alphabet, its
        /// last index wins.
        /// </summary>
        private static readonly Dictionary<char, int> CharMap;

        static Base32Encoding()
        {
            Alphabet = Resources.XLEncoding_Base32Chars.ToCharArray();
            Mask = Alphabet.Length - 1;
            Shift = CountTrailingZeros(Alphabet.Length);
            CharMap = new Dictionary<char, int>();
            for (var index = 0; index < Alphabet.Length; index++)
            {
                CharMap[Alphabet[index]] = index;
            }
        }

        /// <summary>
        /// Finds the lowest set bit by binary search: left shifts of 16, 8, 4 and 2 are kept while
        /// the result stays nonzero, and each kept shift lowers the count from 31. For 32, the 16,
        /// 8 and 2 shifts stay nonzero and the 4 shift overflows to zero, so the count is 31-16-8-2
        /// = 5, and the final bit test subtracts nothing.
        /// </summary>
        private static int CountTrailingZeros(int value)
        {
            // Zero has no set bit, so all 32 bits count as trailing zeros.
            if (value == 0)
            {
                return 32;
            }

            var count = 31;
            var shifted = value << 16;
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

            // Subtracts one more when a further single left shift still leaves the top bit set.
            return count - (int) ((uint) (value << 1) >> 31);
        }

        public static byte[] Decode(string input)
        {
            // Removes '=' anywhere in the string, not only at the end, then drops line breaks,
            // tabs, spaces and hyphens, so wrapped or grouped input decodes the same as compact
            // input.
            input = input.Trim().Replace("=", "");
            input = Regex.Replace(input, @"\r\n|\n\r|\n|\r|\t| |-", "");
            input = input.ToUpper();
            if (input.Length == 0)
            {
                return new byte[0];
            }

            var length = input.Length;
            // Truncating division drops trailing bits that do not fill a whole byte: with Shift 5,
            // 8 symbols give 40/8 = 5 bytes and 7 symbols give 35/8 = 4.
            var byteCount = length * Shift / 8;
            var result = new byte[byteCount];
            var index = 0;
            var buffer = 0;
            var bitsLeft = 0;
            var chars = input.ToCharArray();
            for (var position = 0; position < chars.Length; position++)
            {
                var symbol = chars[position];
                // One unknown symbol aborts the whole decode, so no partial result is returned.
                if (!CharMap.ContainsKey(symbol))
                {
                    throw new Base32DecodeException(Resources.ExceptionMessage_Base32Decode + symbol.ToString());
                }

                // Each symbol adds Shift bits at the low end of the buffer. Older bits move up and
                // may overflow the int, which does no harm because a byte is written as soon as
                // eight bits are pending.
                buffer = buffer << (Shift & 31);
                buffer |= CharMap[symbol] & Mask;
                bitsLeft += Shift;
                if (bitsLeft >= 8)
                {
                    // Writes the top eight pending bits; the byte cast discards everything above
                    // them.
                    result[index++] = (byte) (buffer >> (bitsLeft - 8 & 31));
                    bitsLeft -= 8;
                }
            }

            return result;
        }

        public static string Encode(byte[] data, bool padOutput = false)
        {
            // Empty input gives an empty string even when padding is requested.
            if (data.Length == 0)
            {
                return "";
            }

            // At 2^28 bytes or more, data.Length * 8 in the length calculation below would exceed
            // the int range.
            if (data.Length >= 1 << 28)
            {
                throw new ArgumentOutOfRangeException(Resources.ExceptionMessage_Base32Encode);
            }

            // Ceiling of the total bit count divided by Shift: one byte with Shift 5 gives (8+4)/5
            // = 2 symbols.
            var outputLength = (data.Length * 8 + Shift - 1) / Shift;
            var builder = new System.Text.StringBuilder(outputLength);
            int buffer = data[0];
            var bitsLeft = 8;
            var next = 1;
            // Loops until every byte has been loaded and no bits remain.
            while (bitsLeft > 0 || next < data.Length)
            {
                int symbolIndex;
                if (bitsLeft < Shift)
                {
                    // A new byte is pulled in only when fewer than Shift bits remain.
                    if (next < data.Length)
                    {
                        buffer <<= 8;
                        buffer |= data[next++] & 0xFF;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // Fills the final partial group with zero bits on the right. For one input
                        // byte, the first symbol takes its top 5 bits and leaves 3; padding then
                        // adds 2 zero bits, so the second symbol is those 3 bits followed by 00.
                        var padding = Shift - bitsLeft;
                        buffer <<= padding & 31;
                        bitsLeft += padding;
                    }
                }

                symbolIndex = Mask & (buffer >> (bitsLeft - Shift & 31));
                bitsLeft -= Shift;
                builder.Append(Alphabet[symbolIndex]);
            }

            if (padOutput)
            {
                // Rounds the symbol count up to a multiple of eight: 2 symbols get 6 '='. A count
                // already divisible by eight gives padCount 8, and the ternary then appends
                // nothing.
                var padCount = 8 - builder.Length % 8;
                if (padCount > 0)
                {
                    builder.Append(new string('=', padCount == 8 ? 0 : padCount));
                }
            }

            return builder.ToString();
        }
    }
}
