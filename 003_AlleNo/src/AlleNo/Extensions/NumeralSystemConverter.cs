using System.Text;

#pragma warning disable IDE1006
namespace AlleNo.Extensions
{
    static partial class NumeralSystemConverter
    {
        /// <summary>
        /// Converts the given number to the numeral system whose digits are the
        /// characters of the given symbol string.
        /// </summary>
        /// <param name="value">The number to convert.</param>
        /// <param name="symbols">The digit symbols, in order; their count is the radix.</param>
        /// <returns>A string</returns>
        public static string ToRadixString(int value, string symbols)
        {
            return ToRadixString((ulong)value, symbols);
        }

        /// <summary>
        /// Converts the given number to the numeral system whose digits are the
        /// characters of the given symbol string.
        /// </summary>
        /// <param name="value">The number to convert.</param>
        /// <param name="symbols">The digit symbols, in order; their count is the radix.</param>
        /// <returns>A string</returns>
        public static string ToRadixString(ulong value, string symbols)
        {
            // An empty symbol string makes the radix 0, and the modulo below then throws
            // DivideByZeroException.
            ulong radix = (ulong)symbols.Length;

            StringBuilder builder = new StringBuilder();
            // The do-while runs at least once, so a value of 0 yields the single symbol symbols[0]
            // rather than an empty string.
            do
            {
                ulong remainder = value % radix;
                value = (value - remainder) / radix;
                // Digits come out least significant first, so each one is prepended. With 26
                // symbols, 27 gives remainder 1 and then 1, producing symbols[1] symbols[1].
                builder.Insert(0, symbols[(int)remainder].ToString());
            }
            while (value > 0);
            return builder.ToString();
        }

        /// <summary>
        /// Converts the string representation of a number written with the given
        /// symbols into an integer value.
        /// </summary>
        /// <param name="text">The string representation of the number.</param>
        /// <param name="symbols">The digit symbols, in order; their count is the radix.</param>
        /// <param name="result">The converted value, or 0 if the conversion failed.</param>
        /// <returns>Returns whether the given number could be successfully converted
        /// or not.</returns>
        public static bool TryParseRadix(string text, string symbols, out int result)
        {
            // The out parameter must be assigned on every path; 0 is the documented failure value.
            result = 0;
            ulong value;
            if (mmxgjc(text, symbols, out value))
            {
                // In an unchecked context, the narrowing cast keeps only the low 32 bits.
                result = (int)value;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
