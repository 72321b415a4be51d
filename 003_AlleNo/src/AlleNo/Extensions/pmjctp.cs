/*
 * Encodes and decodes Base32 using the RFC 4648 alphabet, A to Z followed by 2 to 7, at 5 bits per
 * character. The static constructor derives the mask and bit width from the alphabet length and
 * builds the reverse lookup table that the decoder needs. Both directions move bits through an int
 * buffer, and the encoder can append '=' padding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class pmjctp
{
    private static readonly char[] alphabet;
    private static readonly int mask;
    private static readonly int bitsPerChar;
    private static readonly Dictionary<char, int> charIndex;
    private const string Separator = "-";

    static pmjctp()
    {
        charIndex = new Dictionary<char, int>();
        alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
        // With 32 characters the mask is 31 and bitsPerChar is 5. This relies on the alphabet
        // length being a power of two.
        mask = alphabet.Length - 1;
        bitsPerChar = TrailingZeroCount(alphabet.Length);
        var index = 0;
        while (index < alphabet.Length)
        {
            charIndex[alphabet[index]] = index;
            index++;
        }
    }

    /// <summary>
    /// Counts trailing zero bits by shifting left in halving steps. For 32 the shifts by 16 and by
    /// 8 stay nonzero, the shift by 4 overflows to zero, and the shift by 2 is nonzero. That leaves
    /// 31-16-8-2 = 5, and the final bit test subtracts 0, so the result is 5.
    /// </summary>
    private static int TrailingZeroCount(int value)
    {
        if (value == 0) return 32;
        int shifted;
        var count = 31;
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
        return count - (int)((uint)(value << 1) >> 31);
    }

    public static byte[] nsdqyk(string encoded)
    {
        encoded = encoded.Trim().Replace("=", "");
        // Strips separators such as hyphens and spaces. Underscores and the digits 0, 1, 8 and 9
        // survive this filter, then throw kjvvbm in the loop below.
        encoded = Regex.Replace(encoded, @"[^\w\d]", "");
        encoded = encoded.ToUpper();
        if (encoded.Length == 0)
        {
            return new byte[0];
        }
        int length = encoded.Length;
        // Leftover bits that do not fill a whole byte are dropped: "ME" is 10 bits, which gives
        // one byte.
        var byteCount = length * bitsPerChar / 8;
        var result = new byte[byteCount];
        var buffer = 0;
        var outputIndex = 0;
        var bitsLeft = 0;
        char[] chars = encoded.ToCharArray();
        for (var i = 0; i < chars.Length; i++)
        {
            char ch = chars[i];
            if (charIndex.ContainsKey(ch) == false)
            {
                throw new kjvvbm("Character does not exist in mapping table: " + ch.ToString());
            }
            buffer = buffer << bitsPerChar;
            buffer |= charIndex[ch] & mask;
            bitsLeft += bitsPerChar;
            if (bitsLeft < 8)
            {
                continue;
            }
            // Trace for "ME": M=12 and E=4, so the buffer becomes 12<<5|4 = 388 holding 10 bits.
            // Then 388>>2 = 97 is written and 2 bits stay unused.
            result[outputIndex++] = (byte)(buffer >> (bitsLeft - 8));
            bitsLeft -= 8;
        }
        return result;
    }

    // Encode the provided byte-array to string using BASE32 Encoding
    public static string nsdqyl(byte[] data, bool padding = false)
    {
        if (data.Length == 0)
        {
            return "";
        }
        if (data.Length >= 536870912)
        {
            throw new ArgumentOutOfRangeException(nameof(data));
        }
        // This is the ceiling of the bit count divided by 5, so one byte needs 2 characters.
        int capacity = (data.Length * 8 + bitsPerChar - 1) / bitsPerChar;
        var builder = new StringBuilder(capacity);
        int buffer = data[0];
        var next = 1;
        var bitsLeft = 8;
        while (bitsLeft > 0 || next < data.Length)
        {
            if (bitsLeft < bitsPerChar)
            {
                if (next < data.Length)
                {
                    buffer = buffer << 8;
                    buffer = buffer | data[next++] & 255;
                    bitsLeft += 8;
                }
                else
                {
                    // The last partial group is zero-filled on the right. For the byte 97, 'M'
                    // takes its top 5 bits, then the remaining 3 bits are shifted left by 2 to
                    // give 4, which is 'E'.
                    var pad = bitsPerChar - bitsLeft;
                    buffer = buffer << pad;
                    bitsLeft += pad;
                }
            }
            var index = mask & buffer >> (bitsLeft - bitsPerChar);
            bitsLeft -= bitsPerChar;
            builder.Append(alphabet[index]);
        }
        if (padding)
        {
            // Pads the output to a multiple of 8 characters, so "ME" becomes "ME======". Output
            // whose length is already a multiple of 8 gets no padding.
            var count = 8 - builder.Length % 8;
            if (count > 0)
            {
                builder.Append(new string('=', count == 8 ? 0 : count));
            }
        }
        return builder.ToString();
    }

    public class kjvvbm : Exception
    {
        internal kjvvbm(string message) : base(message)
        {
        }
    }
}
