/*
 * Extension methods that reduce a sequence of doubles to one number. One takes a compounded root
 * of shifted values; the others apply fkglao.noardr to values split at fkgozg.fmodpq(0). A null
 * sequence throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable

namespace AlleNo.Extensions
{
    internal static class fkgllp
    {
        public static double dnfjly(this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589236));
            }
            int count = fkgozg.fmodpn(1);
            double product = fkgozg.fmodpq(15);
            foreach (double value in values)
            {
                count += fkgozg.fmodpn(0);
                // Each value is shifted by fkgozg.fmodpq(15) before it is multiplied in. If the
                // product turns negative, Math.Pow with a non-integer exponent returns NaN.
                product *= fkgozg.fmodpq(15) + value;
            }
            // An empty sequence returns a fixed constant, which avoids dividing the exponent by a
            // zero count.
            if (count == 0)
            {
                return fkgozg.fmodpq(68);
            }
            return Math.Pow(product, fkgozg.fmodpq(15) / count) - fkgozg.fmodpq(15);
        }

        public static double dnfjlz(
            this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589243));
            }
            return fkglao.noardr(values.Where(value =>
                (value >= fkgozg.fmodpq(0) ? 0 : 1) == fkgozg.fmodpn(1)));
        }

        public static double dnfjma(
            this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589246));
            }
            return fkglao.noardr(values.Where(value => value < fkgozg.fmodpq(0)));
        }
    }
}
