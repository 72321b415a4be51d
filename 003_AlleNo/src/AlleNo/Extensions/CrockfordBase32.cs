/*
 * Encodes bytes as text in the same 32-character alphabet, taking 5 bits per character from the
 * most significant end and zero-filling the last group. It never pads and has no decoder, matching
 * the unpadded output of Base32Encoding.Encode.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    static class CrockfordBase32
    {
        private const string Alphabet = "0123456789ABCDEFGHJKMNPQRSTVWXYZ";
        private const int BitsPerChar = 5;

        public static string Encode(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var result = new StringBuilder((data.Length * 8 + BitsPerChar - 1) / BitsPerChar);
            int buffer = 0;
            int bitsLeft = 0;

            foreach (byte value in data)
            {
                // Only the low bitsLeft bits are read, and bitsLeft stays below 13, so older bits
                // overflowing past bit 31 do no harm.
                buffer = buffer << 8 | value;
                bitsLeft += 8;
                while (bitsLeft >= BitsPerChar)
                {
                    bitsLeft -= BitsPerChar;
                    result.Append(Alphabet[buffer >> bitsLeft & 31]);
                }
            }

            if (bitsLeft > 0)
            {
                // Left-aligns the 1 to 4 leftover bits with zeros below; for {0xFF}, the three
                // leftover ones become 11100, 'W', after 'Z'.
                result.Append(Alphabet[buffer << (BitsPerChar - bitsLeft) & 31]);
            }
            return result.ToString();
        }
    }
}
