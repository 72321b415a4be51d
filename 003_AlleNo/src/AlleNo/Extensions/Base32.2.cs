/*
 * Converts between byte arrays and text with a fixed character alphabet, several bits per
 * character. The static constructor derives the bit width and mask from the alphabet's length and
 * builds a reverse lookup map. Encode and Decode both read that shared state. Encode packs the
 * input bits into alphabet characters and can add padding. Decode cleans the text, maps each
 * character back to its bits and repacks them into bytes.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace AlleNo.Extensions;

        internal static class Base32
        {
            /// <summary>
            /// Alphabet supplies the encoding characters, Mask keeps the low Shift bits of a value,
            /// and Shift is the number of bits each character carries; all three are fixed once the
            /// static constructor has run.
            /// </summary>
            private static readonly char[] Alphabet;
            private static readonly int Mask;
            private static readonly int Shift;
            /// <summary>
            /// Reverse lookup from a character to its position in Alphabet; if a character appeared
            /// twice, the later index would win.
            /// </summary>
            private static readonly Dictionary<char, int> CharMap;
            private const string Separator = "-";

            static Base32()
            {
                CharMap = new Dictionary<char, int>();
                Alphabet = StringTable.Get(24953).ToCharArray();
                Mask = Alphabet.Length - 1;
                // Shift is the count of trailing zero bits of the length, which equals log2 of the
                // length only when the length is a power of two; an alphabet of length 32 would
                // give Mask 31 and Shift 5.
                Shift = CountTrailingZeros(Alphabet.Length);

                for (int i = 0; i < Alphabet.Length; i++)
                {
                    CharMap[Alphabet[i]] = i;
                }
            }

            /// <summary>
            /// Finds the number of trailing zero bits by binary search: shifting left by 16, 8, 4
            /// and 2 and seeing whether any bits survive shows whether the lowest set bit lies in
            /// the discarded high part. For 32, the steps keep the shifts by 16, 8 and 2 and drop
            /// the shift by 4, so count goes 31, 15, 7, 5, and the last bit test subtracts nothing,
            /// giving 5.
            /// </summary>
            private static int CountTrailingZeros(int value)
            {
                if (value == 0)
                {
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

                // The final test takes the bit just below the top after one more shift and
                // subtracts it, settling the last position.
                return count - (int)((uint)(value << 1) >> 31);
            }

            /// <summary>
            /// Throws InvalidCharacterException for any character missing from the alphabet after
            /// cleanup and upper-casing; input that is empty after cleanup yields an empty array.
            /// </summary>
            public static byte[] Decode(string encoded)
            {
                encoded = encoded.Trim().Replace(StringTable.Get(24913), "");
                encoded = Regex.Replace(encoded, StringTable.Get(24915), "");
                encoded = encoded.ToUpper();

                if (encoded.Length == 0)
                {
                    return new byte[0];
                }

                int length = encoded.Length;
                // The length is rounded down, so trailing bits that do not fill a whole byte are
                // dropped; with Shift 5, eight characters give 40 bits and therefore 5 bytes.
                int outputLength = length * Shift / 8;
                byte[] result = new byte[outputLength];
                char[] chars = encoded.ToCharArray();
                int buffer = 0;
                int next = 0;
                int bitsLeft = 0;

                foreach (char c in chars)
                {
                    if (!CharMap.ContainsKey(c))
                    {
                        throw new InvalidCharacterException(string.Concat(StringTable.Get(24905), c.ToString()));
                    }

                    // Each character adds Shift bits at the bottom of the buffer; older bits move
                    // up, and the byte cast below takes only the 8 bits that are ready.
                    buffer <<= Shift;
                    buffer |= CharMap[c] & Mask;
                    bitsLeft += Shift;

                    if (bitsLeft >= 8)
                    {
                        result[next++] = (byte)(buffer >> (bitsLeft - 8));
                        bitsLeft -= 8;
                    }
                }

                return result;
            }

            /// <summary>
            /// Empty input returns an empty string before data[0] is read, and inputs at or above
            /// the configured length limit throw ArgumentOutOfRangeException.
            /// </summary>
            public static string Encode(byte[] data, bool padOutput = false)
            {
                if (data.Length == 0)
                {
                    return "";
                }

                if (data.Length >= IntegerTable.Get(1052))
                {
                    throw new ArgumentOutOfRangeException(StringTable.Get(24867));
                }

                // Ceiling division gives one character per started group of Shift bits; with Shift
                // 5, one byte of 8 bits needs 2 characters.
                int outputLength = (data.Length * 8 + Shift - 1) / Shift;
                StringBuilder result = new StringBuilder(outputLength);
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
                            // Once the input is used up, the remaining bits are padded on the
                            // right with zeros so they fill a whole character; for one byte with
                            // Shift 5 the 3 leftover bits get 2 zero bits.
                            int pad = Shift - bitsLeft;
                            buffer <<= pad;
                            bitsLeft += pad;
                        }
                    }

                    int index = Mask & (buffer >> (bitsLeft - Shift));
                    bitsLeft -= Shift;
                    result.Append(Alphabet[index]);
                }

                if (padOutput)
                {
                    // Pads the text to a multiple of 8 characters; when the length is already a
                    // multiple of 8 the result is 8, and the count passed to the string
                    // constructor becomes 0, so nothing is appended.
                    int padding = 8 - result.Length % 8;
                    if (padding > 0)
                    {
                        result.Append(new string((char)IntegerTable.Get(1053), padding == 8 ? 0 : padding));
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// Exception thrown by Decode; its constructor is internal, so only this assembly can
            /// create it.
            /// </summary>
            public class InvalidCharacterException : Exception
            {
                internal InvalidCharacterException(string message) : base(message)
                {
                }
            }
        }
