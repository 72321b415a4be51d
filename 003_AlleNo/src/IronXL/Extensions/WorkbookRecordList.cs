/*
 * Keeps a workbook's ordered list of Records together with cached indexes of ten tracked records.
 * Add and Remove change the list at a position and then adjust each cached index at or after that
 * position by yexryu.qobowp(0). That step is added on insert and subtracted on removal. PalettePos
 * uses -1 as its unset value and is left alone while unset; the other indexes start at 0 and are
 * adjusted whenever they are at or after the position.
 */
using System.Collections.Generic;
namespace IronXL.Extensions
{
    using NPOI.HSSF.Record;
    internal sealed class WorkbookRecordList
    {
        /// <summary>
        /// Replacing the list through this setter leaves every cached index unchanged, so callers
        /// must reset them to match the new list.
        /// </summary>
        public List<Record> Records
        {
            get
            {
                return this.records;
            }
            set
            {
                this.records = value;
            }
        }
        public int Count
        {
            get
            {
                return this.records.Count;
            }
        }
        public Record this[int index]
        {
            get
            {
                return this.records[index];
            }
        }
        /// <summary>
        /// Cached index fields start at 0, which counts as a real position: an Add or Remove at
        /// position 0 adjusts all of them.
        /// </summary>
        private int protPos;
        private int bsPos;
        private int tabPos;
        private int fontPos;
        private int xfPos;
        private int backupPos;
        private int namePos;
        private int supBookPos;
        private int externSheetPos;
        private List<Record> records = new List<Record>();
        /// <summary>
        /// -1 marks the palette position as not set; Add and Remove test for it before adjusting.
        /// </summary>
        private int palettePos = -1;
        /// <summary>
        /// Inserts first and then adjusts, using &gt;= so a tracked record at exactly pos counts as
        /// pushed along by the insert. For example, with TabPos at 5 and XfPos at 2, adding at
        /// position 3 adjusts TabPos but leaves XfPos as it is.
        /// </summary>
        public void Add(int pos, Record record)
        {
            this.records.Insert(pos, record);
            if (this.ProtPos >= pos)
            {
                this.ProtPos = this.protPos + yexryu.qobowp(0);
            }
            if (this.BsPos >= pos)
            {
                this.BsPos = this.bsPos + yexryu.qobowp(0);
            }
            if (this.TabPos >= pos)
            {
                this.TabPos = this.tabPos + yexryu.qobowp(0);
            }
            if (this.FontPos >= pos)
            {
                this.FontPos = this.fontPos + yexryu.qobowp(0);
            }
            if (this.XfPos >= pos)
            {
                this.XfPos = this.xfPos + yexryu.qobowp(0);
            }
            if (this.BackupPos >= pos)
            {
                this.BackupPos = this.backupPos + yexryu.qobowp(0);
            }
            if (this.NamePos >= pos)
            {
                this.NamePos = this.namePos + yexryu.qobowp(0);
            }
            if (this.SupBookPos >= pos)
            {
                this.SupBookPos = this.supBookPos + yexryu.qobowp(0);
            }
            if (this.PalettePos != -1 && this.PalettePos >= pos)
            {
                this.PalettePos = this.palettePos + yexryu.qobowp(0);
            }
            if (this.ExternSheetPos >= pos)
            {
                this.ExternSheetPos += yexryu.qobowp(0);
            }
        }
        public IEnumerator<Record> GetEnumerator()
        {
            return this.records.GetEnumerator();
        }
        /// <summary>
        /// Finds the record with List.IndexOf, which compares with Equals and takes the first
        /// match. If the record is absent the index is -1, and RemoveAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Remove(Record record)
        {
            int index = this.records.IndexOf(record);
            this.Remove(index);
        }
        /// <summary>
        /// Removes first and then adjusts the same way as Add, with the step subtracted. The test
        /// is again &gt;=, so an index equal to pos is adjusted along with later ones. A pos
        /// outside the list throws from RemoveAt before any index changes.
        /// </summary>
        public void Remove(int pos)
        {
            this.records.RemoveAt(pos);
            if (this.ProtPos >= pos)
            {
                this.ProtPos = this.protPos - yexryu.qobowp(0);
            }
            if (this.BsPos >= pos)
            {
                this.BsPos = this.bsPos - yexryu.qobowp(0);
            }
            if (this.TabPos >= pos)
            {
                this.TabPos = this.tabPos - yexryu.qobowp(0);
            }
            if (this.FontPos >= pos)
            {
                this.FontPos = this.fontPos - yexryu.qobowp(0);
            }
            if (this.XfPos >= pos)
            {
                this.XfPos = this.xfPos - yexryu.qobowp(0);
            }
            if (this.BackupPos >= pos)
            {
                this.BackupPos = this.backupPos - yexryu.qobowp(0);
            }
            if (this.NamePos >= pos)
            {
                this.NamePos -= yexryu.qobowp(0);
            }
            if (this.SupBookPos >= pos)
            {
                this.SupBookPos -= yexryu.qobowp(0);
            }
            if (this.PalettePos != -1 && this.PalettePos >= pos)
            {
                this.PalettePos = this.palettePos - yexryu.qobowp(0);
            }
            if (this.ExternSheetPos >= pos)
            {
                this.ExternSheetPos -= yexryu.qobowp(0);
            }
        }
        /// <summary>
        /// Each position property is a plain field accessor with no range check, so any value is
        /// accepted, including one past the end of the list.
        /// </summary>
        public int ProtPos
        {
            get
            {
                return this.protPos;
            }
            set
            {
                this.protPos = value;
            }
        }
        public int BsPos
        {
            get
            {
                return this.bsPos;
            }
            set
            {
                this.bsPos = value;
            }
        }
        public int TabPos
        {
            get
            {
                return this.tabPos;
            }
            set
            {
                this.tabPos = value;
            }
        }
        public int FontPos
        {
            get
            {
                return this.fontPos;
            }
            set
            {
                this.fontPos = value;
            }
        }
        public int XfPos
        {
            get
            {
                return this.xfPos;
            }
            set
            {
                this.xfPos = value;
            }
        }
        public int BackupPos
        {
            get
            {
                return this.backupPos;
            }
            set
            {
                this.backupPos = value;
            }
        }
        public int PalettePos
        {
            get
            {
                return this.palettePos;
            }
            set
            {
                this.palettePos = value;
            }
        }
        public int NamePos
        {
            get
            {
                return this.namePos;
            }
            set
            {
                this.namePos = value;
            }
        }
        public int SupBookPos
        {
            get
            {
                return this.supBookPos;
            }
            set
            {
                this.supBookPos = value;
            }
        }
        public int ExternSheetPos
        {
            get
            {
                return this.externSheetPos;
            }
            set
            {
                this.externSheetPos = value;
            }
        }
    }
}
