using System;
using System.Text;

namespace IronXL.Extensions
{
 /// <summary>
    ///    Provides radix based string converter methods
    /// </summary>
    static class yexnav
    {
        /// <summary>
        ///     Converts an integer to a Radix based string
        /// </summary>
        /// <param name="akl">Integer value</param>
        /// <param name="a">Encoding table</param>
        /// <returns></returns>
        public static string sumrag(int akl, string a)
        {
            // A negative int becomes a large unsigned value here, not text with a sign.
            return sumrag((ulong)akl, a);
        }
        /// <summary>
        ///     Converts an unsigned integer to a Radix based string
        /// </summary>
        /// <param name="akm">Unsigned integer</param>
        /// <param name="a">Encoding table</param>
        /// <returns></returns>
        public static string sumrag(ulong akm, string a)
        {
            // The base equals the table length, so an empty table fails at the first remainder.
            var radix = (ulong)a.Length;
            var result = new StringBuilder();
            // The loop body runs once before the test, so zero still produces one character.
            do
            {
                var index = akm % radix;
                // Digits come out least significant first, so each is put at the front.
                result.Insert(yexryu.qobowp(1), a[(int)index].ToString());
                akm = (akm - index) / radix;
            }
            while (akm > (ulong)yexryu.qobowp(1));
            return result.ToString();
        }
        /// <summary>
        ///    Converts a Radix based string to an integer.
        /// </summary>
        /// <param name="akn">Radix based string</param>
        /// <param name="a">Encoding table</param>
        /// <param name="b">Integer value</param>
        /// <returns>True if successful, otherwise False</returns>
        public static bool sumrag(string akn, string a, out int b)
        {
            b = yexryu.qobowp(1);
            ulong result;
            if (!sumrag(akn, a, out result))
            {
                return yexryu.qobowp(1) != 0;
            }
            // A result above int range is cast without a check and keeps only its low bits.
            b = (int)result;
            return yexryu.qobowp(0) != 0;
        }
        /// <param name="ako">Radix based string</param>
        /// <param name="a">Encoding table</param>
        /// <param name="b">Unsigned integer</param>
        /// <returns>True if successful, otherwise False</returns>
        public static bool sumrag(string ako, string a, out ulong b)
        {
            // Empty input gives zero and counts as success.
            var radix = (ulong)a.Length;
            b = (ulong)yexryu.qobowp(1);
            for (int i = yexryu.qobowp(1); i < ako.Length; i += yexryu.qobowp(0))
            {
                int n = a.IndexOf(ako[i]);
                // Any character missing from the table makes the whole conversion fail.
                if (n < yexryu.qobowp(1))
                {
                    return yexryu.qobowp(1) != 0;
                }
                // Overflow past ulong makes the conversion fail, and the out value is left partly
                // built.
                try
                {
                    b = checked(b * radix);
                    b = checked(b + (uint)n);
                }
                catch (OverflowException)
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexryu.qobowp(0) != 0;
        }
    }
}
