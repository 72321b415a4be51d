/*
 * Stores two required maffwk parts and an optional third, and ysefad combines them in a fixed
 * order into a maffut that it returns wrapped in a maffxk.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class maffyv : maffus
    {
        private maffwk first;

        private maffwk second;

        private maffwk optional;

        public maffyv(maffwk firstPart, maffwk secondPart)
            : this(firstPart, secondPart, (maffwk)null)
        {
        }

        /// <summary>
        /// The first two parts must not be null, or an ArgumentNullException is thrown; the
        /// optional part may be null.
        /// </summary>
        public maffyv(maffwk firstPart, maffwk secondPart, maffwk optionalPart)
        {
            if (firstPart == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(219971), maflmq.lhgaqa(3000)));
            }
            if (secondPart == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(219919), maflmq.lhgaqa(3001)));
            }
            first = firstPart;
            second = secondPart;
            optional = optionalPart;
        }

        public override maffux ysefad()
        {
            // The first part always precedes the second.
            maffut maffut = new maffut(new maffus[] { first, second });
            // A null optional part is simply not added, so the result then holds only the two
            // required parts.
            if (optional != null)
            {
                maffut.gtoybg(new maffus[] { optional });
            }
            return new maffxk(maffut);
        }
    }
}
