using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Encoding and decoding of numbers with the digits of a given alphabet (such as base 62).
    /// </summary>
    internal static class Base62
    {
        /// <summary>
        /// Encodes an int value into a string of characters from the alphabet
        /// </summary>
        public static string Encode(int value, string alphabet) => Encode((ulong)value, alphabet);

        /// <summary>
        /// Encodes ulong value into a string of characters from the alphabet
        /// </summary>
        public static string Encode(ulong value, string alphabet)
        {
            var len = (ulong)alphabet.Length;
            var sb = new StringBuilder();

            // Zero never enters the loop, so it encodes as an empty string.
            while (value > 0)
            {
                // With a 62-character alphabet, 125 gives 125 % 62 = 1, then (125 - 1) / 62 = 2.
                // Digit 2 then gives the code alphabet[2] alphabet[1].
                var ix = value % len;
                value = (value - ix) / len;

                // Digits come out least significant first, so each one goes in front.
                sb.Insert(0, alphabet[(int)ix]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Parses string of characters from the alphabet into int
        /// </summary>
        public static bool TryDecode(string text, string alphabet, out int result)
        {
            result = default(int);

            if (!TryDecode(text, alphabet, out ulong value))
            {
                return false;
            }

            result = (int)value;

            return true;
        }

        /// <summary>
        /// Parses string of characters from the alphabet into ulong
        /// </summary>
        public static bool TryDecode(string text, string alphabet, out ulong result)
        {
            var i = 0;
            result = 0;

            var len = (ulong)alphabet.Length;

            // Empty text decodes to 0 and succeeds, which matches what Encode gives for 0.
            while (i < text.Length)
            {
                // IndexOf takes the first match, so a repeated alphabet character always decodes
                // to its first position.
                var ix = alphabet.IndexOf(text[i]);
                if (ix < 0)
                {
                    return false;
                }

                i += 1;

                try
                {
                    // Checked arithmetic turns ulong overflow into a false result instead of a
                    // wrapped value.
                    result = checked(result * len);
                    result = checked(result + (uint)ix);
                }
                catch (OverflowException)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
