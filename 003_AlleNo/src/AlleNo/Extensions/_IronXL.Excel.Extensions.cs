/*
 * Wraps an IronXL range over an NPOI sheet so that its cells can be enumerated, given values and
 * styled. Enumeration and the AddValue setter go through GetNotForUserAllCells with creation
 * switched on, so any missing row or cell in the range is created before it is visited. The List
 * property and ResetAll switch creation off and touch only cells that already exist. AddValues
 * picks a typed overload from the value's runtime type and applies it to every cell in the range.
 * The single-cell methods take the sheet from the address rather than from the range, and each
 * Cell they return wraps the NPOI cell together with the shared workbook.
 */
using NPOI.SS.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IronXL;
using IronXL.Styles;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// IronXL Most Simple API to get work done add values and styles to cells
    /// </summary>
    internal class ExcelGetOrCreateCell : IEnumerable<Cell>
    {
        readonly WorkBook _workbook;
        readonly IronXL.Range _range;


        /// <summary>
        /// Trick to set cell value by just assigning = operator
        /// </summary>
        public object AddValue
        {
            // Assigning any object, for example AddValue = 5, routes through AddValues and writes
            // that value into every cell of the range.
            set
            {
                AddValues(value);
            }
        }

        /// <summary>
        /// Underlying workbook
        /// </summary>
        public WorkBook WorkBook => _workbook;

        /// <summary>
        /// Cells List
        /// </summary>
        public List<Cell> List => GetAllCellsWithData().ToList();

        internal ExcelGetOrCreateCell(WorkBook workbook, IronXL.Range range)
        {
            _workbook = workbook;
            _range = range;
        }

        /// <summary>
        /// Enumerate values
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Cell> GetEnumerator()
        {
            // Enumerating creates missing rows and cells as a side effect, so even a read-only
            // foreach fills the sheet across the whole range.
            foreach (var cell in GetAllCells())
                yield return cell;
        }

        /// <summary>
        /// Not Interested but here if any one is
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Reset For the Current Range
        /// </summary>
        public void ResetAll(RangeAddress range)
        {
            // Uses the non-creating fetch, so resetting an empty region adds no rows or cells.
            foreach (var cell in FetchExistingRangeCells(range))
            {
                cell.Reset();
            }
        }


        /// <summary>
        /// Sets the value in a single cell
        /// </summary>
        /// <param name="addressObj">Address of the cell to be added/updated</param>
        /// <param name="value">Value to be set</param>
        public void SetSinlgeCellValue(SingleCellAddress addressObj, object value)
        {
            // The row and cell are created if absent, so this works on a blank sheet.
            GetOntheFlyOrCreateCell(addressObj, addressObj.sheet).Value = value;
        }

        /// <summary>
        /// Applies the given cell style to a single cell
        /// </summary>
        public void ModifyCellStyleToSingleCell(SingleCellAddress singleCellAddress, ICellStyle cellStyle)
        {
            GetOntheFlyOrCreateCell(singleCellAddress, singleCellAddress.sheet).ModifyCellStyle(cellStyle);
        }

        private IEnumerable<Cell> GetAllCells()
        {
            // OrderBy consumes the whole source before yielding, so every missing cell in the
            // range is created before the first one is returned. Results come row by row, left to
            // right.
            foreach (var cell in FetchValidRangeCells(_range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex))
                yield return cell;
        }

        private IEnumerable<Cell> GetAllCellsWithData()
        {
            foreach (var cell in FetchExistingRangeCells(_range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex))
                yield return cell;
        }

        private IEnumerable<Cell> FetchValidRangeCells(RangeAddress range)
        {
            return GetNotForUserAllCells(range, true);
        }

        private IEnumerable<Cell> FetchExistingRangeCells(RangeAddress range)
        {
            return GetNotForUserAllCells(range, false);
        }

        /// <summary>
        /// Walks the range row-major. For rows 0 to 1 and columns 0 to 2 it yields up to six cells.
        /// With createMissing false it skips absent rows and cells. With true it creates them,
        /// because NPOI GetRow and GetCell return null when nothing exists there. A range with no
        /// CellRangeAddress yields nothing.
        /// </summary>
        private IEnumerable<Cell> GetNotForUserAllCells(RangeAddress range, bool createMissing)
        {
            if (range.CellRangeAddress != null)
            {
                var sheet = range.SheetInstance;
                var firstRow = range.CellRangeAddress.FirstRow;
                var lastRow = range.CellRangeAddress.LastRow;
                var firstColumn = range.CellRangeAddress.FirstColumn;
                var lastColumn = range.CellRangeAddress.LastColumn;
                for (var rowIndex = firstRow; rowIndex <= lastRow; rowIndex++)
                {
                    for (var columnIndex = firstColumn; columnIndex <= lastColumn; columnIndex++)
                    {
                        // The row is looked up again for each column. Once the first column has
                        // created it, the later lookups find it.
                        var row = sheet.GetRow(rowIndex);
                        if (row is null && !createMissing)
                            continue;
                        if (row is null)
                            row = sheet.CreateRow(rowIndex);

                        var cell = row.GetCell(columnIndex);
                        if (cell is null && !createMissing)
                            continue;
                        if (cell is null)
                            cell = row.CreateCell(columnIndex);

                        yield return new Cell(cell, WorkBook);
                    }
                }
            }
        }

        /// <summary>
        /// Add Values to Cells
        /// </summary>
        /// <param name="value"></param>
        void AddValues(object value)
        {
            if (value is double)
                this.ToList().ForEach(cell => cell.AddValue((double)value));
            else if (value is float)
                this.ToList().ForEach(cell => cell.AddValue((float)value));
            else if (value is long)
                this.ToList().ForEach(cell => cell.AddValue((long)value));
            else if (value is int)
                this.ToList().ForEach(cell => cell.AddValue((int)value));
            else if (value is decimal)
                this.ToList().ForEach(cell => cell.AddValue(Decimal.ToDouble((decimal)value)));
            else if (value is bool)
                this.ToList().ForEach(cell => cell.AddValue((bool)value));
            else if (value is DateTime)
            {
                // A DateTime from a year before 1900 is written as its text rather than through
                // the date overload.
                if (((DateTime)value).Year >= 1900)
                    this.ToList().ForEach(cell => cell.AddValue((DateTime)value, (short)17, false));
                else
                    this.ToList().ForEach(cell => cell.AddValue(value.ToString()));
            }
            else if (value is string || value == null)
            {
                var stringValue = value as string;
                // Text starting with "=" is passed on as a formula instead of a literal value.
                if (stringValue != null && stringValue.StartsWith("="))
                    this.ToList().ForEach(cell => cell.AddFormula(stringValue));
                else
                {
                    DateTime aDateTime;
                    // Null fails TryParse, so it reaches AddValue as a null string. A string that
                    // parses to a year of 1900 or later is stored as a date, the same way a
                    // DateTime value is.
                    if (DateTime.TryParse(stringValue, out aDateTime) && aDateTime.Year >= 1900)
                        this.ToList().ForEach(cell => cell.AddValue(aDateTime, (short)17, false));
                    else
                        this.ToList().ForEach(cell => cell.AddValue(stringValue));
                }
            }
            else if (value is short || value is ushort || value is byte || value is sbyte || value is uint || value is ulong)
                this.ToList().ForEach(cell => cell.AddValue(Convert.ToDouble(value)));
            else
                this.ToList().ForEach(cell => cell.AddValue(value.ToString()));
        }

        /// <summary>
        /// Get Details of Cell
        /// </summary>
        /// <param name="singleCellAddress">cell Address</param>
        /// <param name="sheet">sheet to fetch from</param>
        /// <returns>a cell</returns>
        Cell GetOntheFlyOrCreateCell(SingleCellAddress singleCellAddress, ISheet sheet)
        {
            // Falls back to creating the row and then the cell, so the returned Cell is never
            // built from a missing NPOI cell.
            var row = sheet.GetRow(singleCellAddress.RowIndex) ?? sheet.CreateRow(singleCellAddress.RowIndex);
            return new Cell((row.GetCell(singleCellAddress.ColumnIndex) ?? row.CreateCell(singleCellAddress.ColumnIndex)), WorkBook);
        }

    }
}
