/*
 * Parses a run of records inside a yexqid block and replays it to a visitor. It keeps one or two
 * yexqfg records, any run of yexpxq records, and an optional yexqfq record whose two framing
 * records are dropped on read. yfptvl writes these back in read order and frames the yexqfq record
 * with the shared yexqdu and yexqez markers.
 */
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal sealed class yexqie : yexqhu
    {
        private yexqfg firstRecord;
        private yexqfg secondRecord;
        private yexqfq wrappedRecord;
        private List<yexpxq> repeatedRecords = new List<yexpxq>();
        public yexqie(yexqja reader, yexqhu parent) : base(yexryt.qobowp(338165), parent)
        {
            firstRecord = (yexqfg)reader.aaph();
            // This is the same yexryu.qobowp(3985) test that yexqid uses to start this aggregate,
            // so a second yexqfg record directly after the first is absorbed here.
            int sid = reader.nnthjx();
            if (sid == yexryu.qobowp(3985))
            {
                secondRecord = (yexqfg)reader.aaph();
                sid = reader.nnthjx();
            }
            if (sid == yexryu.qobowp(7))
            {
                // The run may be empty, and the loop ends only because each aaph call moves the
                // reader so the next peek sees the following record.
                while (reader.nnthjx() == yexryu.qobowp(7))
                {
                    repeatedRecords.Add((yexpxq)reader.aaph());
                }
            }
            if (reader.nnthjx() == yexryu.qobowp(3943))
            {
                reader.aaph();
                wrappedRecord = (yexqfq)reader.aaph();
                reader.aaph();
            }
        }
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(firstRecord);
            if (secondRecord != null)
            {
                visitor.xqnwkc(secondRecord);
            }
            foreach (yexpxq current in repeatedRecords)
            {
                visitor.xqnwkc(current);
            }
            if (wrappedRecord != null)
            {
                visitor.xqnwkc(yexqdu.yrnijx);
                visitor.xqnwkc(wrappedRecord);
                visitor.xqnwkc(yexqez.yrnijx);
            }
        }
    }
}
