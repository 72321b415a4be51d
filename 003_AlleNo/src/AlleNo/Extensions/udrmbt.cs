/*
 * Converts between byte arrays and text over an alphabet whose size sets how many bits each
 * character carries. The static constructor derives the alphabet, bit mask, bits per character and
 * reverse lookup once, before any call. yqlhhx decodes text back to bytes through that lookup, and
 * yqlhhy encodes bytes by slicing bits from a running int buffer. Unknown characters during
 * decoding raise the nested tmmhso exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class udrmbt
{
    private static readonly char[] Alphabet;

    private static readonly int Mask;

    private static readonly int BitsPerChar;

    /// <summary>
    /// Reverse map from each alphabet character to its position; if the alphabet repeated a
    /// character, the later position would win.
    /// </summary>
    private static readonly Dictionary<char, int> CharIndex;

    private const string Separator = "-";

    static udrmbt()
    {
        CharIndex = new Dictionary<char, int>();
        Alphabet = udrmer.kmpgxr(51884).ToCharArray();
        Mask = Alphabet.Length - udrmes.kmpgxu(1);
        // BitsPerChar is the count of trailing zero bits in the alphabet length, so it matches the
        // bit width of an index only when that length is a power of two.
        BitsPerChar = NumberOfTrailingZeros(Alphabet.Length);
        for (int i = udrmes.kmpgxu(0); i < Alphabet.Length; i += udrmes.kmpgxu(1))
        {
            CharIndex[Alphabet[i]] = i;
        }
    }

    /// <summary>
    /// Finds the lowest set bit by trying shifts of shrinking size: whenever the value shifted left
    /// is still nonzero, a set bit lies in the low bits, so that shift amount is taken off the
    /// result and the search continues on the shifted value. Zero input returns a fixed value at
    /// once.
    /// </summary>
    private static int NumberOfTrailingZeros(int value)
    {
        if (0 == value)
        {
            return udrmes.kmpgxu(16);
        }
        int result = udrmes.kmpgxu(658);
        int shifted = value << udrmes.kmpgxu(47);
        if (shifted != 0)
        {
            result -= udrmes.kmpgxu(47);
            value = shifted;
        }
        shifted = value << udrmes.kmpgxu(18);
        if (shifted != 0)
        {
            result -= udrmes.kmpgxu(18);
            value = shifted;
        }
        shifted = value << udrmes.kmpgxu(7);
        if (shifted != 0)
        {
            result -= udrmes.kmpgxu(7);
            value = shifted;
        }
        shifted = value << udrmes.kmpgxu(5);
        if (shifted != 0)
        {
            result -= udrmes.kmpgxu(5);
            value = shifted;
        }
        // The last step tests the one remaining bit through an unsigned shift, so the sign bit
        // does not spread into the result.
        return result - (int)((uint)(value << udrmes.kmpgxu(1)) >> udrmes.kmpgxu(658));
    }

    public static byte[] yqlhhx(string s)
    {
        // Separator text and pattern matches are removed before upper-casing; because lookup
        // happens after ToUpper, lower-case characters in the alphabet could never match.
        s = s.Trim().Replace(udrmer.kmpgxr(51957), "");
        s = Regex.Replace(s, udrmer.kmpgxr(51963), "");
        s = s.ToUpper();
        if (0 == s.Length)
        {
            return new byte[udrmes.kmpgxu(0)];
        }
        int length = s.Length;
        // Integer division drops trailing bits that do not fill a whole byte, which discards the
        // zero bits the encoder adds to finish its last character.
        int byteCount = length * BitsPerChar / udrmes.kmpgxu(18);
        byte[] bytes = new byte[byteCount];
        int buffer = udrmes.kmpgxu(0);
        int next = udrmes.kmpgxu(0);
        int bitsLeft = udrmes.kmpgxu(0);
        char[] chars = s.ToCharArray();
        for (int i = udrmes.kmpgxu(0); i < chars.Length; i += udrmes.kmpgxu(1))
        {
            char c = chars[i];
            if (!CharIndex.ContainsKey(c))
            {
                throw new tmmhso(string.Concat(udrmer.kmpgxr(54588), c.ToString()));
            }
            // Each character's bits enter at the bottom of the buffer while older bits move up;
            // the later byte cast keeps only the low byte, so high bits that overflow the int do
            // no harm.
            buffer = buffer << (BitsPerChar & udrmes.kmpgxu(658));
            buffer |= CharIndex[c] & Mask;
            bitsLeft += BitsPerChar;
            if (bitsLeft < udrmes.kmpgxu(18))
            {
                continue;
            }
            // Once enough bits have built up, the oldest complete byte is read from just above the
            // bits that are still pending.
            bytes[next++] = (byte)(buffer >> (bitsLeft - udrmes.kmpgxu(18) & udrmes.kmpgxu(658)));
            bitsLeft -= udrmes.kmpgxu(18);
        }
        return bytes;
    }

    public static string yqlhhy(byte[] bytes, bool padding = false)
    {
        if (0 == bytes.Length)
        {
            return "";
        }
        // Inputs at or beyond a fixed length are rejected before any encoding work starts.
        if (bytes.Length >= udrmes.kmpgxu(1056))
        {
            throw new ArgumentOutOfRangeException(udrmer.kmpgxr(54743));
        }
        // Capacity is the bit count divided by BitsPerChar, rounded up, which is how many
        // characters the loop emits before any padding.
        int capacity = (bytes.Length * udrmes.kmpgxu(18) + BitsPerChar - udrmes.kmpgxu(1)) / BitsPerChar;
        StringBuilder stringBuilder = new StringBuilder(capacity);
        int buffer = bytes[udrmes.kmpgxu(0)];
        int next = udrmes.kmpgxu(1);
        int bitsLeft = udrmes.kmpgxu(18);
        while (bitsLeft > udrmes.kmpgxu(0) || next < bytes.Length)
        {
            if (bitsLeft < BitsPerChar)
            {
                if (next < bytes.Length)
                {
                    buffer = buffer << udrmes.kmpgxu(18);
                    buffer = buffer | bytes[next++] & udrmes.kmpgxu(678);
                    bitsLeft += udrmes.kmpgxu(18);
                }
                else
                {
                    // With no bytes left, the remaining bits are shifted up and filled with zeros
                    // to complete the final character.
                    int pad = BitsPerChar - bitsLeft;
                    buffer = buffer << (pad & udrmes.kmpgxu(658));
                    bitsLeft += pad;
                }
            }
            int index = Mask & buffer >> (bitsLeft - BitsPerChar & udrmes.kmpgxu(658));
            bitsLeft -= BitsPerChar;
            stringBuilder.Append(Alphabet[index]);
        }
        if (padding)
        {
            // When the length is already a whole block, missing equals the block size, and the
            // ternary then appends nothing.
            int missing = udrmes.kmpgxu(18) - stringBuilder.Length % udrmes.kmpgxu(18);
            if (missing > udrmes.kmpgxu(0))
            {
                stringBuilder.Append(new string((char)udrmes.kmpgxu(1057), missing == udrmes.kmpgxu(18) ? udrmes.kmpgxu(0) : missing));
            }
        }
        return stringBuilder.ToString();
    }

    public class tmmhso : Exception
    {
        internal tmmhso(string message) : base(message)
        {
        }
    }
}
