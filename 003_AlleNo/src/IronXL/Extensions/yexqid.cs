/*
 * Reads a nested record block from a yexqja stream and writes it back through a yexqhl visitor in
 * the same order. The constructor keeps a head record, two fixed records and optional yexqie and
 * yexqik sub-aggregates. yfptvl writes them between the shared yexqdu opening and yexqez closing
 * markers, in place of the two records the constructor reads and discards.
 */
namespace IronXL.Extensions
{
    internal sealed class yexqid : yexqhu
    {
        private yexqfe headRecord;
        private yexqfk firstRecord;
        private yexqdi secondRecord;
        private yexqie innerAggregate;
        private yexqik trailingAggregate;
        public yexqid(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338175), parent)
        {
            headRecord = (yexqfe)reader.aaph();
            // Read and not kept; yfptvl writes yexqdu.yrnijx at this position.
            reader.aaph();
            firstRecord = (yexqfk)reader.aaph();
            secondRecord = (yexqdi)reader.aaph();
            if (reader.nnthjx() == yexryu.qobowp(3985))
            {
                innerAggregate = new yexqie(reader, this);
            }
            if (reader.nnthjx() == yexryu.qobowp(4010))
            {
                trailingAggregate = new yexqik(reader, this);
            }
            // Consumes the closing record so the caller's reader resumes after this block; yfptvl
            // writes yexqez.yrnijx at this position.
            reader.aaph();
        }
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(headRecord);
            visitor.xqnwkc(yexqdu.yrnijx);
            visitor.xqnwkc(firstRecord);
            visitor.xqnwkc(secondRecord);
            if (innerAggregate != null)
            {
                innerAggregate.yfptvl(visitor);
            }
            if (trailingAggregate != null)
            {
                trailingAggregate.yfptvl(visitor);
            }
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
        protected override bool vketnb()
        {
            object obj = base.ncxnik;
            return yexryu.qobowp(1) != 0;
        }
    }
}
