/*
 * Reads an optional section that starts with a record of one code, and writes back what it read.
 * If the first code does not match, the constructor reads nothing, leaving every field null and
 * the list empty. Otherwise it consumes the start record and one more record, then hands the start
 * record to whichever of two block types the next code selects. An unknown code throws
 * InvalidOperationException, which hkocgt's constructor catches.
 */
using System.Collections.Generic;
using System;

namespace IronXL.Extensions
{
    internal sealed class hkocgs : hkocgx
    {
        private hkochi primaryBlock;
        private hkoche alternateBlock;
        private hkoche secondaryBlock;
        private hkochk optionalBlock;
        private List<hkocgr> items = new List<hkocgr>();
        private hkocew trailingRecord;
        private hkochg trailingBlock;
        public hkocgs(hkocid reader, hkocgx parent) : base(hkocxb.eudxrw("", 61050), parent)
        {
            if (reader.enxmrv() == hkocwy.eudxrm(3584))
            {
                hkoccu startRecord = (hkoccu)reader.enxmrr();
                // This record is consumed without being kept, and ysnxnb writes nothing for it.
                reader.enxmrr();
                int nextType = reader.enxmrv();
                if (nextType == hkocwy.eudxrm(3572))
                    primaryBlock = new hkochi(reader, this, startRecord);
                else if (nextType == hkocwy.eudxrm(3641))
                    alternateBlock = new hkoche(reader, this, startRecord);
                else
                    throw new InvalidOperationException(string.Format(hkocxb.eudxrw("", 62759), nextType));
                // Once the start code has matched, secondaryBlock is always built, and it gets no
                // start record.
                secondaryBlock = new hkoche(reader, this, null);
                if (reader.enxmrv() == hkocwy.eudxrm(3584))
                    optionalBlock = new hkochk(reader, this);
                // Zero or more hkocgr items are read while the code matches, and ysnxnb writes
                // them back in the same order.
                while (reader.enxmrv() == hkocwy.eudxrm(3505))
                    items.Add(new hkocgr(reader, this));
                if (reader.enxmrv() == hkocwy.eudxrm(3623))
                {
                    trailingRecord = (hkocew)reader.enxmrr();
                    // trailingBlock is looked for only after a trailing record, and ysnxnb writes
                    // it only together with that record.
                    if (reader.enxmrv() == hkocwy.eudxrm(3612))
                        trailingBlock = new hkochg(reader, this);
                }
            }
        }

        public override void ysnxnb(hkocgo writer)
        {
            if (primaryBlock != null)
                primaryBlock.ysnxnb(writer);
            if (alternateBlock != null)
                alternateBlock.ysnxnb(writer);
            secondaryBlock.ysnxnb(writer);
            if (optionalBlock != null)
                optionalBlock.ysnxnb(writer);
            using (List<hkocgr>.Enumerator enumerator = items.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.ysnxnb(writer);
            }
            if (trailingRecord != null)
            {
                writer.yxhltr(trailingRecord);
                if (trailingBlock != null)
                    trailingBlock.ysnxnb(writer);
            }
        }
    }
}
