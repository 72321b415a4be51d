/*
 * Encodes bytes as text with a fixed 32-character table that leaves out I, L, O and U, taking five
 * bits per character from the most significant end and zero-filling the last character; no padding
 * is added.
 */
using System;
using System.Text;

namespace AlleNo.Extensions;
internal static class CrockfordBase32
{
    private const string Alphabet = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";
    private const int BitsPerChar = 5;

    public static string Encode(byte[] bytes)
    {
        if (bytes == null)
        {
            throw new ArgumentNullException(vnhvdu.yspvfh(24688));
        }

        var result = new StringBuilder((bytes.Length * 8 + 5 - 1) / 5);
        var currentValue = 0;
        var currentBits = 0;
        foreach (var b in bytes)
        {
            currentValue = (currentValue << 8) | b;
            currentBits += 8;
            while (currentBits >= BitsPerChar)
            {
                currentBits -= BitsPerChar;
                // Only the low currentBits bits are pending, so high bits lost as currentValue
                // keeps shifting never matter.
                result.Append(Alphabet[(currentValue >> (currentBits & 31)) & 31]);
            }
        }

        if (currentBits > 0)
        {
            // For the single byte 0xFF this yields Z from the first five bits, then 111 shifted to
            // 11100, index 28, W.
            result.Append(Alphabet[(currentValue << (BitsPerChar - currentBits & 31)) & 31]);
        }

        return result.ToString();
    }
}
