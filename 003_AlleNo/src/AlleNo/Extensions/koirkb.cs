/*
 * String helpers used by the licensing code. fetnhw is an IndexOf-based contains with a chosen
 * comparison, and fetnhs uses it to test text for either of two fixed strings. fetnht replaces
 * only the first match, fetnhu normalises case and spacing, and fetnhv passes a double's raw bytes
 * to koirem.lqvfwy.
 */
using System;
using IronSoftware.Exceptions;
using System.Collections.Concurrent;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class koirkb
    {
        public static bool fetnhs(string text)
        {
            return text.fetnhw(koirlz.kqgmhs(23039), StringComparison.InvariantCulture)
                ||
                text.fetnhw(koirlz.kqgmhs(22874), StringComparison.InvariantCulture);
        }

        public static string fetnht(string value, string findSubString, string replacement)
        {
            // Only the first occurrence is replaced: for example, value "a-b-c", find "-" and
            // replacement "+" give "a+b-c".
            int index = value.IndexOf(findSubString, StringComparison.InvariantCulture);
            if (index >= 0)
            {
                return value.Substring(0, index) + replacement + value.Substring(index + findSubString.Length);
            }
            return value;
        }

        public static string fetnhu(this string value)
        {
            return value.ToUpperInvariant().Trim().Replace(koirlz.kqgmhs(22887), koirlz.kqgmhs(22222));
        }

        public static string fetnhv(double number)
        {
            return koirem.lqvfwy(BitConverter.GetBytes(number), false);
        }

        public static bool fetnhw(this string stringToSearch, string value, StringComparison comparisonType)
        {
            if (value == null)
                throw new ArgumentNullException(koirlz.kqgmhs(22228));
            return stringToSearch.IndexOf(value, comparisonType) != -1;
        }
    }
}
