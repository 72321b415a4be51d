/*
 * Pairs one cell position with the NPOI sheet it belongs to, so both travel together; the position
 * and sheet are fixed at construction and only read back afterwards.
 */
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Control class for problem area of this project
    /// </summary>
    internal class ClashingWorksheet
    {
        private readonly CellReference _cellReference;
        private readonly ISheet _clashingsheet;

        internal ClashingWorksheet(int row, int cell, ISheet sheet)
        {
            _cellReference = new CellReference(row, cell);
            _clashingsheet = sheet;
        }

        internal ClashingWorksheet(string cell, ISheet sheet)
        {
            // Parses an A1-style reference such as "B3" into row and column.
            _cellReference = new CellReference(cell);
            _clashingsheet = sheet;
        }

        internal CellReference assembledCellReference
        {
            get { return _cellReference; }
        }

        internal int assembledRow
        {
            // Zero-based like CellReference: "B3" gives row 2 and column 1.
            get { return assembledCellReference.Row; }
        }

        internal int assembledColumn
        {
            get { return assembledCellReference.Col; }
        }

        internal ISheet assembledClashingSheetToCheckOn
        {
            get { return _clashingsheet; }
        }
    }
}
