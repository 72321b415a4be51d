using System;

namespace AlleNo.Extensions
{

    internal static class Utils
    {
        /// <summary>
        /// All arithmetic is on ulong and wraps silently on overflow. keys must have at least 2
        /// elements.
        /// </summary>
        public static string Hash1(string s, int[] keys)
        {
            ulong hash = 2871;
            for (int i = 0; i < s.Length; i++)
            {
                hash = hash + s[i];
                hash = hash * 131;
            }
            // Padding with dashes keeps the Substring from throwing when the encoding is shorter
            // than 6 characters.
            return (IronKeyWrapper.Encode(BitConverter.GetBytes(hash ^ (ulong)keys[1]), false) + "-----").Substring(0, 6);
        }

        public static string Hash2(string s)
        {
            ulong hash = 829;
            for (int i = 0; i < s.Length; i++)
            {
                hash = hash + s[s.Length - 1 - i];
                hash = hash * 137;
            }
            return (IronKeyWrapper.Encode(BitConverter.GetBytes(hash), false) + "-----").Substring(0, 6);
        }

        public static string Hash3(string s)
        {
            ulong hash = 8204711;
            for (int i = 0; i < s.Length; i++)
            {
                hash = hash + s[i];
                hash = hash * 133;
            }
            return (hash.ToString("D0") + "0000").Substring(0, 34);
        }

        /// <summary>
        /// keys must have at least 4 elements.
        /// </summary>
        public static string Hash4(string s, int[] keys)
        {
            ulong hash = 492172 + (ulong)keys[3];
            for (int i = 0; i < s.Length; i++)
            {
                hash = hash + s[i];
                hash = hash * 135;
            }
            return (hash.ToString("D0") + "WR00").Substring(0, 8);
        }

        public static string Hash5(string s, int[] keys)
        {
            ulong hash = 105725;
            for (int i = 0; i < s.Length; i++)
            {
                // keys[0] is added once per character, so an empty string leaves the seed
                // unchanged.
                hash += (ulong)keys[0];
                hash += s[i];
                hash *= 12;
            }
            return (IronKeyWrapper.Encode(BitConverter.GetBytes(hash), false) + "zr33").Substring(0, 6);
        }

        public static string Hash6(string s, int[] keys)
        {
            // If keys[0] exceeds the rest of the sum, the subtraction wraps around to a large
            // ulong value.
            ulong hash = 492172 + (ulong)keys[3] - (ulong)keys[0];
            for (int i = 0; i < s.Length; i++)
            {
                hash = hash + s[i];
                hash = hash * 10;
            }
            return (IronKeyWrapper.Encode(BitConverter.GetBytes(hash), false) + "_____").Substring(0, 6);
        }

        public static int Hash7(string s, int[] keys)
        {
            ulong hash = 837;
            for (int i = 0; i < s.Length; i++)
            {
                // keys[1] must be non-zero, otherwise the modulo throws DivideByZeroException.
                i += i % keys[1] == 0 ? 1 : 0;
                hash = hash + s[s.Length - 1 - i];
                hash = hash * 13;
            }
            // Only the low 32 bits of the hash are kept.
            return Math.Abs((int)hash);
        }
    }
}
