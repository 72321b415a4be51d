/*
 * Parses a record block made of a head record, an optional yexqdz record, a required yexqhs
 * sub-aggregate and an optional yexqhx sub-aggregate. It replays the block to a visitor in read
 * order between the shared yexqdu and yexqez markers.
 */
namespace IronXL.Extensions
{
    internal sealed class yexqih : yexqhu
    {
        private yexqdr headRecord;
        private yexqdz optionalRecord;
        private yexqhs innerAggregate;
        private yexqhx trailingAggregate;
        public yexqih(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338054), parent)
        {
            headRecord = (yexqdr)reader.aaph();
            // Consumes the opening record, which the write step re-emits as the shared opening
            // marker.
            reader.aaph();
            if (reader.nnthjx() == yexryu.qobowp(3942))
            {
                optionalRecord = (yexqdz)reader.aaph();
            }
            // This is always constructed, so yfptvl calls it without a null check; it reads from
            // wherever the reader now stands.
            innerAggregate = new yexqhs(reader, this);
            if (reader.nnthjx() == yexryu.qobowp(3939))
            {
                trailingAggregate = new yexqhx(reader, this);
            }
            // The closing record is consumed and not kept; yfptvl writes yexqez.yrnijx in its
            // place after the base vketnc output.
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
            innerAggregate.yfptvl(visitor);
            if (trailingAggregate != null)
            {
                trailingAggregate.yfptvl(visitor);
            }
            vketnc(visitor);
            visitor.xqnwkc(yexqez.yrnijx);
        }
    }
}
