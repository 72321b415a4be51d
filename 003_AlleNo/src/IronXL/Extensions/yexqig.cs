/*
 * Parses a record block from a yexqja stream into a head record, a yexqfw record and optional
 * parts, each chosen by peeking the next record id.
 */
namespace IronXL.Extensions
{
    internal sealed class yexqig : yexqhu
    {
        private yexqfj headRecord;
        private yexqfw firstRecord;
        private yexqho innerAggregate;
        private yexqid nestedAggregate;
        private yexqel optionalRecord;
        private yexqim optionalAggregate;
        private yexqhx trailingAggregate;
        public yexqig(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338053), parent)
        {
            headRecord = (yexqfj)reader.aaph();
            // The record after the head is read and not kept.
            reader.aaph();
            firstRecord = (yexqfw)reader.aaph();
            // One id check gates both sub-aggregates. The yexqho aggregate is read first, and the
            // yexqid block must follow it directly because its constructor casts its first record
            // to its own head type.
            if (reader.nnthjx() == yexryu.qobowp(3984))
            {
                innerAggregate = new yexqho(reader, this);
                nestedAggregate = new yexqid(reader, this);
            }
            if (reader.nnthjx() == yexryu.qobowp(3973))
            {
                optionalRecord = (yexqel)reader.aaph();
            }
            if (reader.nnthjx() == yexryu.qobowp(4013))
            {
                optionalAggregate = new yexqim(reader, this);
            }
            if (reader.nnthjx() == yexryu.qobowp(3939))
            {
                trailingAggregate = new yexqhx(reader, this);
            }
            reader.aaph();
        }
    }
}
