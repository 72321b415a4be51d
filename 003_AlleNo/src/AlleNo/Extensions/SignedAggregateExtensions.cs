using System;
using System.Collections.Generic;
using System.Linq;

using static AlleNo.Extensions.qqytdz;
using static AlleNo.Extensions.qqyphh;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Operations on enumarable collection.
    /// </summary>
    internal static class SignedAggregateExtensions
    {
        /// <summary>
        /// Aggregates the non-negative elements of a enumerable collection.
        /// </summary>
        /// <param name="data">A enumerable collection of data.</param>
        /// <returns>Aggregate of the non-negative elements.</returns>
        public static double NonNegativeAggregate(this System.Collections.Generic.IEnumerable<double> data)
        {
            if (data == null) throw new System.ArgumentNullException(qqytdy.bvtfwe(570264));
            // This uses the same filter as PositiveSum, so NaN fails x >= c and is grouped with
            // values below the constant.
            return qqyphh.srotld(data.Where(x => (!(x >= bvtfwk(0)) ? 1 : 0) == bvtfwh(1)));
        }

        /// <summary>
        /// Aggregates the negative elements of a enumerable collection.
        /// </summary>
        /// <param name="data">A enumerable collection of data.</param>
        /// <returns>Aggregate of the negative elements.</returns>
        public static double NegativeAggregate(this System.Collections.Generic.IEnumerable<double> data)
        {
            if (data == null) throw new System.ArgumentNullException(qqytdy.bvtfwe(570269));
            // NaN compares false against the constant, so it never reaches the aggregate.
            return qqyphh.srotld(data.Where(x => x < bvtfwk(0)));
        }

        /// <summary>
        /// Aggregates elements less than secified value.
        /// </summary>
        /// <param name="data">A enumerable collection data.</param>
        /// <param name="value">A double.</param>
        /// <returns>Aggregate of elements less than secified value.</returns>
        public static double AggregateBelow(this System.Collections.Generic.IEnumerable<double> data, double value)
        {
            if (data == null) throw new System.ArgumentNullException(qqytdy.bvtfwe(570258));
            // A NaN threshold makes every comparison false, which leaves an empty sequence for the
            // aggregate.
            return qqyphh.srotld(data.Where(k => k < value));
        }

        /// <summary>
        /// Aggregates elements less than the total of a enumerable collection.
        /// </summary>
        /// <param name="data">A enumerable collection data.</param>
        /// <returns>Aggregate of elements less than the total of the collection.</returns>
        public static double AggregateBelowTotal(this System.Collections.Generic.IEnumerable<double> data)
        {
            if (data == null) throw new System.ArgumentNullException(qqytdy.bvtfwe(570263));
            // The total is taken in its own pass before filtering, so data is enumerated twice,
            // and a sequence that can be read only once would reach the filter already spent.
            double total = qqyphh.srotkq(data);
            return qqyphh.srotld(data.Where(x => x < total));
        }

        /// <summary>
        /// Computes relative data power.
        /// </summary>
        /// <param name="data">A enumerable collection of data.</param>
        /// <returns>Relative data power.</returns>
        public static double RelativePower(this System.Collections.Generic.IEnumerable<double> data)
        {
            if (data == null) throw new System.ArgumentNullException(qqytdy.bvtfwe(570348));
            // Each filter enumerates data separately, and Math.Abs drops the sign of the quotient.
            double c = System.Math.Abs(qqyphh.srotkq(data.Where(x => (!(x >= bvtfwk(0)) ? 1 : 0) == bvtfwh(1)))
                                       / qqyphh.srotkq(data.Where(x => x < qqytdz.bvtfwk(0))));
            return c;
        }
    }
}
