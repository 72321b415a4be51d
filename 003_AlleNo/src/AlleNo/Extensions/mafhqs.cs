using System;

namespace AlleNo.Extensions {
    internal static class mafhqs {
        /// <summary>
        /// Integrate a function over the closed domain using Simpson's rule.
        /// </summary>
        /// <param name="f">Function to integrate.</param>
        /// <param name="a">Lower integration bound.</param>
        /// <param name="b">Upper integration bound.</param>
        public static double rllogt(Func<double, double> f, double a, double b) {
            // Rejecting null here keeps the failure at the call site, before any evaluation of f.
            if (f == null) {
                throw new ArgumentNullException(nameof(f));
            }

            // Simpson's rule weights the two ends 1 and the midpoint 4, scaled by (b - a) / 6. For
            // a = 0, b = 2 this gives (f(0) + f(2) + 4 f(1)) / 3.
            var m = (a + b) / 2;
            return (b - a) / 6 * (f(a) + f(b) + 4 * f(m));
        }

        /// <summary>
        /// Integrate a function over the closed domain using the composite Simpson rule.
        /// </summary>
        /// <param name="f">Function to integrate.</param>
        /// <param name="a">Lower integration bound.</param>
        /// <param name="b">Upper integration bound.</param>
        /// <param name="order">The number of partitions; must be positive and even.</param>
        public static double rllogu(Func<double, double> f, double a, double b, int order) {
            if (f == null) {
                throw new ArgumentNullException(nameof(f));
            }

            if (order < 1) {
                throw new ArgumentOutOfRangeException(nameof(order), "The order must be greater or equal to 1");
            }

            // Orders for which mafhfa.jctmuf returns true are rejected, because the alternating 4,
            // 2 weight pattern below needs a whole number of panel pairs.
            if (mafhfa.jctmuf(order)) {
                throw new ArgumentException("The order must be one for which the Newton-Cotes coefficients are known.", nameof(order));
            }

            var h = (b - a) / order;
            var factor = h / 3;
            var offset = h;
            // Interior points alternate weights 4, 2, 4, ..., and 6 - weight flips between them.
            // For order 4 the sum is f(a) + 4f1 + 2f2 + 4f3 + f(b), times h / 3.
            var weight = 4;

            var sum = f(a) + f(b);

            // Both endpoints are already in the sum, so only the order - 1 interior points are
            // visited.
            for (var i = 1; i < order; i++) {
                sum += weight * f(a + offset);
                weight = 6 - weight;
                offset += h;
            }

            return factor * sum;
        }
    }
}
