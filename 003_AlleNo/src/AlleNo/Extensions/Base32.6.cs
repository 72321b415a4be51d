/*
 * Converts between byte arrays and text in a base-32 style alphabet that the static constructor
 * builds once. The constructor derives the per-character bit width from the trailing zero count of
 * the alphabet length. It also fills a reverse lookup from character to index, and Decode and
 * Encode both read these shared tables. Decode cleans the input, pushes each character's index
 * into an integer bit buffer and emits a byte whenever enough bits have built up. Encode does the
 * reverse: it drains the buffer one character at a time and refills it from the next byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class Base32
    {
        /// <summary>
        /// Alphabet, Mask, BitsPerChar and CharIndex are assigned only in the static constructor,
        /// so every call shares one set of tables.
        /// </summary>
        private static readonly char[] Alphabet;

        private static readonly int Mask;

        private static readonly int BitsPerChar;

        private static readonly Dictionary<char, int> CharIndex;

        private const string Separator = "-";

        /// <summary>
        /// Decode raises this when a cleaned input character has no entry in CharIndex, and the
        /// message ends with that character.
        /// </summary>
        public class InvalidCharacterException : Exception
        {
            internal InvalidCharacterException(string message)
                : base(message)
            {
            }
        }

        static Base32()
        {
            CharIndex = new Dictionary<char, int>();
            Alphabet = thpdkv.nixbtn(19100).ToCharArray();
            Mask = Alphabet.Length - thpdkw.nixbtq(1);
            // Taking the trailing zero count gives the bit width of an index only when the
            // alphabet length is a power of two.
            BitsPerChar = NumberOfTrailingZeros(Alphabet.Length);
            int index = thpdkw.nixbtq(0);
            while (index < Alphabet.Length)
            {
                // If the alphabet repeated a character, the later index would overwrite the
                // earlier one in the lookup.
                CharIndex[Alphabet[index]] = index;
                index += thpdkw.nixbtq(1);
            }
        }

        /// <summary>
        /// Counts by successive narrowing. Each step shifts the value left by a fixed amount and,
        /// if any bits survive, keeps the shifted value and lowers the running count. The last line
        /// makes a final adjustment from one more shifted, unsigned read. A zero input returns
        /// early with a fixed result, because no shift would ever leave bits behind.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            if (value == 0)
                return thpdkw.nixbtq(16);
            int count = thpdkw.nixbtq(657);
            int shifted = value << thpdkw.nixbtq(46);
            if (shifted != 0)
            {
                count -= thpdkw.nixbtq(46);
                value = shifted;
            }
            shifted = value << thpdkw.nixbtq(18);
            if (shifted != 0)
            {
                count -= thpdkw.nixbtq(18);
                value = shifted;
            }
            shifted = value << thpdkw.nixbtq(7);
            if (shifted != 0)
            {
                count -= thpdkw.nixbtq(7);
                value = shifted;
            }
            shifted = value << thpdkw.nixbtq(5);
            if (shifted != 0)
            {
                count -= thpdkw.nixbtq(5);
                value = shifted;
            }
            return count - (int)((uint)(value << thpdkw.nixbtq(1)) >> thpdkw.nixbtq(657));
        }

        public static byte[] Decode(string input)
        {
            // Separators and regex matches are removed before upper-casing, so the lookup only
            // ever sees upper-cased characters. Input that this cleanup reduces to nothing returns
            // an empty array.
            input = input.Trim().Replace(thpdkv.nixbtn(19197), "");
            input = Regex.Replace(input, thpdkv.nixbtn(19203), "");
            input = input.ToUpper();
            if (input.Length == 0)
                return new byte[thpdkw.nixbtq(0)];
            int length = input.Length;
            // The output size is computed up front from the total bit count, and the integer
            // division drops trailing bits too few to make a whole byte.
            int outputLength = length * BitsPerChar / thpdkw.nixbtq(18);
            byte[] output = new byte[outputLength];
            int buffer = thpdkw.nixbtq(0);
            int outputIndex = thpdkw.nixbtq(0);
            int bitsLeft = thpdkw.nixbtq(0);
            char[] chars = input.ToCharArray();
            for (int i = thpdkw.nixbtq(0); i < chars.Length; i += thpdkw.nixbtq(1))
            {
                char c = chars[i];
                if (!CharIndex.ContainsKey(c))
                {
                    throw new InvalidCharacterException(thpdkv.nixbtn(19205) + c.ToString());
                }
                // Existing bits move left to make room, and the new index fills the low end.
                // bitsLeft counts how many unread bits sit at the bottom of the buffer.
                buffer = buffer << (BitsPerChar & thpdkw.nixbtq(657));
                buffer |= CharIndex[c] & Mask;
                bitsLeft += BitsPerChar;
                if (bitsLeft < thpdkw.nixbtq(18))
                {
                    continue;
                }
                // A byte is taken from just above the leftover bits. bitsLeft then drops, so those
                // leftover bits wait for the next character.
                output[outputIndex++] = (byte)(buffer >> (bitsLeft - thpdkw.nixbtq(18) & thpdkw.nixbtq(657)));
                bitsLeft -= thpdkw.nixbtq(18);
            }
            return output;
        }

        public static string Encode(byte[] data, bool padding = false)
        {
            // Empty input returns before data[0] is read, which the code below does
            // unconditionally.
            if (data.Length == 0)
                return "";
            // Input at or above a fixed size is rejected before any work is done.
            if (data.Length >= thpdkw.nixbtq(1055))
                throw new ArgumentOutOfRangeException(thpdkv.nixbtn(19335));
            // The capacity is the total bit count rounded up to whole characters.
            int capacity = (data.Length * thpdkw.nixbtq(18) + BitsPerChar - thpdkw.nixbtq(1)) / BitsPerChar;
            StringBuilder result = new StringBuilder(capacity);
            int bitsLeft = thpdkw.nixbtq(18);
            int nextIndex = thpdkw.nixbtq(1);
            int buffer = data[thpdkw.nixbtq(0)];
            while (bitsLeft > thpdkw.nixbtq(0) || nextIndex < data.Length)
            {
                // When fewer than one character's worth of bits remain, the buffer is topped up
                // with the next byte. At the end of the data it is instead shifted left with zero
                // bits, so the final character is complete.
                if (bitsLeft < BitsPerChar)
                {
                    if (nextIndex < data.Length)
                    {
                        buffer <<= thpdkw.nixbtq(18);
                        buffer |= data[nextIndex++] & thpdkw.nixbtq(677);
                        bitsLeft += thpdkw.nixbtq(18);
                    }
                    else
                    {
                        int pad = BitsPerChar - bitsLeft;
                        buffer <<= (pad & thpdkw.nixbtq(657));
                        bitsLeft += pad;
                    }
                }
                // Reads the top BitsPerChar of the pending bits, and Mask discards older bits
                // still sitting higher in the buffer.
                int index = Mask & buffer >> (bitsLeft - BitsPerChar & thpdkw.nixbtq(657));
                bitsLeft -= BitsPerChar;
                result.Append(Alphabet[index]);
            }
            if (padding)
            {
                // Pads to the next multiple of a fixed block length. When the length already fills
                // a block, the ternary turns the count into zero.
                int padCount = thpdkw.nixbtq(18) - result.Length % thpdkw.nixbtq(18);
                if (padCount > thpdkw.nixbtq(0))
                    result.Append(new string((char)thpdkw.nixbtq(1056), padCount == thpdkw.nixbtq(18) ? thpdkw.nixbtq(0) : padCount));
            }
            return result.ToString();
        }
    }
}
