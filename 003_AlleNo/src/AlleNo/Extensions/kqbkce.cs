/*
 * Converts between bytes and text using an alphabet taken from one encoded string, with Shift bits
 * per character. The static constructor builds Digits, Mask, Shift and the reverse CharMap. llxfkp
 * decodes through CharMap, and llxfkq encodes by indexing Digits. Both pack bits most significant
 * first through an int accumulator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class kqbkce
{
    private static readonly char[] Digits;
    private static readonly int Mask;
    private static readonly int Shift;
    private static readonly Dictionary<char, int> CharMap;
    private const string Separator = "-";

    static kqbkce()
    {
        Digits = kqbkfu.deqibv(29019).ToCharArray();
        // For a power-of-two alphabet length, Mask keeps the low Shift bits. A length of 32 gives
        // Mask 31 and Shift 5.
        Mask = Digits.Length - 1;
        Shift = NumberOfTrailingZeros(Digits.Length);
        CharMap = new Dictionary<char, int>();
        for (int i = 0; i < Digits.Length; i++)
        {
            CharMap[Digits[i]] = i;
        }
    }

    /// <summary>
    /// Finds the lowest set bit by binary search: each shift that leaves bits set drops that many
    /// from the count. For 32, the count reaches 7 after &lt;&lt;16 and &lt;&lt;8. The &lt;&lt;4
    /// step overflows to 0 and is skipped, &lt;&lt;2 leaves bit 31 set for a count of 5, and the
    /// final test subtracts 0, giving 5. Zero returns 32.
    /// </summary>
    private static int NumberOfTrailingZeros(int value)
    {
        if (value == 0)
        {
            return 32;
        }

        int num = 31;
        int num2;
        if ((num2 = value << 16) != 0)
        {
            num -= 16;
            value = num2;
        }

        if ((num2 = value << 8) != 0)
        {
            num -= 8;
            value = num2;
        }

        if ((num2 = value << 4) != 0)
        {
            num -= 4;
            value = num2;
        }

        if ((num2 = value << 2) != 0)
        {
            num -= 2;
            value = num2;
        }

        return num - (int)((uint)(value << 1) >> 31);
    }

    public static byte[] llxfkp(string encoded)
    {
        // Before decoding, a fixed substring and every regex match are removed and the rest is
        // uppercased, so lowercase input decodes as well.
        encoded = encoded.Trim().Replace(kqbkfu.deqibv(30447), "");
        encoded = Regex.Replace(encoded, kqbkfu.deqibv(30253), "");
        encoded = encoded.ToUpper();
        if (encoded.Length == 0)
        {
            return new byte[0];
        }

        int num = encoded.Length;
        // Bits that do not fill a whole byte are dropped. With Shift 5, eight characters give 40
        // bits and five bytes, while seven characters give 35 bits and four bytes.
        int num2 = num * Shift / 8;
        byte[] array = new byte[num2];
        int num3 = 0;
        int num4 = 0;
        int num5 = 0;
        char[] array2 = encoded.ToCharArray();
        for (int i = 0; i < array2.Length; i++)
        {
            char c = array2[i];
            // Any character outside the alphabet aborts the whole decode by throwing hwvkrq, whose
            // message names that character.
            if (!CharMap.ContainsKey(c))
            {
                throw new hwvkrq(kqbkfu.deqibv(30310) + c);
            }

            num3 <<= Shift;
            num3 |= CharMap[c] & Mask;
            num5 += Shift;
            if (num5 >= 8)
            {
                // Once 8 or more bits are pending, the top 8 of them become the next byte. Older
                // bits left higher in the accumulator are cut off by the byte cast.
                array[num4++] = (byte)(num3 >> num5 - 8);
                num5 -= 8;
            }
        }

        return array;
    }

    public static string llxfkq(byte[] data, bool addPadding = false)
    {
        if (data.Length == 0)
        {
            return "";
        }

        // Inputs of 1052 bytes or more are rejected before any encoding starts.
        if (data.Length >= 1052)
        {
            throw new ArgumentOutOfRangeException(kqbkfu.deqibv(30518));
        }

        int num = (data.Length * 8 + Shift - 1) / Shift;
        StringBuilder stringBuilder = new StringBuilder(num);
        int num2 = data[0];
        int num3 = 1;
        int num4 = 8;
        // num2 buffers bits and num4 counts how many of them are still unread. The loop ends only
        // when the buffer is empty and every input byte has been consumed.
        while (num4 > 0 || num3 < data.Length)
        {
            if (num4 < Shift)
            {
                if (num3 < data.Length)
                {
                    num2 <<= 8;
                    num2 |= data[num3++] & 0xFF;
                    num4 += 8;
                }
                else
                {
                    // With no bytes left, zero bits are shifted in to finish the last character.
                    // For one byte with Shift 5, the top 5 bits form one character, and the
                    // remaining 3 bits plus 2 zeros form a second.
                    int num5 = Shift - num4;
                    num2 <<= num5;
                    num4 += num5;
                }
            }

            int num6 = Mask & (num2 >> num4 - Shift);
            num4 -= Shift;
            stringBuilder.Append(Digits[num6]);
        }

        if (addPadding)
        {
            // Pads with dashes to a multiple of 8 characters, so two characters get six dashes. A
            // length that is already a multiple of 8 gives num7 = 8, which appends nothing.
            int num7 = 8 - stringBuilder.Length % 8;
            if (num7 > 0)
            {
                stringBuilder.Append(new string('-', (num7 != 8) ? num7 : 0));
            }
        }

        return stringBuilder.ToString();
    }

    public class hwvkrq : Exception
    {
        internal hwvkrq(string message) : base(message)
        {
        }
    }
}
