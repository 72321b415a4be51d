/*
 * String hashes used to derive short codes or a number from an input string and, in most cases, a
 * seeds array. Each hash folds the characters into a 64-bit unsigned accumulator by adding a
 * character code and then multiplying, using start values and multipliers from imbfrd.jichor. The
 * hashes differ in direction of travel, in which seeds element they mix in, and in where they mix
 * it in. Results are rendered with imbfnm.mopdhb or ulong.ToString, padded with a fixed fragment
 * and cut with Substring. Accumulator overflow wraps as long as the build uses C#'s default
 * unchecked arithmetic.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class imbfnp
    {
        public static string usonjo(string input, int[] seeds)
        {
            var hash = (ulong)imbfrd.jichor(0);
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                // Each character is added before the multiply, so swapping two characters changes
                // the result.
                hash += input[i];
                hash *= (ulong)imbfrd.jichor(1);
            }

            // The seed is XORed in only once, after the loop. The fragment is appended before
            // Substring so the rendered text is long enough for the prefix to be taken.
            return (imbfnm.mopdhb(BitConverter.GetBytes(hash ^ (ulong)seeds[imbfrd.jichoq(1)]), imbfrd.jichoq(0) != 0) + imbfrc.jichon(29174)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(4));
        }

        public static string usonjp(string input)
        {
            var hash = (ulong)imbfrd.jichor(2);
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                // The index counts down from the last character, so the string is consumed in
                // reverse.
                hash += input[input.Length - imbfrd.jichoq(1) - i];
                hash *= (ulong)imbfrd.jichor(3);
            }

            return (imbfnm.mopdhb(BitConverter.GetBytes(hash), imbfrd.jichoq(0) != 0) + imbfrc.jichon(29153)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(4));
        }

        public static string usonjq(string input)
        {
            var hash = (ulong)imbfrd.jichor(4);
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                hash += input[i];
                hash *= (ulong)imbfrd.jichor(5);
            }

            // The format string passed to ToString decides how the accumulator is rendered. The
            // appended fragment pads the text before the prefix is taken.
            return (hash.ToString(imbfrc.jichon(29124)) + imbfrc.jichon(29089)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(43));
        }

        public static string usonjr(string input, int[] seeds)
        {
            // The seed is folded into the start value, so seeds must be long enough for that index
            // or an IndexOutOfRangeException is thrown.
            var hash = (ulong)imbfrd.jichor(6) + (ulong)seeds[imbfrd.jichoq(6)];
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                hash += input[i];
                hash *= (ulong)imbfrd.jichor(7);
            }

            return (hash.ToString(imbfrc.jichon(29084)) + imbfrc.jichon(29086)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(28));
        }

        public static string usonjs(string input, int[] seeds)
        {
            var hash = (ulong)imbfrd.jichor(8);
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                // The same seed element is added before every character, so its total weight grows
                // with the input length.
                hash += (ulong)seeds[imbfrd.jichoq(0)];
                hash += input[i];
                hash *= (ulong)imbfrd.jichor(9);
            }

            return (imbfnm.mopdhb(BitConverter.GetBytes(hash), imbfrd.jichoq(0) != 0) + imbfrc.jichon(29265)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(4));
        }

        public static string usonjt(string input, int[] seeds)
        {
            // The start value combines two seeds elements, and the subtraction wraps in ulong when
            // the second is larger.
            var hash = (ulong)imbfrd.jichor(6) + (ulong)seeds[imbfrd.jichoq(6)] - (ulong)seeds[imbfrd.jichoq(0)];
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                hash += input[i];
                hash *= (ulong)imbfrd.jichor(10);
            }

            return (imbfnm.mopdhb(BitConverter.GetBytes(hash), imbfrd.jichoq(0) != 0) + imbfrc.jichon(29263)).Substring(imbfrd.jichoq(0), imbfrd.jichoq(4));
        }

        public static int usonju(string input, int[] seeds)
        {
            var hash = (ulong)imbfrd.jichor(11);
            for (var i = imbfrd.jichoq(0); i < input.Length; i += imbfrd.jichoq(1))
            {
                // An extra index is skipped whenever i is a multiple of the seeds element. That
                // element must be nonzero, or the modulo throws DivideByZeroException.
                i += i % seeds[imbfrd.jichoq(1)] == imbfrd.jichoq(0) ? 1 : 0;
                hash += input[input.Length - imbfrd.jichoq(1) - i];
                hash *= (ulong)imbfrd.jichor(12);
            }

            // The cast keeps the low 32 bits of the accumulator before the absolute value is
            // taken.
            return Math.Abs((int)hash);
        }
    }
}
