/*
 * Converts bytes to and from a text form in which each character carries a fixed number of bits,
 * derived from the alphabet's length. The static constructor builds the character table, its
 * reverse lookup, the bit width and a mask, and both Encode and Decode read them. Encode packs
 * bytes into fixed-width segments, zero-fills the last one and pads with '=' to a multiple of
 * eight characters. Decode strips delimiters, line breaks and trailing padding, uppercases the
 * text and unpacks it, throwing AlleNoException on any character outside the alphabet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class Base64NonStandard
    {
        static readonly char[] BitsToChar;
        static readonly int _segmentMask;
        static readonly int _bitsPerSegment;
        static readonly Dictionary<char, int> CharToBits;
        private const string SegmentDelimiter = "-";
        

        /// <summary>
        /// Runs once before any member is used; the reverse map is filled from the same array, so a
        /// character listed twice maps to its last index.
        /// </summary>
        static Base64NonStandard()
        {
            CharToBits = new Dictionary<char, int>();
            BitsToChar = "ALPHABET_PLACEHOLDER".ToCharArray();
            _bitsPerSegment = CountTheBitsAgain(BitsToChar.Length);
            _segmentMask = BitsToChar.Length - 1;

            for (var index = 0; index < BitsToChar.Length; index++)
                CharToBits[BitsToChar[index]] = index;
        }

        /// <summary>
        /// Counts the trailing zero bits of its argument with a halving search, returning 32 for
        /// zero; for a power-of-two alphabet length this is the bits per character. Example: 32
        /// passes the 16, 8 and 2 tests, so 31 - 16 - 8 - 2 = 5, and the final bit test subtracts
        /// nothing.
        /// </summary>
        private static int CountTheBitsAgain(int bitCount)
        {
            int bits = bitCount;

            if (bits == 0)
                return 32;

            var result = 31;
            int shifted;

            shifted = bits << 16;
            if (shifted != 0)
            {
                result -= 16;
                bits = shifted;
            }

            shifted = bits << 8;
            if (shifted != 0)
            {
                result -= 8;
                bits = shifted;
            }

            shifted = bits << 4;
            if (shifted != 0)
            {
                result -= 4;
                bits = shifted;
            }

            shifted = bits << 2;
            if (shifted != 0)
            {
                result -= 2;
                bits = shifted;
            }

            return result - (int)((uint)(bits << 1) >> 31);
        }

        internal static byte[] Decode(string encoded)
        {
            int outLength;
            byte[] output;
            int parsedBits = 0;
            int currentSegment = 0;
            int parsedChars = 0;
            char[] charArray;
            int charArrayIndex = 0;


            // Delimiters, line breaks and trailing '=' are removed before the length is taken, so
            // they never count toward the output size.
            encoded = encoded.Trim().Replace(SegmentDelimiter, "");
            
            encoded = System.Text.RegularExpressions.Regex.Replace(encoded, "\r\n?|\n", String.Empty);
            encoded = encoded.ToUpper().TrimEnd('=');

            if (encoded.Length == 0)
                return new byte[0];

            var charCount = encoded.Length;

            // Rounds down, dropping the zero-fill bits of the last character; with 5 bits per
            // character, 2 characters give 10 bits and so one byte.
            outLength = charCount * _bitsPerSegment / 8;
            
            output = new byte[outLength];
            
            
            charArray = encoded.ToCharArray();
            char c;

            while (charArrayIndex < charArray.Length)
            {
                c = charArray[charArrayIndex];

                // Padding characters ('=') are not in the alphabet; trailing padding from Encode is
                // removed above, so only other unknown characters throw here.
                if (!CharToBits.ContainsKey(c))
                    throw new AlleNoException("Unsupported Excel Format" + c);

                // currentSegment is never cleared, so older bits shift out of the top; only the
                // low bits read below matter.
                currentSegment <<= _bitsPerSegment;
                currentSegment |= CharToBits[c] & _segmentMask;
                parsedBits += _bitsPerSegment;

                // Emits one byte whenever at least eight unread bits are buffered, taking the
                // eight just above the still-unread remainder.
                if (parsedBits >= 8)
                {
                    output[parsedChars++] = (byte)((currentSegment >> (parsedBits - 8)) & 0xff);
                    parsedBits -= 8;
                }

                charArrayIndex++;
            }

            return output;
        }

        public static string Encode(byte[] data, bool omitPadding = false)
        {
            if (data.Length == 0)
                return "";

            // Keeps data.Length * 8 within int range for the size calculation below.
            if (data.Length >= int.MaxValue / 8)
                throw new ArgumentOutOfRangeException("The length of the input is out of the suported range!");

            // Capacity only: the character count rounded up, e.g. 1 byte at 5 bits per character
            // needs 2 characters.
            var outLength = (data.Length * 8 + _bitsPerSegment - 1) / _bitsPerSegment;
            var output = new StringBuilder(outLength);
            int nextMoveIndex = 0;

            var segment = 0;
            int bitsInSegment = 0;

            // Alternates between emitting a character while a full segment is buffered and pulling
            // in the next byte; once bytes run out, the leftover bits are zero-filled to one
            // segment, so the loop ends with bitsInSegment at zero.
            while (bitsInSegment > 0 || nextMoveIndex < data.Length)
            {
                if (bitsInSegment >= _bitsPerSegment)
                {
                    var index = (segment >> (bitsInSegment - _bitsPerSegment)) & _segmentMask;

                    bitsInSegment -= _bitsPerSegment;
                    output.Append(BitsToChar[index]);
                    continue;
                }

                if (nextMoveIndex < data.Length)
                {
                    segment <<= 8;
                    segment |= (data[nextMoveIndex++] & 0xff);
                    bitsInSegment += 8;
                }
                else
                {
                    // create a bit segment from the remaining bits plus some 0
                    int move = _bitsPerSegment - bitsInSegment;

                    segment <<= (move & 31);
                    bitsInSegment += move;
                }
            }

            if (omitPadding)
                return output.ToString();

            // Pads to a multiple of eight characters: 2 characters get 6 '='. A length already
            // divisible by eight yields 8 here, which the append turns into no padding.
            int finalPadding = (8 - output.Length % 8);

            if (finalPadding > 0)
                output.Append(new string('=', finalPadding == 8 ? 0 : finalPadding));

            return output.ToString();
        }

        /// <summary>
        /// Exception that occurs during decoding.
        /// </summary>
        public class AlleNoException : System.Exception
        {
            /// <summary>
            /// The constructor is internal, so only this assembly creates these exceptions, as
            /// Decode does for unknown characters.
            /// </summary>
            internal AlleNoException(string message) : base(message)
            {
            }
        }
    }
}
