/*
 * Derives short check codes from a string by running a rolling add-then-multiply hash over its
 * characters, each method with its own seed, multiplier and use of the integer key array.
 * PeriodHash, ReversePeriodHash, ComboHash and AverageHash render the 64-bit total through
 * Base32.Encode of its eight bytes and keep six characters. HexHash and DecimalHash format it as
 * hex or decimal text instead, and SewerHash returns an int. The methods share no state. Keys are
 * indexed directly, so DecimalHash and AverageHash need at least four elements.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Hash helpers used to derive short license check codes
    /// </summary>
    internal static class LicenseHashes
    {
        /// <summary>
        /// PeriodHash
        /// </summary>
        public static string PeriodHash(string value, int[] keys)
        {
            // The seed and multiplier come from fbusjz.bbmefn; ulong arithmetic wraps in the
            // default unchecked context instead of throwing on long input.
            ulong n64 = (ulong)fbusjz.bbmefn(0);
            for (int i = 0; i < value.Length; ++i)
            {
                n64 += value[i];
                n64 *= (ulong)fbusjz.bbmefn(1);
            }
            // A negative keys[1] is sign-extended before the XOR. Six Base32 characters cover the
            // first 30 bits of the eight bytes, so on a little-endian machine only the low 32 bits
            // of the total shape the code.
            string code = Base32.Encode(BitConverter.GetBytes(n64 ^ (ulong)keys[1]), false).Substring(0, 6);
            return code;
        }

        /// <summary>
        /// ReversePeriodHash
        /// </summary>
        public static string ReversePeriodHash(string value)
        {
            ulong n64 = (ulong)fbusjz.bbmefn(2);
            for (int i = 0; i < value.Length; ++i)
            {
                // Characters are read from last to first, so the same text yields a different
                // total than a forward pass would.
                n64 += value[value.Length - 1 - i];
                n64 *= (ulong)fbusjz.bbmefn(3);
            }
            string code = Base32.Encode(BitConverter.GetBytes(n64), false).Substring(0, 6);
            return code;

        }
        /// <summary>
        /// HexHash
        /// </summary>
        public static string HexHash(string value)
        {
            ulong x = (ulong)17;
            for (int i = 0; i < value.Length; ++i)
            {
                x += value[i];
                x *= (ulong)31;
            }
            return (x.ToString("X16") + fbusjy.bbmefj(1680)).Substring(0, fbusjz.bbmefm(34));
        }

        /// <summary>
        /// DecimalHash
        /// </summary>
        public static string DecimalHash(string value, int[] keys)
        {
            ulong x = (ulong)23 + (ulong)keys[3];
            for (int i = 0; i < value.Length; ++i)
            {
                x += value[i];
                x *= (ulong)41;
            }
            // D15 pads to at least 15 digits, so the first eight are always present; an empty
            // value with keys[3] = 0 leaves x = 23, giving "000000000000023" and the code
            // "00000000".
            return x.ToString("D15").Substring(0, 8);
        }

        /// <summary>
        /// ComboHash
        /// </summary>
        public static string ComboHash(string value, int[] keys)
        {
            ulong n64 = (ulong)51;
            for (int i = 0; i < value.Length; ++i)
            {
                // keys[0] is added once per character, so longer inputs weight it more.
                n64 += (ulong)keys[0];
                n64 += value[i];
                n64 *= (ulong)7;
            }
            string code = Base32.Encode(BitConverter.GetBytes(n64), false).Substring(0, 6);
            return code;
        }

        /// <summary>
        /// AverageHash
        /// </summary>
        public static string AverageHash(string value, int[] keys)
        {
            ulong crc = (ulong)23 + (ulong)keys[3] - (ulong)keys[0];
            for (int i = 0; i < value.Length; ++i)
            {
                crc += value[i];
                crc *= (ulong)37;
            }
            return Base32.Encode(BitConverter.GetBytes(crc), false).Substring(0, 6);
        }
        
        /// <summary>
        /// SewerHash
        /// </summary>
        public static int SewerHash(string value, int[] keys)
        {
            ulong n64 = (ulong)3;
            for (int i = 0; i < value.Length; ++i)
            {
                // keys[1] must be non-zero. The loop skips indices that are multiples of keys[1];
                // for "abcd" with keys[1] = 2, i goes from 0 to 1 and reads 'c', then from 2 to 3
                // and reads 'a', then stops.
                i += i % keys[1] == 0 ? 1 : 0;
                n64 += value[value.Length - 1 - i];
                n64 *= (ulong)fbusjz.bbmefn(12);
            }
            // The int cast keeps only the low 32 bits before taking the absolute value.
            return Math.Abs((int)n64);
        }

    }
}
