/*
 * Converts between byte arrays and text in a 32-symbol alphabet of digits and letters without I,
 * L, O and U, at five bits per character. The static constructor derives the bit width and mask
 * from the alphabet length and builds the reverse lookup that Decode uses. Encode and Decode each
 * keep a running bit buffer, and Encode can append '=' padding that Decode strips again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    static class Base32Encoding
    {
        private static readonly char[] Digits;
        private static readonly int Mask;
        private static readonly int Shift;
        private static readonly Dictionary<char, int> CharMap;
        private const string Separator = "-";

        static Base32Encoding()
        {
            CharMap = new Dictionary<char, int>();
            Digits = "0123456789ABCDEFGHJKMNPQRSTVWXYZ".ToCharArray();
            // With 32 digits, Mask is 31 (binary 11111) and Shift is 5, the bits per character;
            // both follow from the length being a power of two.
            Mask = Digits.Length - 1;
            Shift = NumberOfTrailingZeros(Digits.Length);
            for (int i = 0; i < Digits.Length; i++)
            {
                CharMap[Digits[i]] = i;
            }
        }

        /// <summary>
        /// Counts trailing zero bits by halving the search: each left shift that leaves the value
        /// nonzero proves a set bit lies in the low part, so count drops by that width. Bits pushed
        /// past bit 31 are lost, which is what makes a shift come out zero. For 32, shifts by 16
        /// and 8 stay nonzero (count 7), the shift by 4 overflows to zero, the shift by 2 leaves
        /// bit 31 set (count 5), and the last bit test subtracts 0, giving 5.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
            {
                // Zero has no set bit, so all 32 bits count as trailing zeros.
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
            // Separators, any whitespace, letter case and trailing '=' padding are normalized away
            // first, so "zw==" and "Z-W" decode like "ZW".
            encoded = encoded.Trim().Replace(Separator, "");
            encoded = Regex.Replace(encoded, "\\s", "");
            encoded = encoded.ToUpper().TrimEnd('=');
            if (encoded.Length == 0)
            {
                // Input that is empty after cleanup, such as "---" or "==", yields an empty array
                // rather than an error.
                return new byte[0];
            }

            int encodedLength = encoded.Length;
            // Rounds down, so leftover bits that do not fill a whole byte are dropped: 8
            // characters (40 bits) give 5 bytes, and 2 characters (10 bits) give 1 byte.
            int outputLength = encodedLength * Shift / 8;
            byte[] result = new byte[outputLength];
            int buffer = 0;
            int next = 0;
            int bitsLeft = 0;

            foreach (char c in encoded.ToCharArray())
            {
                // A character outside the alphabet, such as 'I', 'L', 'O' or 'U', throws; trailing
                // '=' padding from Encode is removed above.
                if (!CharMap.ContainsKey(c))
                {
                    throw new DecodingException("Illegal character: " + c);
                }
                // Older bits move left and may fall off the top of the int; only the low bitsLeft
                // bits matter, and bitsLeft never exceeds 12.
                buffer <<= Shift;
                buffer |= CharMap[c] & Mask;
                bitsLeft += Shift;
                if (bitsLeft >= 8)
                {
                    // The cast keeps the low 8 bits of the shifted buffer, which are the oldest 8
                    // unread bits.
                    result[next++] = (byte)(buffer >> (bitsLeft - 8));
                    bitsLeft -= 8;
                }
            }
            return result;
        }

        public static string Encode(byte[] data, bool addPadding = false)
        {
            if (data.Length == 0)
            {
                return "";
            }
            // The limit keeps data.Length * 8 below int overflow in the length calculation.
            if (data.Length >= (1 << 28))
            {
                throw new ArgumentOutOfRangeException(nameof(data));
            }

            // Ceiling of total bits over 5: one byte (8 bits) needs 2 characters, and five bytes
            // (40 bits) need 8.
            int outputLength = (data.Length * 8 + Shift - 1) / Shift;
            var result = new StringBuilder(outputLength);
            int buffer = data[0];
            int next = 1;
            int bitsLeft = 8;

            while (bitsLeft > 0 || next < data.Length)
            {
                if (bitsLeft < Shift)
                {
                    if (next < data.Length)
                    {
                        buffer <<= 8;
                        buffer |= data[next++] & 0xFF;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // At the end of the data, the remaining bits are shifted left and
                        // zero-filled to a full 5-bit group. For the single byte 0xFF, the first
                        // character takes the top five bits (31, 'Z') and the last three bits 111
                        // become 11100 (28, 'W'), giving "ZW".
                        int pad = Shift - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }
                int index = Mask & (buffer >> (bitsLeft - Shift));
                bitsLeft -= Shift;
                result.Append(Digits[index]);
            }

            if (addPadding)
            {
                // Pads to a multiple of 8 characters. When the length already is one, padding is 8
                // and the conditional appends nothing; "ZW" becomes "ZW======".
                int padding = 8 - result.Length % 8;
                if (padding > 0)
                {
                    result.Append(new string('=', padding == 8 ? 0 : padding));
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Raised by Decode for characters outside the alphabet; the internal constructor means
        /// only code in this assembly creates it.
        /// </summary>
        public class DecodingException : Exception
        {
            internal DecodingException(string message) : base(message)
            {
            }
        }
    }
}
