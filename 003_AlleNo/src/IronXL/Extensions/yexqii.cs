/*
 * Reads a head record followed by groups, each made of a yexqgf key record and the run of records
 * with one of four accepted ids after it. It writes them back to a visitor as the head, then each
 * key followed by its run.
 */
using NPOI.HSSF.Record;
using NPOI.HSSF.Record.Aggregates;
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal sealed class yexqii : RecordAggregate
    {
        private yexpyb headRecord;
        private Dictionary<yexqgf, List<Record>> recordGroups = new Dictionary<yexqgf, List<Record>>();
        public yexqii(yexqja reader)
        {
            this.headRecord = (yexpyb)reader.aaph();
            // Reading stops at the first id that is not a key, and that record is left for the
            // caller.
            while (reader.nnthjx() == yexryu.qobowp(4005))
            {
                yexqgf key = (yexqgf)reader.aaph();
                int sid = reader.nnthjx();
                List<Record> list = new List<Record>();
                // If a key is followed directly by another key or any other id, its list is empty
                // and only the key is written back.
                while (sid == yexryu.qobowp(3850) || sid == yexryu.qobowp(3040) || sid == yexryu.qobowp(3798) || sid == yexryu.qobowp(2953))
                {
                    list.Add(reader.aaph());
                    sid = reader.nnthjx();
                }
                // Dictionary.Add throws if an equal key is already stored.
                recordGroups.Add(key, list);
            }
        }
        public override void yfptvl(yexqhl visitor)
        {
            visitor.xqnwkc(headRecord);
            foreach (KeyValuePair<yexqgf, List<Record>> current in recordGroups)
            {
                visitor.xqnwkc(current.Key);
                foreach (Record record in current.Value)
                {
                    visitor.xqnwkc(record);
                }
            }
        }
    }
}
