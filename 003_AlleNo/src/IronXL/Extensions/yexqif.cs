/*
 * Parses a record block whose head record the caller has already read, and replays it to a
 * visitor. The constructor reads an optional yexqdz record, a required yexqdm record, an optional
 * yexqdy record, one yexqhs sub-aggregate, any number of yexqhx children and a closing record.
 * yfptvl writes the head, the yexqdu marker, those parts in read order and the yexqez marker. It
 * calls the base vketnb before the yexqdy record and vketnc before closing.
 */
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal sealed class yexqif : yexqhu
    {
        private yexqdr headRecord;
        private yexqdz optionalRecord;
        private yexqdm mainRecord;
        private yexqdy extraRecord;
        private yexqhs innerAggregate;
        private List<yexqhx> childAggregates = new List<yexqhx>();
        public yexqif(yexqja reader, yexqhu parent, yexqdr head) : base(yexryt.qobowp(338060), parent)
        {
            // The head comes in as an argument, so the first read here is the optional yexqdz
            // record or the yexqdm record.
            headRecord = head;
            if (reader.nnthjx() == yexryu.qobowp(3942))
            {
                optionalRecord = (yexqdz)reader.aaph();
            }
            mainRecord = (yexqdm)reader.aaph();
            if (reader.nnthjx() == yexryu.qobowp(3960))
            {
                extraRecord = (yexqdy)reader.aaph();
            }
            innerAggregate = new yexqhs(reader, this);
            while (reader.nnthjx() == yexryu.qobowp(3939))
            {
                childAggregates.Add(new yexqhx(reader, this));
            }
            reader.aaph();
        }
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(headRecord);
            visitor.xqnwkc(yexqdu.yrnijx);
            if (optionalRecord != null)
            {
                visitor.xqnwkc(optionalRecord);
            }
            visitor.xqnwkc(mainRecord);
            if (extraRecord != null)
            {
                vketnb(visitor);
                visitor.xqnwkc(extraRecord);
            }
            innerAggregate.yfptvl(visitor);
            foreach (yexqhx child in childAggregates)
            {
                child.yfptvl(visitor);
            }
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
    }
}
