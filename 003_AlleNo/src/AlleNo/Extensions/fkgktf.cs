/*
 * Builds short string or integer digests of a string by folding each character into a 64-bit
 * accumulator: start from a seed, add the character, then multiply by a factor. Variants mix an
 * int[] key into the seed, into each step or into the final value, and two of them read the string
 * from its end. String results append a fixed text from fkgozf before taking a fixed-length
 * substring. The methods share no state and can be called in any order.
 */
using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class fkgktf
    {
        public static string nwnopl(string input, int[] key)
        {
            // Addition and multiplication on ulong wrap modulo 2^64 unless checked arithmetic is
            // enabled, so long inputs keep only the low 64 bits.
            ulong hash = (ulong)fkgozg.fmodpo(110);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                hash = hash + input[i];
                hash = hash * (ulong)fkgozg.fmodpo(111);
            }

            // XORs one key element into the finished accumulator, then passes its eight
            // BitConverter bytes, in platform byte order, to fkgkte.bvpuig.
            return (fkgkte.bvpuig(BitConverter.GetBytes(hash ^ (ulong)key[fkgozg.fmodpn(0)]), fkgozg.fmodpn(1) != 0) + fkgozf.fmodpk(521265)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(8));
        }
        public static string nwnopm(string input)
        {
            ulong hash = (ulong)fkgozg.fmodpo(112);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                // The index mirrors i, so characters are consumed from the end of the string
                // towards its start.
                hash = hash + input[input.Length - fkgozg.fmodpn(0) - i];
                hash = hash * (ulong)fkgozg.fmodpo(113);
            }

            return (fkgkte.bvpuig(BitConverter.GetBytes(hash), fkgozg.fmodpn(1) != 0) + fkgozf.fmodpk(521270)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(8));
        }
        public static string nwnopn(string input)
        {
            ulong hash = (ulong)fkgozg.fmodpo(114);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                hash = hash + input[i];
                hash = hash * (ulong)fkgozg.fmodpo(115);
            }

            // Formats the accumulator as text with a format string from fkgozf instead of
            // converting its bytes.
            return (hash.ToString(fkgozf.fmodpk(521278)) + fkgozf.fmodpk(521280)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(22));
        }
        public static string nwnopo(string input, int[] key)
        {
            // The seed and key element are added as int, then cast, so a negative sum sign-extends
            // to a very large ulong.
            ulong hash = (ulong)(fkgozg.fmodpo(116) + key[fkgozg.fmodpn(6)]);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                hash = hash + input[i];
                hash = hash * (ulong)fkgozg.fmodpo(117);
            }

            return (hash.ToString(fkgozf.fmodpk(521293)) + fkgozf.fmodpk(521295)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(9));
        }
        public static string nwnopp(string input, int[] key)
        {
            ulong hash = (ulong)fkgozg.fmodpo(118);
            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                // The key element is added again before every character, so its effect grows with
                // the input length.
                hash = hash + (ulong)key[fkgozg.fmodpn(1)];
                hash = hash + input[i];
                hash = hash * (ulong)fkgozg.fmodpo(119);
            }

            return (fkgkte.bvpuig(BitConverter.GetBytes(hash), fkgozg.fmodpn(1) != 0) + fkgozf.fmodpk(521302)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(8));
        }
        public static string nwnopq(string input, int[] key)
        {
            // The seed shifts by the difference of two key elements.
            ulong hash = (ulong)(fkgozg.fmodpo(116) + key[fkgozg.fmodpn(6)] - key[fkgozg.fmodpn(1)]);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                hash = hash + input[i];
                hash = hash * (ulong)fkgozg.fmodpo(120);
            }

            return (fkgkte.bvpuig(BitConverter.GetBytes(hash), fkgozg.fmodpn(1) != 0) + fkgozf.fmodpk(521310)).Substring(fkgozg.fmodpn(1), fkgozg.fmodpn(8));
        }
        public static int nwnopr(string input, int[] key)
        {
            ulong hash = (ulong)fkgozg.fmodpo(121);

            for (int i = fkgozg.fmodpn(1); i < input.Length; i += fkgozg.fmodpn(0))
            {
                // Advances i an extra time depending on i modulo a key element, skipping some
                // characters; a zero element throws DivideByZeroException.
                i += (i % key[fkgozg.fmodpn(0)] != 0) ? fkgozg.fmodpn(1) : fkgozg.fmodpn(0);
                hash = hash + input[input.Length - fkgozg.fmodpn(0) - i];
                hash = hash * (ulong)fkgozg.fmodpo(122);
            }

            // The cast keeps only the low 32 bits; Math.Abs throws OverflowException when they
            // equal int.MinValue.
            return Math.Abs((int)hash);
        }
    }
}
