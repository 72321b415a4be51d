/*
 * Reduces a string to a short code or an integer by running a multiply-accumulate hash over its
 * UTF-16 characters with unsigned 64-bit wraparound. Each variant takes its starting value and
 * multiplier from jdnilx.uuqnfh. Some variants mix in entries of a caller-supplied seeds array, so
 * callers must pass an array long enough for the indexes each one reads. The results come out as
 * encoded bytes, as a formatted number, or as an int.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class jdniii
    {
        /// <summary>
        /// For input "AB" the loop computes ((h0 + 'A') * m + 'B') * m. Empty input leaves the
        /// start value. The seed is XORed in only after the loop, so it changes the output but not
        /// how characters mix.
        /// </summary>
        public static string iltcof(string input, int[] seeds)
        {
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(0));

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                hash64 += input[i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(1));
            }

            // The fixed fragment appended before Substring lets the cut to a fixed length succeed
            // even when the encoded bytes give fewer characters.
            return (jdniif.gakwkr(BitConverter.GetBytes(hash64 ^ unchecked((UInt64)seeds[jdnilx.uuqnfg(1)])), jdnilx.uuqnfg(0) != 0) + jdnilw.uuqnfd(19483))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(4));
        }

        public static string iltcog(string input)
        {
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(2));

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                // Reads the input from last character to first, so a string and its reverse
                // usually hash differently.
                hash64 += input[input.Length - jdnilx.uuqnfg(1) - i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(3));
            }
            return (jdniif.gakwkr(BitConverter.GetBytes(hash64), jdnilx.uuqnfg(0) != 0) + jdnilw.uuqnfd(19474))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(4));
        }

        public static string iltcoh(string input)
        {
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(4));

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                hash64 += input[i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(5));
            }
            // The hash is formatted by ToString with a format string from jdnilw instead of being
            // encoded through jdniif.gakwkr, then padded and cut to a fixed length.
            return (hash64.ToString(jdnilw.uuqnfd(19466)) + jdnilw.uuqnfd(19464))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(41));
        }

        public static string iltcoi(string input, int[] seeds)
        {
            // The seed changes the starting value, so the same input gives different results for
            // different seeds.
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(6)) + unchecked((UInt64)seeds[jdnilx.uuqnfg(6)]);

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                hash64 += input[i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(7));
            }

            return (hash64.ToString(jdnilw.uuqnfd(19515)) + jdnilw.uuqnfd(19513))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(28));
        }

        public static string iltcoj(string input, int[] seeds)
        {
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(8));

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                // The seed is added again before every character, so its effect grows with the
                // input length as well as its position.
                hash64 += unchecked((UInt64)seeds[jdnilx.uuqnfg(0)]);
                hash64 += input[i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(9));
            }

            return (jdniif.gakwkr(BitConverter.GetBytes(hash64), jdnilx.uuqnfg(0) != 0) + jdnilw.uuqnfd(19493))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(4));
        }

        public static string iltcok(string input, int[] seeds)
        {
            // The starting value depends on the difference between two seed entries, so two seed
            // sets with the same offsets here give the same start.
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(6)) + unchecked((UInt64)seeds[jdnilx.uuqnfg(6)]) - unchecked((UInt64)seeds[jdnilx.uuqnfg(0)]);

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                hash64 += input[i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(10));
            }

            return (jdniif.gakwkr(BitConverter.GetBytes(hash64), jdnilx.uuqnfg(0) != 0) + jdnilw.uuqnfd(19696))
                    .Substring(jdnilx.uuqnfg(0), jdnilx.uuqnfg(4));
        }

        public static int iltcol(string input, int[] seeds)
        {
            UInt64 hash64 = unchecked((UInt64)jdnilx.uuqnfh(11));

            for (int i = jdnilx.uuqnfg(0); i < input.Length; i += jdnilx.uuqnfg(1))
            {
                // On iterations where i is a multiple of the seed, i is advanced by an extra step
                // before reading, so some characters are skipped. The read also goes backward from
                // the end.
                i += i % seeds[jdnilx.uuqnfg(1)] == jdnilx.uuqnfg(0) ? 1 : 0;
                hash64 += input[input.Length - jdnilx.uuqnfg(1) - i];
                hash64 *= unchecked((UInt64)jdnilx.uuqnfh(12));
            }
            // The 64-bit hash is cut to its low 32 bits before Math.Abs, so the sign comes only
            // from those bits.
            return Math.Abs(unchecked((int)hash64));
        }
    }
}
