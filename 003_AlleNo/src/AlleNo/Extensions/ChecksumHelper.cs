/*
 * Reduces a string to a short check value using several variants of one multiply-accumulate hash
 * held in a ulong. Each starts from a seed, then for every character adds its code and multiplies
 * by a constant. The variants differ in seed, per-step salt, traversal direction and skipping.
 * Their output is either the Base32 encoding of the sum's bytes, a formatted number, or an int.
 * Each salts array must be long enough for the indexes its method reads.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class ChecksumHelper
    {
        public static string ChecksumXorEncoded(string text, int[] salts)
        {
            ulong sum = (ulong)thpdkw.nixbtr(0);
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                sum += text[i];
                sum *= (ulong)thpdkw.nixbtr(1);
            }
            // The sum is XORed with one salt and encoded from its BitConverter bytes, then a
            // constant string is appended and a fixed-length prefix is kept. Substring throws if
            // the combined text is shorter than that prefix.
            return (Base32.Encode(BitConverter.GetBytes(sum ^ (ulong)salts[thpdkw.nixbtq(1)]), thpdkw.nixbtq(0) != 0) + thpdkv.nixbtn(15636)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(4));
        }

        public static string ChecksumReversedEncoded(string text)
        {
            ulong sum = (ulong)thpdkw.nixbtr(2);
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                // Characters are read from last to first, so this sum generally differs from a
                // forward pass over the same text.
                sum += text[text.Length - thpdkw.nixbtq(1) - i];
                sum *= (ulong)thpdkw.nixbtr(3);
            }
            return (Base32.Encode(BitConverter.GetBytes(sum), thpdkw.nixbtq(0) != 0) + thpdkv.nixbtn(15647)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(4));
        }

        public static string ChecksumFormatted(string text)
        {
            ulong sum = (ulong)thpdkw.nixbtr(4);
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                sum += text[i];
                sum *= (ulong)thpdkw.nixbtr(5);
            }
            // Formats the sum with a format string, appends a constant and keeps a fixed-length
            // prefix.
            return (sum.ToString(thpdkv.nixbtn(15655)) + thpdkv.nixbtn(15653)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(34));
        }

        public static string ChecksumSeededFormatted(string text, int[] salts)
        {
            // The seed is shifted by a salt, so this method's result depends on that salt for
            // every input.
            ulong sum = (ulong)thpdkw.nixbtr(6) + (ulong)salts[thpdkw.nixbtq(6)];
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                sum += text[i];
                sum *= (ulong)thpdkw.nixbtr(7);
            }
            return (sum.ToString(thpdkv.nixbtn(15664)) + thpdkv.nixbtn(15670)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(18));
        }

        public static string ChecksumSaltedEncoded(string text, int[] salts)
        {
            ulong sum = (ulong)thpdkw.nixbtr(8);
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                // The salt is added before each character, so its contribution is mixed in once
                // per character.
                sum = sum + (ulong)salts[thpdkw.nixbtq(0)];
                sum = sum + text[i];
                sum = sum * (ulong)thpdkw.nixbtr(9);
            }
            return (Base32.Encode(BitConverter.GetBytes(sum), thpdkw.nixbtq(0) != 0) + thpdkv.nixbtn(15679)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(4));
        }

        public static string ChecksumOffsetEncoded(string text, int[] salts)
        {
            // The seed combines a base value with one salt added and another salt subtracted.
            ulong sum = (ulong)thpdkw.nixbtr(6) + (ulong)salts[thpdkw.nixbtq(6)] - (ulong)salts[thpdkw.nixbtq(0)];
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                sum = sum + text[i];
                sum = sum * (ulong)thpdkw.nixbtr(10);
            }
            return (Base32.Encode(BitConverter.GetBytes(sum), thpdkw.nixbtq(0) != 0) + thpdkv.nixbtn(15687)).Substring(thpdkw.nixbtq(0), thpdkw.nixbtq(4));
        }

        public static int ChecksumSkipping(string text, int[] salts)
        {
            ulong sum = (ulong)thpdkw.nixbtr(11);
            for (int i = thpdkw.nixbtq(0); i < text.Length; i += thpdkw.nixbtq(1))
            {
                // Where the index is a multiple of a salt, it moves one extra place, so that
                // character is skipped. A salt of zero makes the modulo throw
                // DivideByZeroException.
                i += ((i % salts[thpdkw.nixbtq(1)] == thpdkw.nixbtq(0)) ? 1 : 0);
                sum = sum + text[text.Length - thpdkw.nixbtq(1) - i];
                sum = sum * (ulong)thpdkw.nixbtr(12);
            }
            // Only the low 32 bits of the sum survive the cast before the absolute value is taken.
            return Math.Abs((int)sum);
        }
    }
}
