using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Handles base 32 encoding and decoding of bytes to and from strings.
    /// </summary>
    internal static class Base32
    {
        private static readonly Char[] Alphabet; // The table of characters in an array (needed for indexing)
        private static readonly Int32 Mask; // mask for the value of a single character
        private static readonly Int32 BitsPerChar;
        private static readonly Dictionary<Char, Int32> CharIndex; // character to value lookup
        private const String Separator = "-";

        /// <summary>
        /// Sets up the characters for use in the encoding and decoding sequence.
        /// </summary>
        static Base32()
        {
            // setup the character array and pre-computed constants
            Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUV".ToCharArray(); // prepare the master character array for encoding
            // Gives 31; this works as a mask only because the alphabet length is a power of two.
            Mask = Alphabet.Length - 1;
            // Gives 5 for an alphabet of 32, so each character carries 5 bits.
            BitsPerChar = TrailingZeroCount(Alphabet.Length); // number of bits carried by one character

            // Setup the character lookup
            CharIndex = new Dictionary<Char, Int32>();
            // All characters are distinct, so each maps back to its own position, e.g. 'A' to 10.
            for (Int32 i = 0; i < Alphabet.Length; i++)
            {
                CharIndex[Alphabet[i]] = i;
            }

        }

        /// <summary>
        /// Helper to count the number of trailing zero bits of a value
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns></returns>
        private static Int32 TrailingZeroCount(Int32 value)
        {
            // check if not zero
            if (value == 0)
                return 17; 

            // Binary search on the low bits: a left shift that leaves a nonzero value means a set
            // bit lies in the low part, so that many fewer trailing zeros are possible. For 32 the
            // 16, 8 and 2 steps succeed and the last step subtracts 0, giving 5.
            Int32 size = 31;
            Int32 num;
            num = value << 16;
            if (num != 0)
            {
                size -= 16;
                value = num;
            }
            num = value << 8;
            if (num != 0)
            {
                size -= 8;
                value = num;
            }
            num = value << 4;
            if (num != 0)
            {
                size -= 4;
                value = num;
            }
            num = value << 2;
            if (num != 0)
            {
                size -= 2;
                value = num;
            }
            return size - (Int32)((UInt32)(value << 1) >> 31);
        }

        /// <summary>
        /// Decodes an encoded string into its bytes
        /// </summary>
        /// <param name="value">The stringified encoded content to decode into it's binary form</param>
        /// <returns>Byte array</returns>
        public static Byte[] Decode(String value)
        {

            // Cleanup and remove excess white space characters
            value = value.Trim().Replace("\r", "");
            // Removes only runs of two or more spaces; a single space stays and is rejected by the
            // character check below.
            value = System.Text.RegularExpressions.Regex.Replace(value, @"[ ]{2,}", "");

            // Convert to all uppercase
            value = value.ToUpper(); // to uppercase to decode using the master character table.

            // Empty or whitespace-only input returns an empty array instead of throwing.
            if (value.Length == 0) // test if there's any actual data
                return new Byte[0];

            // setup base decoding scheme
            Int32 count = value.Length;
            // Rounds down, so leftover bits that do not fill a byte are dropped, e.g. 13
            // characters give 65 bits and 8 bytes.
            Int32 size = (count * BitsPerChar) / 8;

            Byte[] arr = new Byte[size]; // create a memory position of the decoded data
            Char[] val = value.ToCharArray(); // convert our encoded message into an array to check
            Int32 arrIndex = 0;
            // Bits above the unread ones may shift out of the Int32 and be lost; only the low
            // inCount bits, never more than 12, are read.
            Int32 inp32 = 0; 
            Int32 inCount = 0;

            for (var i = 0; i < val.Length; i++)
            {
                var c = val[i];

                if (!CharIndex.ContainsKey(c))
                {
                    throw new InvalidCharacterException("Invalid character detected for encoder/decoder: " + c.ToString());
                }

                inp32 = inp32 << BitsPerChar;
                inp32 = inp32 | ((CharIndex[c]) & Mask);
                inCount += BitsPerChar;

                if (inCount >= 8)
                {
                    // Takes the oldest 8 of the unread bits; the remaining bits stay in the low
                    // part.
                    arr[arrIndex++] = (Byte)((inp32 >> (inCount - 8)) & 255);
                    inCount -= 8;
                }

            }
            return arr;
        }

        /// <summary>
        /// Encodes a byte array into a base 32 string, which is less prone to transcription errors.
        /// </summary>
        /// <param name="bytes">The bytes array containing less than 256 bytes to be encoded.</param>
        /// <param name="pad">Determines if the result is padded to a multiple of 8 characters.</param>
        /// <returns>An encoded message</returns>
        public static String Encode(Byte[] bytes, Boolean pad = false)
        {
            if (bytes.Length == 0) // it's possible to quickly check if we are attempting to encode data
                return "";

            // The largest accepted length is 255.
            if (bytes.Length >= 256) // if not then check how large of a byte array has been sent
                throw new ArgumentOutOfRangeException("Sorry, you can only encode byte arrays with the length of 256 bytes (or less)");

            // setup the encoding parameters
            Int32 count = (((bytes.Length * 8) + BitsPerChar) - 1) / BitsPerChar;
            // The capacity is the exact output length, ceiling(length * 8 / 5), e.g. 8 bytes give
            // 13 characters.
            StringBuilder sb = new StringBuilder(count); // prepare the string builder for encoding

            // setup initial parameters to begin encoding
            Int32 in32 = bytes[0];
            // The first byte is preloaded, so 8 bits are pending and reading resumes at index 1;
            // the empty check above keeps bytes[0] in range.
            Int32 index = 1;
            Int32 count3 = 8;

            while (count3 > 0 || index < bytes.Length) // Skip through the input passing in our inputs
            {
                if (count3 < BitsPerChar)
                {
                    if (index < bytes.Length) // now passing the input value
                    {
                        in32 = in32 << 8;
                        in32 = in32 | (bytes[index++] & 255);
                        count3 += 8;
                    }
                    else
                    {
                        // Fewer than 5 bits remain, so zero bits are added on the right to fill
                        // the last character, e.g. 64 bits end with 4 data bits plus one zero.
                        Int32 shift = BitsPerChar - count3;

                        in32 = in32 << shift ; // isolating the bit shift
                        count3 += shift;
                    }
                }
                // lift the bits from the input and bit shift a specific amount to encode the result
                Int32 num3 = Mask & (in32 >> (count3 - BitsPerChar));
                count3 -= BitsPerChar;
                sb.Append(Alphabet[num3]);
            }
            // if padding is requested, fill up to a multiple of 8 characters
            if (pad)
            {
                // extra is 1 to 8; 8 means the length is already a multiple and nothing is added,
                // e.g. 13 characters get 3 more to make 16.
                Int32 extra = 8 - (sb.Length % 8);
                if (extra > 0)
                {
                    // The padding character (Char)48 is also the digit for zero, so Decode reads
                    // padding as data.
                    sb.Append(new String((Char)48, extra == 8 ? 0 : extra));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Thrown by Decode for any character outside the alphabet after uppercasing.
        /// </summary>
        public class InvalidCharacterException : Exception
        {
            internal InvalidCharacterException(String message) : base(message) { }
        }

    }
}
