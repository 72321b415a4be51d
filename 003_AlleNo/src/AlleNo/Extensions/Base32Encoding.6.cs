/*
 * Converts byte arrays to text and back by packing bits into characters drawn from a fixed
 * alphabet. The static constructor derives three values from that alphabet: Mask from its length,
 * Shift (the bit count each character carries) from the trailing zeros of its length, and CharMap,
 * a reverse lookup from character to index. Encode and Decode both rely on these. Encode reads the
 * bytes into an int buffer and emits one character per Shift bits. Decode removes separators and
 * whitespace, uppercases the text, and feeds each character's index back into a buffer until a
 * whole byte can be taken out.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class Base32Encoding
    {
        private static readonly char[] Alphabet;

        private static readonly int Mask;

        private static readonly int Shift;

        /// <summary>
        /// Reverse of Alphabet, so that Decode can check and translate a character in one lookup.
        /// </summary>
        private static readonly Dictionary<char, int> CharMap;

        private const string Separator = "-";

        static Base32Encoding()
        {
            CharMap = new Dictionary<char, int>();

            Alphabet = paisfl.wxhjsy(12942).ToCharArray();
            Mask = Alphabet.Length - paisfm.wxhjtb(1);
            Shift = NumberOfTrailingZeros(Alphabet.Length);

            // If the alphabet repeats a character, the later index overwrites the earlier one in
            // CharMap.
            for ( int index = paisfm.wxhjtb(0); index < Alphabet.Length; index += paisfm.wxhjtb(1) )
            {
                CharMap[Alphabet[index]] = index;
            }
        }

        /// <summary>
        /// Counts trailing zero bits by binary search: each shift that leaves a nonzero value
        /// proves the low bits are not all zero, so the count drops by the shift width and the
        /// shifted value is kept for the next, narrower test.
        /// </summary>
        private static int NumberOfTrailingZeros(int value)
        {
            // Zero has no set bit for the search to find, so it gets a fixed result.
            if ( value == 0 )
            {
                return paisfm.wxhjtb(22);
            }

            int shifted;
            int count = paisfm.wxhjtb(656);
            if ( (shifted = value << paisfm.wxhjtb(54)) != 0 )
            {
                count -= paisfm.wxhjtb(54);
                value = shifted;
            }

            if ( (shifted = value << paisfm.wxhjtb(24)) != 0 )
            {
                count -= paisfm.wxhjtb(24);
                value = shifted;
            }

            if ( (shifted = value << paisfm.wxhjtb(7)) != 0 )
            {
                count -= paisfm.wxhjtb(7);
                value = shifted;
            }

            if ( (shifted = value << paisfm.wxhjtb(5)) != 0 )
            {
                count -= paisfm.wxhjtb(5);
                value = shifted;
            }

            // The final step takes the one remaining bit position from the top bit of value
            // shifted left once.
            return count - (int)((uint)(value << paisfm.wxhjtb(1)) >> paisfm.wxhjtb(656));
        }

        public static byte[] Decode(string encoded)
        {
            // Input is normalized before decoding, so separators, matched whitespace and lowercase
            // letters do not make a string invalid.
            encoded = encoded.Trim()
                .Replace(paisfl.wxhjsy(13043), "");
            encoded = System.Text.RegularExpressions.Regex.Replace(encoded, paisfl.wxhjsy(13045), "");
            encoded = encoded.ToUpper();

            if ( encoded.Length == paisfm.wxhjtb(0) )
            {
                return new byte[paisfm.wxhjtb(0)];
            }

            int length = encoded.Length;
            // Integer division drops any leftover bits that cannot fill a whole byte, so trailing
            // padding bits from Encode yield no extra byte.
            int outputLength = length * Shift / paisfm.wxhjtb(24);
            byte[] result = new byte[outputLength];
            int bitsLeft = paisfm.wxhjtb(0);
            int next = paisfm.wxhjtb(0);
            int buffer = 0;
            char[] chars = encoded.ToCharArray();
            for ( int i = paisfm.wxhjtb(0); i < chars.Length; i += paisfm.wxhjtb(1) )
            {
                char c = chars[i];
                // A character outside the alphabet aborts the whole decode, and the message
                // includes that character.
                if ( !CharMap.ContainsKey(c) )
                {
                    throw new DecodingException(paisfl.wxhjsy(13051) + c);
                }

                // New character bits go in at the bottom; older bits move up and are read from the
                // position set by bitsLeft.
                buffer = buffer << (Shift & paisfm.wxhjtb(656));
                buffer |= (CharMap[c] & Mask);
                bitsLeft += Shift;
                // Once enough bits are buffered, the top byte's worth is written out and bitsLeft
                // is lowered, so the bits below it wait for the next characters.
                if ( bitsLeft >= paisfm.wxhjtb(24) )
                {
                    result[next++] = (byte)(buffer >> (bitsLeft - paisfm.wxhjtb(24) & paisfm.wxhjtb(656)));
                    bitsLeft -= paisfm.wxhjtb(24);
                }
            }

            return result;
        }

        public static string Encode(byte[] data, bool padOutput = false)
        {
            if ( data.Length == paisfm.wxhjtb(0) )
            {
                return "";
            }

            // Input at or above this size is rejected before any work is done.
            if ( data.Length >= paisfm.wxhjtb(1052) )
            {
                throw new ArgumentOutOfRangeException(paisfl.wxhjsy(12872));
            }

            // Ceiling division gives the character count as the StringBuilder's starting capacity.
            int outputLength = (data.Length * paisfm.wxhjtb(24) + Shift - paisfm.wxhjtb(1)) / Shift;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(outputLength);
            // The first byte is loaded before the loop, so the loop only has to refill the buffer
            // as bits run low.
            int buffer = data[paisfm.wxhjtb(0)];
            int bitsLeft = paisfm.wxhjtb(24);
            int next = paisfm.wxhjtb(1);
            while ( bitsLeft > paisfm.wxhjtb(0) || next < data.Length )
            {
                // When fewer than Shift bits remain, the next byte is appended, or at the end the
                // buffer is padded on the right with zero bits so that the last character is full
                // width.
                if ( bitsLeft < Shift )
                {
                    if ( next < data.Length )
                    {
                        buffer = buffer << paisfm.wxhjtb(24);
                        buffer |= (data[next++] & paisfm.wxhjtb(676));
                        bitsLeft += paisfm.wxhjtb(24);
                    }
                    else
                    {
                        int pad = Shift - bitsLeft;
                        buffer = buffer << (pad & paisfm.wxhjtb(656));
                        bitsLeft += pad;
                    }
                }

                // Takes the top Shift bits of the unread bits, and Mask keeps the index inside
                // Alphabet.
                int index = Mask & (buffer >> (bitsLeft - Shift & paisfm.wxhjtb(656)));
                bitsLeft -= Shift;
                stringBuilder.Append(Alphabet[index]);
            }

            if ( padOutput )
            {
                // padding equals the full block size exactly when the length is already a multiple
                // of it, and the conditional below then appends nothing.
                int padding = paisfm.wxhjtb(24) - stringBuilder.Length % paisfm.wxhjtb(24);
                if ( padding > paisfm.wxhjtb(0) )
                {
                    stringBuilder.Append(new string((char)paisfm.wxhjtb(1053), (padding == paisfm.wxhjtb(24)) ? paisfm.wxhjtb(0) : padding));
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Public so that callers can catch it; the internal constructor means only this assembly
        /// creates it.
        /// </summary>
        public class DecodingException : Exception
        {
            internal DecodingException(string message)
                : base(message)
            {
            }
        }
    }
}
