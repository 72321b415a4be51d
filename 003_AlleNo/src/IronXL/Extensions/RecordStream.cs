/*
 * Walks a window of an IList of Records, from a start index up to but not including an end index,
 * one record at a time. HasNext and PeekNextSid respect that window, while GetNext and
 * PeekNextClass check only the full list length.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections;
    using NPOI.HSSF.Record;
    internal sealed class RecordStream
    {
        private IList records;
        private int nextIndex;
        private int endIndex;
        private int countRead;
        public RecordStream(IList records, int startIndex, int endIndex)
        {
            this.records = records;
            this.countRead = yexryu.qobowp(1);
            this.endIndex = endIndex;
            this.nextIndex = startIndex;
        }
        /// <summary>
        /// The end index is fixed at the list's Count at this moment, so records appended later
        /// fall outside the window.
        /// </summary>
        public RecordStream(IList records, int startIndex) : this(records, startIndex, records.Count)
        {
        }
        public bool HasNext()
        {
            return this.nextIndex < this.endIndex;
        }
        public Record GetNext()
        {
            if (this.nextIndex >= this.records.Count)
            {
                throw new Exception(yexryt.qobowp(336190));
            }
            this.countRead += yexryu.qobowp(0);
            int index = this.nextIndex;
            this.nextIndex = index + yexryu.qobowp(0);
            return (Record)this.records[index];
        }
        public int PeekNextSid()
        {
            if (!this.HasNext())
            {
                return -1;
            }
            return ((Record)this.records[this.nextIndex]).Sid;
        }
        public Type PeekNextClass()
        {
            if (this.nextIndex >= this.records.Count)
            {
                return null;
            }
            return this.records[this.nextIndex].GetType();
        }
        public int GetCountRead()
        {
            return this.countRead;
        }
        /// <summary>
        /// Consumes each leading record whose Sid is yexqgp.sid or yexryu.qobowp(3963), then
        /// returns the Sid of the first other record, or -1 when the window has no records left.
        /// </summary>
        public int SkipAndPeekNextSid()
        {
            if (!this.HasNext())
            {
                return -1;
            }
            while (this.PeekNextSid() == yexqgp.sid || this.PeekNextSid() == yexryu.qobowp(3963))
            {
                this.GetNext();
            }
            return this.PeekNextSid();
        }
    }
}
