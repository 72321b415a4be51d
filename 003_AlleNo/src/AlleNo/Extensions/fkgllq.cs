/*
 * Extension methods that filter a sequence of doubles against fkgozg.fmodpq(0), a caller threshold
 * or the sequence's own mean. The remaining values go to fkglao.noaree, or two fkglao.noardr
 * results are compared as a ratio.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#nullable disable

namespace AlleNo.Extensions
{
    internal static class fkgllq
    {
        public static double hyjecc(
            this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589253));
            }
            // The filter is lazy, so the sequence is enumerated only when fkglao.noaree reads it.
            return fkglao.noaree(values.Where(value =>
                (value >= fkgozg.fmodpq(0) ? 0 : 1) == fkgozg.fmodpn(1)));
        }

        public static double hyjecd(
            this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589256));
            }
            return fkglao.noaree(values.Where(value => value < fkgozg.fmodpq(0)));
        }

        public static double hyjece(this IEnumerable<double> values,
            double threshold)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589263));
            }
            // The threshold is captured by the lambda and compared strictly, so values equal to it
            // are excluded.
            return fkglao.noaree(values.Where(value => value < threshold));
        }

        public static double hyjecf(this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589266));
            }
            // The sequence is enumerated twice, once for the mean and once for the filter, so it
            // must yield the same values both times.
            double mean = fkglao.noardr(values);
            return fkglao.noaree(values.Where(value => value < mean));
        }

        public static double hyjecg(this IEnumerable<double> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(fkgozf.fmodpk(589273));
            }
            IEnumerable<double> gains = values.Where(value =>
                (value >= fkgozg.fmodpq(0) ? 0 : 1) == fkgozg.fmodpn(1));
            IEnumerable<double> losses = values.Where(value => value < fkgozg.fmodpq(0));
            // The division is floating-point, so a zero denominator gives infinity or NaN rather
            // than an exception. Math.Abs then removes the sign.
            return Math.Abs(fkglao.noardr(gains) / fkglao.noardr(losses));
        }
    }
}
