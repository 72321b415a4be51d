using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    internal static class Base32
    {
        private static readonly char[] Alphabet;
        private static readonly int Mask;
        private static readonly int Shift;
        private static readonly Dictionary<char, int> CharMap;
        private const string Separator = "-";

        static Base32()
        {
            CharMap = new Dictionary<char, int>();
            Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".ToCharArray();
            // With 32 symbols, Mask is 31 and Shift is 5 bits per character.
            Mask = Alphabet.Length - 1;
            Shift = Log2(Alphabet.Length);
            for (int i = 0; i < Alphabet.Length; i++)
            {
                CharMap[Alphabet[i]] = i;
            }
        }

        /// <summary>
        /// This gives the floor of log2 for a positive value, for example Log2(32) = 5. A value of
        /// 0 returns 32.
        /// </summary>
        private static int Log2(int value)
        {
            if (value == 0)
            {
                return 32;
            }
            int i;
            int log = 31;
            i = value << 16;
            if (i != 0) { log -= 16; value = i; }
            i = value << 8;
            if (i != 0) { log -= 8; value = i; }
            i = value << 4;
            if (i != 0) { log -= 4; value = i; }
            i = value << 2;
            if (i != 0) { log -= 2; value = i; }
            return log - (int)((uint)(value << 1) >> 31);
        }

        internal static byte[] Decode(string str)
        {
            // Dashes, spaces and '=' padding are removed and the text is upper-cased, so grouped,
            // padded or lower-case input decodes the same.
            str = str.Trim().Replace("-", "");
            str = Regex.Replace(str, "[ =]", "");
            str = str.ToUpper();
            if (str.Length == 0)
            {
                return new byte[0];
            }
            int length = str.Length;
            // The byte count is rounded down. For example, 8 characters give 40 bits, which is 5
            // bytes, and any leftover bits under 8 are dropped.
            int allocatedBytes = length * Shift / 8;
            byte[] returnArray = new byte[allocatedBytes];
            int buffer = 0;
            int next = 0;
            int bitsLeft = 0;
            char[] strChar = str.ToCharArray();
            foreach (char c in strChar)
            {
                if (!CharMap.ContainsKey(c))
                {
                    // Any character outside the alphabet stops decoding with this exception.
                    throw new IronOutputSecurityException($"You are NOT allowed to type `{c}` to the date input.");
                }
                buffer <<= (Shift & 31);
                buffer |= CharMap[c] & Mask;
                bitsLeft += Shift;
                if (bitsLeft >= 8)
                {
                    returnArray[next++] = (byte)(buffer >> ((bitsLeft - 8) & 31));
                    bitsLeft -= 8;
                }
            }
            return returnArray;
        }

        public static string Encode(byte[] buffer, bool withPadding = false)
        {
            if (buffer.Length == 0)
            {
                return "";
            }
            if (buffer.Length >= 0x80000000)
            {
                throw new ArgumentOutOfRangeException(@"Reached Maximum Length");
            }

            // The output length is the bit count divided by 5, rounded up. For example, 5 bytes
            // give 8 characters and 1 byte gives 2.
            int outputLength = (((buffer.Length * 8) + Shift) - 1) / Shift;
            StringBuilder result = new StringBuilder(outputLength);

            int last = buffer[0];
            int used = 1, bitsLeft = 8;

            while (bitsLeft > 0 || used < buffer.Length)
            {
                if (bitsLeft < Shift)
                {
                    if (used < buffer.Length)
                    {
                        last <<= 8;
                        last |= buffer[used++] & 0xff;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // The final partial group is padded on the right with zero bits up to 5
                        // bits.
                        int pad = Shift - bitsLeft;
                        last <<= (pad & 31);
                        bitsLeft += pad;
                    }
                }
                int idx = Mask & (last >> ((bitsLeft - Shift) & 31));
                bitsLeft -= Shift;
                result.Append(Alphabet[idx]);
            }
            if (withPadding)
            {
                // Padding fills the result up to a multiple of 8 characters. A result that is
                // already a multiple of 8 gets no padding.
                var padLength = 8 - (result.Length % 8);
                if (padLength > 0)
                {
                    result.Append(new string('=', padLength == 8 ? 0 : padLength));
                }
            }

            return result.ToString();
        }

        public class IronOutputSecurityException : Exception
        {
            internal IronOutputSecurityException(string message) : base(message) { }
        }
    }
}
