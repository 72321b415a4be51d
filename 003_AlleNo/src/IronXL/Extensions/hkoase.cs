/*
 * Lazily keeps the items that meet every set bound of three optional limits, with the kind picking
 * each bound's direction.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkoase : hkoasi
    {
        public int? tnqqto { get; set; }

        public int? tnqqtp { get; set; }

        public int? tnqqtq { get; set; }

        public override IEnumerable<hkoaru> wyhjgu(hkoaru context,
            IEnumerable<hkoaru> items, hkoart kind)
        {
            foreach (hkoaru item in items)
            {
                int first = item.ohayoe;
                int second = item.whxjyh;

                // A null bound passes, and tnqqto and tnqqtp both test ohayoe. Example: tnqqto=5
                // and ohayoe=3 keeps the item under kind hoessc (3<5) but drops it under any other
                // kind (3>5).
                if ((tnqqto == null || IsBeyond(first, tnqqto.Value,
                    kind == hkoart.hoessc))
                    &&
                    (tnqqtp == null || IsBeyond(first, tnqqtp.Value,
                    kind == hkoart.gcswtp))
                    &&
                    (tnqqtq == null || IsBeyond(second, tnqqtq.Value,
                    kind == hkoart.maznwa)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// The comparison is strict, so a value equal to limit fails either way.
        /// </summary>
        private bool IsBeyond(int value, int limit, bool lessThan)
        {
            return lessThan ? value < limit : value > limit;
        }
    }
}
