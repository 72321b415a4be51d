/*
 * Takes two required qqyoca values and an optional third, and yljykk returns a qqyoda built from a
 * qqyoaj holding them in order; the third is added only when present.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class TwoPartSequence : qqyoai
    {
        /// <summary>
        /// Passes null as the third value, so yljykk builds from the first two alone.
        /// </summary>
        public TwoPartSequence(qqyoca first, qqyoca second) : this(first, second, null)
        {
        }

        public TwoPartSequence(qqyoca first, qqyoca second, qqyoca optional)
        {
            // Only the first two are checked; a null third is allowed.
            if (first == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(197975), qqytdz.bvtfwh(3038)));
            }
            if (second == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(198043), qqytdz.bvtfwh(3039)));
            }
            this.first = first;
            this.second = second;
            this.optional = optional;
        }

        public override qqyoan yljykk()
        {
            qqyoai[] b = new qqyoai[2];
            b[0] = this.first;
            b[1] = this.second;
            qqyoaj vector = new qqyoaj(b);
            // The third value is appended after the first two, so the order stays first, second,
            // optional.
            if (this.optional != null)
            {
                qqyoai[] array = new qqyoai[1];
                array[0] = this.optional;
                vector.aaneub(array);
            }
            return new qqyoda(vector);
        }

        private qqyoca first;

        private qqyoca second;

        private qqyoca optional;
    }
}
