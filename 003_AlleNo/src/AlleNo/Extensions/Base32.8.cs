/*
 * Converts between byte arrays and text in a Base32-style encoding whose alphabet comes from a
 * string lookup. The static constructor derives the bits carried by each character and the index
 * mask from the alphabet length, and builds a reverse map from character to index. Encode feeds
 * bytes into an integer bit buffer and emits one character per group of bits, zero-filling the
 * last group and optionally adding padding characters. Decode cleans its input, rejects characters
 * outside the map with Base32FormatException, and rebuilds bytes from the same bit buffer.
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
        /// Encoding table: the character at index i stands for the bit value i.
        /// </summary>
        private static readonly char[] Alphabet;
        /// <summary>
        /// Alphabet length minus one; it works as a bit mask only when the length is a power of
        /// two, e.g. 31 for a 32-character alphabet.
        /// </summary>
        private static readonly int Mask;
        /// <summary>
        /// Trailing-zero count of the alphabet length, which is log2 of it for a power of two, e.g.
        /// 5 for 32 characters.
        /// </summary>
        private static readonly int BitsPerChar;
        /// <summary>
        /// Reverse of Alphabet, used by Decode both to test membership and to look up values.
        /// </summary>
        private static readonly Dictionary<char, int> CharMap;
        private const string Separator = "-";
        static Base32()
        {
            CharMap = new Dictionary<char, int>();
            Alphabet = mxpuos.jvjinf(26646).ToCharArray();
            int index = mxpuot.jvjini(0);
            // Must run after Alphabet is assigned because it reads Alphabet.Length.
            BitsPerChar = CountTrailingZeros(Alphabet.Length);
            Mask = Alphabet.Length - mxpuot.jvjini(1);
            while (index < Alphabet.Length)
            {
                CharMap[Alphabet[index]] = index;
                index += mxpuot.jvjini(1);
            }
        }
        /// <summary>
        /// Counts low zero bits by testing ever-smaller left shifts: each shift that leaves a
        /// nonzero value is kept and its width subtracted from the running count. Zero input takes
        /// an early fixed result.
        /// </summary>
        private static int CountTrailingZeros(int value)
        {
            if (value == 0)
            {
                return mxpuot.jvjini(31);
            }
            int shifted;
            int count = mxpuot.jvjini(74);
            if ((shifted = value << mxpuot.jvjini(37)) != 0)
            {
                count -= mxpuot.jvjini(37);
                value = shifted;
            }
            if ((shifted = value << mxpuot.jvjini(11)) != 0)
            {
                count -= mxpuot.jvjini(11);
                value = shifted;
            }
            if ((shifted = value << mxpuot.jvjini(7)) != 0)
            {
                count -= mxpuot.jvjini(7);
                value = shifted;
            }
            if ((shifted = value << mxpuot.jvjini(5)) != 0)
            {
                count -= mxpuot.jvjini(5);
                value = shifted;
            }
            // The final step subtracts the bit that is still set below the top after the earlier
            // shifts.
            return count - (int)((uint)(value << mxpuot.jvjini(1)) >> mxpuot.jvjini(74));
        }
        /// <summary>
        /// Trailing bits that do not fill a whole output unit are dropped, because the result size
        /// is rounded down.
        /// </summary>
        public static byte[] Decode(string text)
        {
            // Separators and whatever the pattern matches are removed and the text is upper-cased
            // before lookup, so these characters never reach the map check.
            text = text.Trim().Replace(mxpuos.jvjinf(26664), "");
            text = Regex.Replace(text, mxpuos.jvjinf(26666), "");
            text = text.ToUpper();
            if (text.Length == 0)
            {
                return new byte[mxpuot.jvjini(0)];
            }
            int length = text.Length;
            // Result size is the total bit count divided by the width used in the emit loop,
            // rounded down.
            int size = length * BitsPerChar / mxpuot.jvjini(11);
            int buffer = mxpuot.jvjini(0);
            int bitsLeft = mxpuot.jvjini(0);
            int index = mxpuot.jvjini(0);
            byte[] result = new byte[size];
            char[] chars = text.ToCharArray();
            for (int position = mxpuot.jvjini(0); position < chars.Length; position += mxpuot.jvjini(1))
            {
                char ch = chars[position];
                // Any character left after cleaning that is not in the alphabet stops decoding
                // with the offending character in the message.
                if (!CharMap.ContainsKey(ch))
                {
                    throw new Base32FormatException(mxpuos.jvjinf(27088) + ch.ToString());
                }
                buffer = buffer << (BitsPerChar & mxpuot.jvjini(74));
                buffer |= CharMap[ch] & Mask;
                bitsLeft += BitsPerChar;
                // Every time enough bits have built up, the top group is written out as a byte;
                // bits above it stay in the int, but the byte cast discards them.
                while (bitsLeft >= mxpuot.jvjini(11))
                {
                    result[index++] = (byte)(buffer >> (bitsLeft - mxpuot.jvjini(11) & mxpuot.jvjini(74)));
                    bitsLeft -= mxpuot.jvjini(11);
                }
            }
            return result;
        }
        /// <summary>
        /// Empty input gives an empty string, and inputs at or above a length limit throw
        /// ArgumentOutOfRangeException before any work is done.
        /// </summary>
        public static string Encode(byte[] data, bool omitPadding = false)
        {
            if (data.Length == 0)
            {
                return "";
            }
            if (data.Length >= mxpuot.jvjini(1061))
            {
                throw new ArgumentOutOfRangeException(mxpuos.jvjinf(27199));
            }
            // Capacity is the bit count divided by BitsPerChar and rounded up, i.e. one character
            // per started group.
            int capacity = (data.Length * mxpuot.jvjini(11) + BitsPerChar - mxpuot.jvjini(1)) / BitsPerChar;
            StringBuilder builder = new StringBuilder(capacity);
            int buffer = data[mxpuot.jvjini(0)];
            int next = mxpuot.jvjini(1);
            int bitsLeft = mxpuot.jvjini(11);
            while (bitsLeft > mxpuot.jvjini(0) || next < data.Length)
            {
                // Before each character, if the buffer holds too few bits, the next byte is pulled
                // in; once the input is used up, zero bits are shifted in so the last character is
                // complete.
                if (bitsLeft < BitsPerChar)
                {
                    if (next < data.Length)
                    {
                        buffer = buffer << mxpuot.jvjini(11);
                        buffer |= data[next++] & mxpuot.jvjini(842);
                        bitsLeft += mxpuot.jvjini(11);
                    }
                    else
                    {
                        int pad = BitsPerChar - bitsLeft;
                        buffer = buffer << (pad & mxpuot.jvjini(74));
                        bitsLeft += pad;
                    }
                }
                // Takes the highest BitsPerChar unread bits of the buffer as the alphabet index.
                int charIndex = Mask & buffer >> (bitsLeft - BitsPerChar & mxpuot.jvjini(74));
                bitsLeft -= BitsPerChar;
                builder.Append(Alphabet[charIndex]);
            }
            if (!omitPadding)
            {
                // Computes how many characters would bring the output to a whole block; when it is
                // already whole, this equals a full block and the line below writes none.
                int padding = mxpuot.jvjini(11) - builder.Length % mxpuot.jvjini(11);
                if (padding > mxpuot.jvjini(0))
                {
                    builder.Append(new string((char)mxpuot.jvjini(969), padding == mxpuot.jvjini(11) ? mxpuot.jvjini(0) : padding));
                }
            }
            return builder.ToString();
        }
        public class Base32FormatException : Exception
        {
            internal Base32FormatException(string message) : base(message)
            {
            }
        }
    }
}
