/*
 * Turns an input string into short check strings, and in one case an integer, using rolling hashes
 * over its UTF-16 chars. Each method starts an unsigned 64-bit accumulator from an esasdq.repwda
 * seed, adds each char and multiplies by another repwda value; overflow wraps in the default
 * unchecked context. The methods differ in seed, multiplier, reading direction and how the key
 * entries are mixed in. The result is rendered through esarzy.ibfrso on the hash's bytes, or
 * through ulong.ToString with a format fragment, then padded with a fragment and cut to a prefix
 * whose length comes from esasdq.repwcz.
 */
using System;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class esasab
    {
        /// <summary>
        /// Reads the input forwards; the key is used only at the end, where key[repwcz(1)] is XORed
        /// into the hash, sign-extended to 64 bits if it is negative.
        /// </summary>
        public static string lcgomd(string input, int[] key)
        {
            ulong num = (ulong)esasdq.repwda(0);
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                num += input[i];
                num *= (ulong)esasdq.repwda(1);
            }
            // Appending the fragment before Substring lengthens a short result, but if the
            // combined text is still shorter than the prefix length, Substring throws
            // ArgumentOutOfRangeException; the order of BitConverter's bytes follows the machine's
            // endianness.
            return (esarzy.ibfrso(BitConverter.GetBytes(num ^ (ulong)key[esasdq.repwcz(1)]), esasdq.repwcz(0) != 0) + esasdp.repwcw(5885)).Substring(esasdq.repwcz(0), esasdq.repwcz(4));
        }
        /// <summary>
        /// Reads the input from the last char to the first and uses no key.
        /// </summary>
        public static string lcgome(string input)
        {
            ulong num = (ulong)esasdq.repwda(2);
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                num += input[input.Length - esasdq.repwcz(1) - i];
                num *= (ulong)esasdq.repwda(3);
            }
            return (esarzy.ibfrso(BitConverter.GetBytes(num), esasdq.repwcz(0) != 0) + esasdp.repwcw(5826)).Substring(esasdq.repwcz(0), esasdq.repwcz(4));
        }
        /// <summary>
        /// Reads forwards with no key; the output is the ulong formatted with fragment repwcw(5834)
        /// rather than built from its bytes.
        /// </summary>
        public static string lcgomf(string input)
        {
            ulong num = (ulong)esasdq.repwda(4);
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                num += input[i];
                num *= (ulong)esasdq.repwda(5);
            }
            return (num.ToString(esasdp.repwcw(5834)) + esasdp.repwcw(5836)).Substring(esasdq.repwcz(0), esasdq.repwcz(41));
        }
        public static string lcgomg(string input, int[] key)
        {
            // The seed includes key[repwcz(6)], so the same input gives different results under
            // different keys.
            ulong num = (ulong)esasdq.repwda(6) + (ulong)key[esasdq.repwcz(6)];
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                num += input[i];
                num *= (ulong)esasdq.repwda(7);
            }
            return (num.ToString(esasdp.repwcw(5849)) + esasdp.repwcw(5851)).Substring(esasdq.repwcz(0), esasdq.repwcz(28));
        }
        public static string lcgomh(string input, int[] key)
        {
            ulong num = (ulong)esasdq.repwda(8);
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                // key[repwcz(0)] is added before every char, so the key's effect grows with the
                // input length.
                num += (ulong)key[esasdq.repwcz(0)];
                num += input[i];
                num *= (ulong)esasdq.repwda(9);
            }
            return (esarzy.ibfrso(BitConverter.GetBytes(num), esasdq.repwcz(0) != 0) + esasdp.repwcw(6434)).Substring(esasdq.repwcz(0), esasdq.repwcz(4));
        }
        public static string lcgomi(string input, int[] key)
        {
            // Same seed base as lcgomg, minus key[repwcz(0)]; ulong subtraction wraps instead of
            // going negative.
            ulong num = (ulong)esasdq.repwda(6) + (ulong)key[esasdq.repwcz(6)] - (ulong)key[esasdq.repwcz(0)];
            int num2 = esasdq.repwcz(0);
            while (num2 < input.Length)
            {
                num += input[num2];
                num *= (ulong)esasdq.repwda(10);
                num2 += esasdq.repwcz(1);
            }
            return (esarzy.ibfrso(BitConverter.GetBytes(num), esasdq.repwcz(0) != 0) + esasdp.repwcw(6442)).Substring(esasdq.repwcz(0), esasdq.repwcz(4));
        }
        /// <summary>
        /// Returns the low 32 bits of the hash made non-negative by Math.Abs, which throws
        /// OverflowException when those bits equal int.MinValue.
        /// </summary>
        public static int lcgomj(string input, int[] key)
        {
            ulong num = (ulong)esasdq.repwda(11);
            for (int i = esasdq.repwcz(0); i < input.Length; i += esasdq.repwcz(1))
            {
                // i also advances by one whenever it is a multiple of key[repwcz(1)], so those
                // positions are skipped; a zero entry there throws DivideByZeroException.
                i += ((i % key[esasdq.repwcz(1)] == esasdq.repwcz(0)) ? 1 : 0);
                num += input[input.Length - esasdq.repwcz(1) - i];
                num *= (ulong)esasdq.repwda(12);
            }
            return Math.Abs((int)num);
        }
    }
}
