using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    static class MathHelpers
    {
        /// <summary>
        /// Sums terms drawn from f until the latest term's magnitude is at most 1e-14 of the
        /// running sum; at least two calls are made, and a zero term ends it at once.
        /// </summary>
        public static double Aggregate(Func<double> f)
        {
            double c = 0;
            double sum = f();
            double y;
            double z;
            double t;

            do
            {
                y = f();
                z = y - c;
                t = sum + z;
                // Kahan compensation: c captures the low-order part of z lost when adding it to
                // sum, and is subtracted from the next term.
                c = t - sum;
                c -= z;
                sum = t;
            }
            while (Math.Abs(sum) < Math.Abs(1e+14 * y));

            return sum;
        }

        public static double Aggregate(IEnumerable<double> v)
        {
            double c = 0;
            double sum;
            double y;
            double z;
            double t;

            using (IEnumerator<double> enumerator = v.GetEnumerator())
            {
                // An empty sequence returns 0; one element returns unchanged.
                if (!enumerator.MoveNext())
                    return 0;

                sum = enumerator.Current;

                while (enumerator.MoveNext())
                {
                    y = enumerator.Current;
                    z = y - c;
                    t = sum + z;
                    c = t - sum;
                    c -= z;
                    sum = t;

                    // Same stop rule as the Func overload; later elements go unread.
                    if (!(Math.Abs(sum) < Math.Abs(1e+14 * y)))
                        break;
                }
            }

            return sum;
        }
    }
}
