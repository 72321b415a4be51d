/*
 * Presents a rectangular sheet range as a lazily computed sequence of Cell wrappers over NPOI rows
 * and cells. Enumerating the object, or setting Value, goes through the creating path, which adds
 * missing rows and cells to the sheet. PhysicalCells and DeleteCells use the non-creating path,
 * which yields only cells already present. SetCellValue and SetCellStyle create the one target
 * cell on the address's own sheet and pass its address to the range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;

namespace IronXL.Cells
{
    internal class CellsInternal : IEnumerable<Cell>
    {
        private readonly Range _range;

        public object Value
        {
            // Assigns the value through this object's enumerator, so every address in the range
            // gets a cell first, even one that was empty.
            set => this.ForEach(c => c.Value = value);
        }

        internal CellsInternal(WorkBook workBook, Range range)
        {
            WorkBook = workBook;
            _range = range;
        }

        public WorkBook WorkBook { get; }

        /// <summary>
        /// Builds a new list on each access, in row-major order, with only existing cells, so
        /// reading it never adds rows or cells.
        /// </summary>
        public List<Cell> PhysicalCells => GetAllPhysicalCells().ToList();

        public IEnumerator<Cell> GetEnumerator()
        {
            // Range could grow, shrink, move or otherwise change
            // so number of cells is not known ahead of time.
            // As such, we have to calculate them as needed.
            foreach (var cell in GetAllCells())
            {
                yield return cell;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Removes the existing cells within the specified <paramref name="rangeAddresses"/>.
        /// </summary>
        public void DeleteCells(RangeAddress rangeAddresses)
        {
            // Uses the non-creating path, so deleting an empty area does not first create cells
            // just to remove them.
            foreach (var cell in GetPhysicalCellsInRange(rangeAddresses))
            {
                cell.Remove();
            }
        }

        public void SetCellValue(CellAddress address, object value)
        {
            var cell = GetCell(address, address._workSheet);

            cell.Value = value;
        }

        public void SetCellStyle(CellAddress address, ICellStyle style)
        {
            var cell = GetCell(address, address._workSheet);

            cell.ApplyStyle(style);
        }

        private IEnumerable<Cell> GetAllCells()
        {
            // OrderBy reads the whole source before it yields anything. So on the first MoveNext
            // every missing row and cell in the range is created, and only then are cells
            // returned, sorted by row and then by column.
            foreach (var cell in GetCellsInRange(_range.RangeAddress).OrderBy(cell => cell.RowIndex).ThenBy(cell => cell.ColumnIndex))
            {
                yield return cell;
            }
        }

        private IEnumerable<Cell> GetAllPhysicalCells()
        {
            foreach (var cell in GetPhysicalCellsInRange(_range.RangeAddress).OrderBy(cell => cell.RowIndex).ThenBy(cell => cell.ColumnIndex))
            {
                yield return cell;
            }
        }

        private IEnumerable<Cell> GetCellsInRange(RangeAddress rangeAddress)
        {
            return GetCellsInRange(rangeAddress, true);
        }

        private IEnumerable<Cell> GetPhysicalCellsInRange(RangeAddress rangeAddress)
        {
            return GetCellsInRange(rangeAddress, false);
        }

        private IEnumerable<Cell> GetCellsInRange(RangeAddress rangeAddress, bool createIfNull)
        {
            // An address with no inner range yields an empty sequence instead of failing.
            if (rangeAddress._rangeInternal == null)
            {
                yield break;
            }

            var sheet = rangeAddress._worksheetInternal;

            var lastRow = rangeAddress._rangeInternal.LastRow;
            var firstColumn = rangeAddress._rangeInternal.FirstColumn;
            var lastColumn = rangeAddress._rangeInternal.LastColumn;
            for (int ri = rangeAddress._rangeInternal.FirstRow; ri <= lastRow; ri++)
            {
                for (int ci = firstColumn; ci <= lastColumn; ci++)
                {
                    // The row is looked up again for each column. When a row is missing and
                    // creation is off, each column of that row is skipped. For example, with rows
                    // 1–2, columns 0–2 and row 2 absent, only row 1's existing cells are yielded.
                    var row = sheet.GetRow(ri);

                    if (row == null)
                    {
                        if (!createIfNull)
                        {
                            continue;
                        }

                        row = sheet.CreateRow(ri);
                    }

                    var cell = row.GetCell(ci);

                    if (cell == null)
                    {
                        if (!createIfNull)
                        {
                            continue;
                        }

                        cell = row.CreateCell(ci);
                    }

                    yield return new Cell(cell, WorkBook);
                }
            }
        }

        private Cell GetCell(CellAddress address, ISheet worksheet)
        {
            var rangeAddress = new RangeAddress(address._row, address._row, address._column, address._column, worksheet);
            // Passes the single-cell address to the range's AddRange before the cell is looked up.
            var range = _range.AddRange(rangeAddress);

            // Unlike the range walk, this lookup always creates the row and cell on the sheet
            // passed in, not on the range's sheet.
            var row = worksheet.GetRow(address._row);
            if (row == null)
            {
                row = worksheet.CreateRow(address._row);
            }

            var cell = row.GetCell(address._column);
            if (cell == null)
            {
                cell = row.CreateCell(address._column);
            }

            return new Cell(cell, WorkBook);
        }
    }
}
