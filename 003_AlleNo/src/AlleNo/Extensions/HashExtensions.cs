/*
 * Reduces a string to a short hash string or an int by adding each character to a 64-bit unsigned
 * value and multiplying after every step. The methods differ only in seed, direction, use of the
 * caller's rands array and output form. They share no state, so they can be called in any order.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class HashExtensions
    {
        public static string Digest(string input, int[] rands)
        {
            // ulong arithmetic wraps on overflow in the default unchecked context, so long inputs
            // do not throw; an empty input leaves only the seed.
            ulong hash = (ulong)ldygyl.efufkv(0);
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= (ulong)ldygyl.efufkv(1);
            }

            // rands[1] is XOR-ed in after the loop; a constant string is appended to the byte
            // text, and a fixed-length prefix is kept.
            return string.Concat(ldyguu.wgbdyq(BitConverter.GetBytes(hash ^ (ulong)rands[1]), false), ldygyk.efufkr(25434)).Substring(0, ldygyl.efufku(4));
        }

        public static string ReverseDigest(string input)
        {
            ulong hash = (ulong)ldygyl.efufkv(2);
            for (int i = 0; i < input.Length; i++)
            {
                // Reads the input from its last character to its first, so a string and its
                // reverse give different results.
                hash += input[input.Length - 1 - i];
                hash *= (ulong)ldygyl.efufkv(3);
            }

            return string.Concat(ldyguu.wgbdyq(BitConverter.GetBytes(hash), false), ldygyk.efufkr(25427)).Substring(0, ldygyl.efufku(4));
        }

        public static string DecimalDigest(string input)
        {
            ulong hash = (ulong)ldygyl.efufkv(4);
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= (ulong)ldygyl.efufkv(5);
            }

            return (hash.ToString(ldygyk.efufkr(25419)) + ldygyk.efufkr(25417)).Substring(0, ldygyl.efufku(41));
        }

        public static string SeededDecimalDigest(string input, int[] rands)
        {
            ulong hash = (ulong)ldygyl.efufkv(6) + (ulong)rands[ldygyl.efufku(6)];
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= (ulong)ldygyl.efufkv(7);
            }

            return (hash.ToString(ldygyk.efufkr(25414)) + ldygyk.efufkr(25412)).Substring(0, ldygyl.efufku(28));
        }

        public static string SeededDigest(string input, int[] rands)
        {
            ulong hash = (ulong)ldygyl.efufkv(8);
            for (int i = 0; i < input.Length; i++)
            {
                // Adding rands[0] before each character makes its effect grow with input length.
                hash += (ulong)rands[0];
                hash += input[i];
                hash *= (ulong)ldygyl.efufkv(9);
            }

            return string.Concat(ldyguu.wgbdyq(BitConverter.GetBytes(hash), false), ldygyk.efufkr(25459)).Substring(0, ldygyl.efufku(4));
        }

        public static string OffsetDigest(string input, int[] rands)
        {
            ulong hash = (ulong)ldygyl.efufkv(6) + (ulong)rands[ldygyl.efufku(6)] - (ulong)rands[0];
            for (int i = 0; i < input.Length; i++)
            {
                hash += input[i];
                hash *= (ulong)ldygyl.efufkv(10);
            }

            return string.Concat(ldyguu.wgbdyq(BitConverter.GetBytes(hash), false), ldygyk.efufkr(25475)).Substring(0, ldygyl.efufku(4));
        }

        public static int Checksum(string input, int[] rands)
        {
            ulong hash = (ulong)ldygyl.efufkv(11);
            for (int i = 0; i < input.Length; i++)
            {
                // When i is a multiple of rands[1], the index jumps ahead and one character is
                // skipped. With rands[1] = 3 and an 8-character input, the loop reads input[6],
                // input[5], input[3], input[2] and input[0].
                i += i % rands[1] == 0 ? 1 : 0;
                hash += input[input.Length - 1 - i];
                hash *= (ulong)ldygyl.efufkv(12);
            }

            // Only the low 32 bits of the hash survive the int cast before Math.Abs.
            return Math.Abs((int)hash);
        }
    }
}
