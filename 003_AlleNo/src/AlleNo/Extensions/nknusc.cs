using System;

namespace AlleNo.Extensions
{
    internal static class nknusc
    {
        /// <summary>
        /// Joins fixed texts with the product's xobmmk, xobmml and xobmmp; AppendSuffix turns a
        /// null or empty xobmml or xobmmp into an empty string rather than failing.
        /// </summary>
        public static string dfeens(nknutt product)
        {
            return string.Concat(nknuvr.gpkltt(26518), product.xobmmk, nknuvr.gpkltt(26509), AppendSuffix(product.xobmml),
                nknuvr.gpkltt(26456), AppendSuffix(product.xobmmp));
        }

        public static string dfeent(nknutt product, string extra = null)
        {
            // The name is upper-cased here, so a null xobmmk throws; xobmms has its last character
            // removed only when it ends with the marker StripLastCharacter checks.
            var message = string.Concat(nknuvr.gpkltt(25746), product.xobmmk.ToUpper(), nknuvr.gpkltt(26039), StripLastCharacter(product.xobmms), nknuvr.gpkltt(25983));
            // The separator goes in only when extra has text, so a null or empty extra leaves no
            // trailing separator.
            if (string.IsNullOrEmpty(extra) == false) message += nknuvr.gpkltt(25277) + extra;
            return message;
        }

        public static string dfeenu(nknutt product, string extra = null)
        {
            var message = string.Concat(nknuvr.gpkltt(25248), product.xobmmk, nknuvr.gpkltt(25106), AppendSuffix(product.xobmml),
                nknuvr.gpkltt(25181));
            if (string.IsNullOrEmpty(extra) == false) message += nknuvr.gpkltt(25575) + extra;
            return message;
        }

        public static string dfeenv(nknutt product, string extra = null)
        {
            var message = product.xobmmk + nknuvr.gpkltt(25578) + AppendSuffix(product.xobmml);
            if (string.IsNullOrEmpty(extra) == false) message += nknuvr.gpkltt(24674) + extra;
            return message;
        }

        /// <summary>
        /// number is formatted through a format text, so its layout follows that pattern rather
        /// than a plain ToString.
        /// </summary>
        public static string dfeenw(string name, int number, string text, string extra = null)
        {
            var message = string.Concat(nknuvr.gpkltt(24673), name, nknuvr.gpkltt(24640), string.Format(nknuvr.gpkltt(25018), number),
                nknuvr.gpkltt(25005), text, nknuvr.gpkltt(25055));
            if (string.IsNullOrEmpty(extra) == false) message += nknuvr.gpkltt(32415) + extra;
            return message;
        }

        /// <summary>
        /// Only null picks the first text; true and false both give the second.
        /// </summary>
        public static string dfeenx(bool? flag = null)
        {
            if (flag == null) return nknuvr.gpkltt(32386);
            return nknuvr.gpkltt(32458);
        }

        public static string dfeeny(string first, string second)
        {
            // second comes before first in the result.
            return string.Concat(nknuvr.gpkltt(32659), second, nknuvr.gpkltt(31879), first, nknuvr.gpkltt(31990));
        }

        public static string dfeenz(int first, int second)
        {
            return nknuvr.gpkltt(31963) + string.Format(nknuvr.gpkltt(31801), first, second) + nknuvr.gpkltt(31856);
        }

        /// <summary>
        /// At most one of the two longer endings is removed (6 or 5 characters), then one more
        /// trailing character may go, so both steps can apply to one value.
        /// </summary>
        private static string StripSuffixes(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            if (value.EndsWith(nknuvr.gpkltt(31650))) value = value.Substring(0, value.Length - 6);
            else if (value.EndsWith(nknuvr.gpkltt(31653))) value = value.Substring(0, value.Length - 5);
            if (value.EndsWith(nknuvr.gpkltt(31663))) value = value.Substring(0, value.Length - 1);

            return value;
        }

        private static string StripLastCharacter(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            if (value.EndsWith(nknuvr.gpkltt(31661))) value = value.Substring(0, value.Length - 1);

            return value;
        }

        /// <summary>
        /// Applying this twice gives the same result as once: when the value already contains the
        /// final marker, nothing is added.
        /// </summary>
        private static string AppendSuffix(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;

            if (!value.Contains(nknuvr.gpkltt(31635)))
            {
                // The middle marker is added only when missing, so it is never doubled.
                if (!value.EndsWith(nknuvr.gpkltt(31620))) value += nknuvr.gpkltt(31620);

                value += nknuvr.gpkltt(31635);
            }

            return value;
        }
    }
}
