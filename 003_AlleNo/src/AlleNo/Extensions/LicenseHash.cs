using System;

namespace AlleNo.Extensions
{
    static class LicenseHash
    {
        public static string HashWithKey(string text, int[] key)
        {

            // Every hash here is a multiply-add over the characters in ulong, which wraps modulo
            // 2^64. The results depend on these exact constants.
            ulong modifier = 132597216;

            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)text[i];
                modifier *= 245593201;
            }
            // The 8 bytes of the ulong give 13 Base32 characters, and only the first 8 are kept.
            // The appended "=" never reaches the result.
            return (Base32.Encode(BitConverter.GetBytes(modifier ^ (ulong)key[1]), false) + "=")
                .Substring(0, 8);
        }

        public static string HashReversed(string text)
        {
            ulong modifier = 135980616;
            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)text[text.Length - 1 - i];
                modifier *= 225649676;
            }
            return (Base32.Encode(BitConverter.GetBytes(modifier), false) + "=")
                .Substring(0, 8);
        }

        public static string HashNumeric(string text)
        {
            ulong modifier = 225653586;
            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)text[i];
                modifier *= 288649393;
            }
            // The number is formatted to at least 19 digits and then cut to its first 18.
            return (modifier.ToString("0000000000000000000") + "==")
                .Substring(0, 18);
        }

        public static string HashNumericWithKey(string text, int[] key)
        {
            // Here key needs at least 4 entries, while HashWithKey needs 2, HashWithKeySum needs 1
            // and HashWithKeyOffset needs 4.
            ulong modifier = 215654104 + (ulong)key[3];
            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)text[i];
                modifier *= 215641826;
            }
            // The number is formatted to at least 9 digits and only the first 8 are kept.
            return (modifier.ToString("000000000") + "=")
                .Substring(0, 8);
        }

        public static string HashWithKeySum(string text, int[] key)
        {
            ulong modifier = 158225677;
            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)key[0];
                modifier += (ulong)text[i];
                modifier *= 258256182;
            }
            return (Base32.Encode(BitConverter.GetBytes(modifier), false) + "=")
                .Substring(0, 8);
        }

        public static string HashWithKeyOffset(string text, int[] key)
        {
            ulong modifier = 215654104 + (ulong)key[3] - (ulong)key[0];
            for (int i = 0; i < text.Length; i++)
            {
                modifier += (ulong)text[i];
                modifier *= 165582
                    ;
            }
            return (Base32.Encode(BitConverter.GetBytes(modifier), false) + "=")
                .Substring(0, 8);
        }

        public static int HashToInt(string text, int[] key)
        {
            ulong modifier = 162236825;
            for (int i = 0; i < text.Length; i++)
            {
                // The loop index is advanced inside the body whenever i is a multiple of key[1],
                // so key[1] must not be 0.
                i += (i % key[1] == 0 ? 1 : 0);
                modifier += (ulong)text[text.Length - 1 - i];
                modifier *= 178969;
            }
            // The low 32 bits of the hash are taken and made non-negative.
            return Math.Abs((int)modifier);
        }
    }
}
