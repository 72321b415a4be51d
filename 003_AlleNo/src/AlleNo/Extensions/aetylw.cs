/*
 * Derives short string codes and one integer from text with multiply-and-add rolling hashes in
 * 64-bit unsigned arithmetic, where overflow wraps around. Start values and multipliers come from
 * aetypt.alufbq, and several methods mix in entries of the seeds array, so seeds must be long
 * enough for the indices read from aetypt.alufbp. String results either convert the bytes from
 * BitConverter.GetBytes with aetyls.osrkof or format the ulong directly. Either way a fixed
 * padding string is appended before Substring cuts the result to a length from aetypt.alufbp. The
 * byte-based results follow the machine's byte order.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class aetylw
    {
        /// <summary>
        /// Reads text forward. Only the seed at index aetypt.alufbp(1) is used, and it is XORed in
        /// once after the loop.
        /// </summary>
        public static string hbylai(string text, int[] seeds) {
            ulong hash = (ulong)aetypt.alufbq(0);
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                hash += text[index];
                hash *= (ulong)aetypt.alufbq(1);
            }
            return (aetyls.osrkof(BitConverter.GetBytes(hash ^ (ulong)seeds[aetypt.alufbp(1)]), aetypt.alufbp(0) != 0) + aetyps.alufbm(4372)).Substring(aetypt.alufbp(0), aetypt.alufbp(4));
        }
        /// <summary>
        /// Walks the text from its last character to its first, so a string and its reverse
        /// generally hash differently.
        /// </summary>
        public static string hbylaj(string text)
        {
            ulong hash = (ulong)aetypt.alufbq(2);
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                hash += text[text.Length - aetypt.alufbp(1) - index];
                hash *= (ulong)aetypt.alufbq(3);
            }
            return (aetyls.osrkof(BitConverter.GetBytes(hash), aetypt.alufbp(0) != 0) + aetyps.alufbm(4436)).Substring(aetypt.alufbp(0), aetypt.alufbp(4));
        }
        public static string hbylak(string text)
        {
            ulong hash = (ulong)aetypt.alufbq(4);
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                hash += text[index];
                hash *= (ulong)aetypt.alufbq(5);
            }
            // Formats the ulong with a format string instead of passing its bytes to
            // aetyls.osrkof.
            return (hash.ToString(aetyps.alufbm(4452)) + aetyps.alufbm(4450)).Substring(aetypt.alufbp(0), aetypt.alufbp(49));
        }
        public static string hbylal(string text, int[] seeds)
        {
            // The seed is added only to the starting value, not per character.
            ulong hash = (ulong)aetypt.alufbq(6) + (ulong)seeds[aetypt.alufbp(6)];
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                hash += text[index];
                hash *= (ulong)aetypt.alufbq(7);
            }
            return (hash.ToString(aetyps.alufbm(4457)) + aetyps.alufbm(4503)).Substring(aetypt.alufbp(0), aetypt.alufbp(32));
        }
        public static string hbylam(string text, int[] seeds)
        {
            ulong hash = (ulong)aetypt.alufbq(8);
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                // The seed is added again before every character, so its effect grows with the
                // text length.
                hash += (ulong)seeds[aetypt.alufbp(0)];
                hash += text[index];
                hash *= (ulong)aetypt.alufbq(9);
            }
            return (aetyls.osrkof(BitConverter.GetBytes(hash), aetypt.alufbp(0) != 0) + aetyps.alufbm(4508)).Substring(aetypt.alufbp(0), aetypt.alufbp(4));
        }
        public static string hbylan(string text, int[] seeds)
        {
            // Subtracting one seed from the sum wraps around in ulong arithmetic when the seed is
            // larger.
            ulong hash = (ulong)aetypt.alufbq(6) + (ulong)seeds[aetypt.alufbp(6)] - (ulong)seeds[aetypt.alufbp(0)];
            for (int index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                hash += text[index];
                hash *= (ulong)aetypt.alufbq(10);
            }
            return (aetyls.osrkof(BitConverter.GetBytes(hash), aetypt.alufbp(0) != 0) + aetyps.alufbm(4484)).Substring(aetypt.alufbp(0), aetypt.alufbp(4));
        }
        public static int hbylao(string text, int[] seeds)
        {
            ulong hash = (ulong)aetypt.alufbq(11);
            for (var index = aetypt.alufbp(0); index < text.Length; index += aetypt.alufbp(1))
            {
                // When index is divisible by the seed at aetypt.alufbp(1), index advances an extra
                // step, so some characters are skipped and the walk can reach the start sooner.
                // That seed must be non-zero for the modulo.
                index += index % seeds[aetypt.alufbp(1)] == aetypt.alufbp(0) ? 1 : 0;
                hash *= (ulong)aetypt.alufbq(12);
                hash += text[text.Length - aetypt.alufbp(1) - index];
            }
            // The cast keeps only the low 32 bits of the hash before Math.Abs is applied.
            return Math.Abs((int)hash);
        }
    }
}
