// Stands in for the outside cross-platform library's number helpers (not served).
using System.Globalization;
using System.Text;

namespace DYMO.CrossPlatform.Common.Misc
{
    public static class NumberExtensions
    {
        // Writes the number with the culture's native digits; without a culture, with Latin digits.
        public static string ToNativeNumber(this int number, CultureInfo culture)
        {
            string text = number.ToString(CultureInfo.InvariantCulture);
            if (culture == null)
                return text;
            string[] digits = culture.NumberFormat.NativeDigits;
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
                result.Append(c >= '0' && c <= '9' ? digits[c - '0'] : c.ToString());
            return result.ToString();
        }
    }
}
