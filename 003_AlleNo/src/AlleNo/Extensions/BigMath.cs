/*
 * Both overloads sum doubles with Kahan compensation, where c carries the rounding error lost in
 * each addition into the next one. They stop once the running sum's magnitude reaches 1e14 times
 * the latest term, and for the delegate overload that is the only way to stop.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Contains helper methods for performing big math calculations.
    /// </summary>
    internal static class BigMath
    {
        /// <summary>
        /// Performs Kahan's compensatory summing of a set of values.
        /// </summary>
        public static double Sum(Func<double> enumerator)
        {
            double sum = 0;
            double c = 0;

            double t;
            double input;
            double y;

            // The first value seeds the sum, and the loop always pulls at least one more.
            sum = enumerator.Invoke();

            do
            {
                input = enumerator.Invoke();
                y = input - c;
                t = sum + y;
                // (t - sum) is the part of y that the addition actually kept, so subtracting y
                // leaves the lost rounding error.
                c = (t - sum) - y;
                sum = t;
            } while (Math.Abs(sum) < Math.Abs(1e+14 * input));

            return sum;
        }

        /// <summary>
        /// Performs Kahan's compensatory summing of a set of values.
        /// </summary>
        public static double Sum(IEnumerable<double> enumerable)
        {
            double sum = 0;
            double c = 0;

            using (var enumerator = enumerable.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return 0;
                }

                sum = enumerator.Current;

                // A single-element sequence returns that element unchanged.
                if (!enumerator.MoveNext())
                {
                    return sum;
                }

                double t;
                double input;
                double y;

                do
                {
                    // The loop stops when the sequence runs out or the term falls below 1e-14 of
                    // the sum; for example, a sum of 1e15 and a term of 5 stops it.
                    input = enumerator.Current;
                    y = input - c;
                    t = sum + y;
                    c = (t - sum) - y;
                    sum = t;
                } while (Math.Abs(sum) < Math.Abs(1e+14 * input) && enumerator.MoveNext());
            }

            return sum;
        }
    }
}
