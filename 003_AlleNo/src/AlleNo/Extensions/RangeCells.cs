/*
 * Presents the rectangular block of one NPOI sheet held by a Range as IronXL Cell wrappers in
 * row-then-column order. Plain enumeration and the Value setter go through selectedCells with
 * creation on, so missing rows and cells are added to the sheet. AllCellList and Dispose walk only
 * cells that already exist. SetCellValue and SetCellFormula add a one-cell address to the range
 * and get or create the target cell before writing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IronXL;
using NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    internal class RangeCells : IEnumerable<Cell>
    {
        private readonly WorkBook workBook = null;
        private readonly Range range = null;
        internal RangeCells(WorkBook workBook, Range range)
        {
            this.workBook = workBook;
            this.range = range;
        }
        /// <summary>
        /// Enumerates this object, so every missing cell in the range is created before it gets
        /// value.
        /// </summary>
        public object Value { set => this.ForEach(cell => cell.Value = value); }
        public WorkBook WorkBook => workBook;


        public List<Cell> AllCellList => DefinedCells.ToList();

        public IEnumerator<Cell> GetEnumerator()
        {
            foreach (var cell in Cells)
            {
                yield return cell;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Disposes only existing cells of the given address, which need not be this object's
        /// range; nothing is created.
        /// </summary>
        public void Dispose(RangeAddress xSSFRangeAddress)
        {
            foreach (var cell in definedCells(xSSFRangeAddress))
            {
                cell.Dispose();
            }
        }

        public void SetCellValue(CellReference CellReferences, object Value)
        {
            CreateCell(CellReferences, CellReferences.Sheet).Value = Value;
        }
        public void SetCellFormula(CellReference CellReferences, string Formula)
        {
            CreateCell(CellReferences, CellReferences.Sheet).SetInternalFormula(Formula);
        }

        /// <summary>
        /// OrderBy reads the whole sequence before yielding its first element, so all missing cells
        /// are created before the caller sees any cell.
        /// </summary>
        private IEnumerable<Cell> Cells => selectedCells(range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);

        private IEnumerable<Cell> DefinedCells => definedCells(range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);

        private IEnumerable<Cell> selectedCells(RangeAddress xSSFRangeAddress)
        {
            return selectedCells(xSSFRangeAddress, true);
        }

        private IEnumerable<Cell> definedCells(RangeAddress xSSFRangeAddress)
        {
            return selectedCells(xSSFRangeAddress, false);
        }

        /// <summary>
        /// Walks the inclusive row and column bounds of CellReferences; without CellReferences it
        /// yields nothing. For rows 0 to 1 and columns 0 to 2 with row 1 absent, false yields only
        /// row 0's existing cells, while true creates the missing ones and yields six.
        /// </summary>
        private IEnumerable<Cell> selectedCells(RangeAddress xSSFRangeAddress, bool includeNonExistentCells)
        {
            if (xSSFRangeAddress.CellReferences is not null)
            {
                var sheet = xSSFRangeAddress.CellReferencesSheet;
                var firstRow = xSSFRangeAddress.CellReferences.FirstRow;
                var lastRow = xSSFRangeAddress.CellReferences.LastRow;
                var firstColumn = xSSFRangeAddress.CellReferences.FirstColumn;
                var lastColumn = xSSFRangeAddress.CellReferences.LastColumn;
                for (var RowIndex = firstRow; RowIndex <= lastRow; RowIndex++)
                {
                    for (var ColumnIndex = firstColumn; ColumnIndex <= lastColumn; ColumnIndex++)
                    {
                        // Looked up again per column; a row created at the first column is found
                        // by later ones, so it is made once.
                        var xSSFRow = sheet.GetRow(RowIndex);
                        if (xSSFRow == null)
                        {
                            if (includeNonExistentCells)
                            {
                                xSSFRow = sheet.CreateRow(RowIndex);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        var xSSFCell = xSSFRow.GetCell(ColumnIndex);
                        if (xSSFCell == null)
                        {
                            if (includeNonExistentCells)
                            {
                                xSSFCell = xSSFRow.CreateCell(ColumnIndex);
                            }
                            else
                            {
                                continue;
                            }
                        }
                        var cell = new Cell(xSSFCell, WorkBook);
                        yield return cell;
                    }
                }
            }

        }
        /// <summary>
        /// Only the reference's first row and column are used: that one-cell address is passed to
        /// range.AddRange, then the existing cell there, or a newly created row and cell, is
        /// returned.
        /// </summary>
        private Cell CreateCell(CellReference CellReferences, ISheet worksheet)
        {
            var c = new RangeAddress(CellReferences.FirstRow, CellReferences.FirstRow, CellReferences.FirstColumn, CellReferences.FirstColumn, worksheet);
            range.AddRange(c);
            var worksheetRow = worksheet.GetRow(CellReferences.FirstRow) ?? worksheet.CreateRow(CellReferences.FirstRow);
            return new Cell(worksheetRow.GetCell(CellReferences.FirstColumn) ?? worksheetRow.CreateCell(CellReferences.FirstColumn), WorkBook);
        }
    }
}
