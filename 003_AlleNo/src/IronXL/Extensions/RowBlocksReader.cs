/*
 * Holds loose merged cells, a SharedValueManager and a list of plain records behind read-only
 * properties. Each read of PlainRecordStream returns a new RecordStream over that list, starting
 * at index yexryu.qobowp(1) and ending at its current Count.
 */
namespace IronXL.Extensions
{
    using System.Collections;
    using NPOI.HSSF.Record.Aggregates;
    internal sealed class RowBlocksReader
    {
        private ArrayList plainRecords;
        private SharedValueManager sharedValueManager;
        private yexpzr[] mergedCells;
        public yexpzr[] LooseMergedCells
        {
            get
            {
                return this.mergedCells;
            }
        }
        public SharedValueManager SharedFormulaManager
        {
            get
            {
                return this.sharedValueManager;
            }
        }
        public RecordStream PlainRecordStream
        {
            get
            {
                return new RecordStream(this.plainRecords, yexryu.qobowp(1));
            }
        }
    }
}
