/*
 * Converts between bytes and text by splitting the bits into fixed-width groups, each written as
 * one character of an alphabet loaded by the static constructor. The constructor derives Shift
 * (bits per character) and Mask (a mask of that many low bits) from the alphabet length, and
 * builds CharIndex so Decode can map characters back to values. Encode feeds bytes into an int
 * buffer and emits Shift bits at a time; Decode reverses this, emitting a byte whenever eight bits
 * have gathered.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Converts byte arrays to text over a fixed character alphabet and back
    /// </summary>
    internal static class Base32Encoding
    {
        private static readonly char[] Alphabet;
        private static readonly int Mask;
        private static readonly int Shift;
        /// <summary>
        /// Maps each alphabet character to its position; if a character appeared twice, its later
        /// position would win.
        /// </summary>
        private static readonly Dictionary<char, int> CharIndex;
        private const string Separator = "-";

        static Base32Encoding()
        {
            CharIndex = new Dictionary<char, int>();
            Alphabet = tmskab.vsvfkf(7027).ToCharArray();
            // Mask and Shift only describe a whole number of bits when the alphabet length is a
            // power of two.
            Mask = Alphabet.Length - 1;
            Shift = CountTrailingZeros(Alphabet.Length);
            for (int i = 0; i < Alphabet.Length; i++)
            {
                CharIndex[Alphabet[i]] = i;
            }
        }

        /// <summary>
        /// Counts low zero bits by halving the search: each left shift that leaves a nonzero value
        /// proves set bits remain below that width. For 32: &lt;&lt;16 and &lt;&lt;8 stay nonzero
        /// (count 15, then 7), &lt;&lt;4 overflows to 0, &lt;&lt;2 gives int.MinValue (count 5),
        /// and the final bit is 0, so 5 is returned.
        /// </summary>
        private static int CountTrailingZeros(int value)
        {
            if (value == 0)
            {
                return 32;
            }
            int shifted;
            int count = 31;
            shifted = value << 16;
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
            return count - (((value << 1) >> 31) & 1);
        }

        /// Decodes the text back into the bytes it encodes
        public static byte[] Decode(string text)
        {
            text = text.Trim().Replace(tmskab.vsvfkf(6992), "");
            text = Regex.Replace(text, tmskab.vsvfkf(6998), "");
            text = text.ToUpper();

            if (text.Length == 0)
            {
                return new byte[0];
            }

            int length = text.Length;
            // Integer division drops trailing bits that do not fill a byte, e.g. 8 characters at 5
            // bits give 40 bits, so 5 bytes.
            int outputLength = length * Shift / 8;
            byte[] output = new byte[outputLength];
            int buffer = 0, next = 0, bitsLeft = 0;
            char[] chars = text.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                if (!CharIndex.ContainsKey(c))
                {
                    throw new DecodingException(string.Concat(tmskab.vsvfkf(7000), c.ToString()));
                }

                // The int buffer may overflow at its high end; the byte cast below only reads the
                // eight bits just under bitsLeft, so this is harmless.
                buffer <<= Shift;
                buffer |= CharIndex[c] & Mask;
                bitsLeft += Shift;

                if (bitsLeft < 8)
                {
                    continue;
                }

                output[next++] = (byte)(buffer >> (bitsLeft - 8));
                bitsLeft -= 8;
            }

            return output;
        }

        public static string Encode(byte[] data, bool addPadding = false)
        {
            if (data.Length == 0)
            {
                return "";
            }
            if (data.Length >= tmskac.vsvfki(1052))
            {
                throw new ArgumentOutOfRangeException(tmskab.vsvfkf(6988));
            }

            // Rounds up to whole characters, e.g. 1 byte at 5 bits per character gives (8+4)/5 =
            // 2.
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
                        // Once input runs out, the remaining bits are shifted left and zero-filled
                        // to a full character. With one byte and Shift 5: 5 bits are emitted, 3
                        // remain, 2 zero bits are added, and a second character ends the loop.
                        int pad = Shift - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }

                int index = Mask & (buffer >> (bitsLeft - Shift));
                bitsLeft -= Shift;
                result.Append(Alphabet[index]);
            }

            if (addPadding)
            {
                // Pads the text to a multiple of 8 characters; a result of 8 means the length is
                // already a multiple, so no characters are added.
                int padding = 8 - result.Length % 8;
                if (padding > 0)
                {
                    result.Append(new string((char)tmskac.vsvfki(1053), padding == 8 ? 0 : padding));
                }
            }

            return result.ToString();
        }

        public class DecodingException : Exception
        {
            internal DecodingException(string message) : base(message)
            {
            }
        }
    }
}
