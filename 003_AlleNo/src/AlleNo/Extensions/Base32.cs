/*
 * Converts between byte arrays and text using a character table built once in the static
 * constructor, where each character carries a fixed number of bits. The constructor derives the
 * bit width and mask from the table length and fills a reverse lookup, which Decode uses to reject
 * unknown characters, while Encode indexes the table directly. Both methods stream bits through an
 * int accumulator and emit output whenever enough bits have built up.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace AlleNo.Extensions;
internal static class Base32
{
    private static readonly char[] Alphabet;
    private static readonly int Mask;
    private static readonly int BitsPerChar;
    private static readonly Dictionary<char, int> CharIndex = new Dictionary<char, int>();
    private const string Separator = "-";
    static Base32()
    {
        Alphabet = vnhvdu.yspvfh(24626).ToCharArray();
        // Mask and BitsPerChar only describe the table correctly when its length is a power of
        // two; Mask keeps the low BitsPerChar bits of a value.
        Mask = Alphabet.Length - 1;
        BitsPerChar = CountTrailingZeros(Alphabet.Length);
        for (int i = 0; i < Alphabet.Length; i++)
            CharIndex[Alphabet[i]] = i;
    }
    /// <summary>
    /// Counts low zero bits by halving the search; for v = 32 the 16, 8 and 2 steps shift and the 4
    /// step does not, leaving n = 5, and the final term adds nothing, so the result is 5. Zero
    /// gives 32.
    /// </summary>
    private static int CountTrailingZeros(int v)
    {
        if (v == 0)
            return 32;

        var n = 31;
        int shifted;
        shifted = v << 16;
        if (shifted != 0)
        {
            n -= 16;
            v = shifted;
        }
        shifted = v << 8;
        if (shifted != 0)
        {
            n -= 8;
            v = shifted;
        }
        shifted = v << 4;
        if (shifted != 0)
        {
            n -= 4;
            v = shifted;
        }
        shifted = v << 2;
        if (shifted != 0)
        {
            n -= 2;
            v = shifted;
        }

        return n - (int)((uint)(v << 1) >> 31);
    }
    /// <summary>
    /// Base32の文字列からデコードしたバイトの配列を返します。
    /// </summary>
    /// <param name="s">入力文字列(ASCII非対応の文字はエラー)</param>
    public static byte[] Decode(string s)
    {
        s = s.Trim().Replace("-", "");
        s = System.Text.RegularExpressions.Regex.Replace(s, "(.)(.{4})(?!$)", "");
        s = s.ToUpper();
        if (s.Length == 0)
            return new byte[0];

        var Count = s.Length;
        // The length rounds down, so bits left over after the last full byte are dropped rather
        // than written.
        var Length = Count * BitsPerChar / 8;
        var CharArray = s.ToCharArray();

        var Value = default(int);
        var Bits = default(int);
        var Index = 0;
        var target = new byte[Length];
        for (int i = 0; i < CharArray.Length; i++)
        {
            var val = CharArray[i];
            if (!CharIndex.ContainsKey(val))
                throw new InvalidCharacterException("Invalid character: " + val.ToString());

            // Each character's index is appended to the right of the accumulator; bits above the
            // pending ones are never read, so letting them shift out is harmless.
            Value = Value << BitsPerChar | CharIndex[val] & Mask;
            Bits += BitsPerChar;

            if (Bits >= 8)
            {
                // Takes the eight oldest pending bits, which sit just above the Bits - 8 newest
                // ones.
                target[Index++] = (byte)(Value >> (Bits - 8 & 31));
                Bits -= 8;
            }
        }

        return target;
    }
    /// <summary>
    /// バイトの配列からBase32の文字列を返します
    /// </summary>
    /// <param name="bytes">入力配列</param>
    /// <param name="pad">パディングを付ける</param>
    public static string Encode(byte[] bytes, bool pad = false)
    {
        if (bytes.Length == 0)
            return string.Empty;

        // The limit keeps bytes.Length * 8 in the next line well inside int range.
        if (bytes.Length >= 1 << 26)
            throw new ArgumentOutOfRangeException("too long length of bytes array");

        // Ceiling of total bits over bits per character; with five bits per character, 3 bytes
        // give (24 + 4) / 5 = 5 characters.
        var length = (bytes.Length * 8 + BitsPerChar - 1) / BitsPerChar;

        var builder = new StringBuilder(length);

        int Value = bytes[0];
        var Index = 1;
        var Bits = 8;

        while (Bits > 0 || Index < bytes.Length)
        {
            // When fewer bits remain than one character needs, the next byte is pulled in; after
            // the last byte the remainder is shifted left, zero-filling the final character. With
            // five bits per character, the byte 0xFF gives index 31, then 111 padded to 11100,
            // index 28.
            if (Bits < BitsPerChar)
            {
                if (Index < bytes.Length)
                {
                    Value <<= 8;
                    Value |= bytes[Index++] & 0xff;
                    Bits += 8;
                }
                else
                {
                    var shiftCount = BitsPerChar - Bits;
                    Value <<= shiftCount;
                    Bits += shiftCount;
                }
            }

            var Code = Mask & Value >> (Bits - BitsPerChar & 31);
            Bits -= BitsPerChar;
            builder.Append(Alphabet[Code]);
        }
        if (pad)
        {
            // Pads to a multiple of eight characters; a length already divisible by eight gives
            // padding 8, which is mapped to no characters.
            var padding = 8 - builder.Length % 8;
            if (padding > 0)
                builder.Append(new string('=', padding == 8 ? 0 : padding));
        }

        return builder.ToString();
    }
    public class InvalidCharacterException : Exception
    {
        internal InvalidCharacterException(string message) : base(message) { }
    }
}
