/*
 * String and number helpers: a test for two fixed substrings, a splice at the first occurrence of
 * a search string, a normalising extension method, and a conversion of a double's bytes through
 * fkgkte.bvpuig.
 */
using System;
using System.Text;
using IronSoftware.DocumentEditing;

namespace AlleNo.Extensions
{
    internal static class fkgkyt
    {
        public static bool onwcxj(string text)
        {
            // A null text throws; a match on either string gives the early result.
            if (text.Contains(fkgozf.fmodpk(499197)) || text.Contains(fkgozf.fmodpk(498955)))
            {
                return fkgozg.fmodpn(0) != 0;
            }

            return fkgozg.fmodpn(1) != 0;
        }

        public static string onwcxk(string text, string search, string replacement)
        {
            // IndexOf(string) compares using the current culture, and only the first occurrence is
            // used.
            int index = text.IndexOf(search);
            if (index < fkgozg.fmodpn(1))
            {
                return text;
            }

            return text.Substring(fkgozg.fmodpn(1), index) + replacement + text.Substring(index + search.Length);
        }

        public static string onwcxl(this string text)
        {
            // Upper-cases with the invariant culture first, then trims, then replaces one fixed
            // string with another.
            return text.ToUpperInvariant().Trim().Replace(fkgozf.fmodpk(498970), fkgozf.fmodpk(498972));
        }

        public static string onwcxm(double value)
        {
            // BitConverter produces the eight bytes of the double in the machine's byte order.
            return fkgkte.bvpuig(BitConverter.GetBytes(value), fkgozg.fmodpn(1) != 0);
        }
    }
}
