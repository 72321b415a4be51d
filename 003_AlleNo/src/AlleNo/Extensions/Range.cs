using NPOI.XSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertIfStatementToReturnStatement
// ReSharper disable UnusedParameter.Local
// ReSharper disable ConvertIfStatementToNullCoalescingAssignment

namespace AlleNo.Extensions
{
    internal class Range : IEnumerable<global::IronXL.Cell>
    {
        private readonly global::IronXL.Range _range;

        private readonly global::IronXL.WorkBook _workbook;

        internal Range(global::IronXL.WorkBook workbook, global::IronXL.Range range)
        {
            _workbook = workbook;
            _range = range;
        }

        public object Value
        {
            set => SetValue(value);
        }

        public global::IronXL.WorkBook Workbook => _workbook;

        public List<global::IronXL.Cell> Cells => AllCell().ToList();

        public IEnumerator<global::IronXL.Cell> GetEnumerator()
        {
            foreach (var cell in AllCellsIncludingMissing())
            {
                yield return cell;
            }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Clears the range and resets the formatting accordingly.
        /// </summary>
        public void ResetContent(global::IronXL.RangeAddress address)
        {
            // Only cells that already exist are reset; empty positions are left untouched and
            // never created.
            foreach (var cell in AllCell(address))
            {
                cell.ResetContent();
            }
            // Clear cached formula results so that values are recalculated
            if (Workbook.AccellerateFormulaEvaluation == true)
            {
                // All cached results are dropped, not just the reset cells, because formulas
                // elsewhere may depend on them.
                Workbook.GetFormulaEvaluator(false).ClearAllCachedResultValues();
            }
        }

        /// <summary>
        /// Sets the value of the specified cell.
        /// </summary>
        /// <param name="cellPosition">The cell position.</param>
        /// <param name="data">The data to be set</param>
        public void SetCellValue(VanillaCellPosition cellPosition, object data)
        {
            var iCell = AllCell(cellPosition, cellPosition.Sheet);
            iCell.Value = data;
            if (Workbook.AccellerateFormulaEvaluation == true)
            {
                // Only the changed cell is reported, so cached results that depend on it get
                // recalculated.
                Workbook.GetFormulaEvaluator(false).NotifyUpdateCell(iCell.CellReference);
            }
        }

        /// <summary>
        /// Sets the formatting on the specified cell.
        /// </summary>
        /// <param name="cellPosition">The cell position.</param>
        /// <param name="cellStyle">The Format to apply.</param>
        public void SetCellFormat(VanillaCellPosition cellPosition, NPOI.SS.UserModel.ICellStyle cellStyle)
        {
            AllCell(cellPosition, cellPosition.Sheet).SetCellStyle(cellStyle);
        }

        private IEnumerable<global::IronXL.Cell> AllCellsIncludingMissing()
        {
            // Enumeration creates every missing cell, so iterating this Range, including through
            // SetValue, materialises the whole rectangle in the sheet.
            var cells = AllCells(_range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);

            foreach (var cell in cells)
            {
                yield return cell;
            }
        }

        private IEnumerable<global::IronXL.Cell> AllCell()
        {
            // Only existing cells are listed; Cells never adds rows or cells to the sheet.
            var cells = AllCell(_range.RangeAddress).OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex);

            foreach (var cell in cells)
            {
                yield return cell;
            }
        }

        private IEnumerable<global::IronXL.Cell> AllCell(global::IronXL.RangeAddress address)
        {
            return AllCell(address, false);
        }

        private IEnumerable<global::IronXL.Cell> AllCells(global::IronXL.RangeAddress address)
        {
            return AllCell(address, true);
        }

        /// <summary>
        /// Walks the address row by row, then column by column. With createMissingCells false,
        /// absent rows and cells are skipped, so only existing cells are returned; with true, they
        /// are created in the sheet as a side effect of enumeration.
        /// </summary>
        private IEnumerable<global::IronXL.Cell> AllCell(global::IronXL.RangeAddress address, bool createMissingCells)
        {
            // An address without a cell range yields nothing rather than failing.
            if (address._lastCellNpoi == null)
            {
                yield break;
            }

            var sheet = address._sheetNpoi;
            var firstRow = address._lastCellNpoi.FirstRow;
            var lastRow = address._lastCellNpoi.LastRow;
            var firstColumn = address._lastCellNpoi.FirstColumn;
            var lastColumn = address._lastCellNpoi.LastColumn;

            for (int rowIndex = firstRow; rowIndex <= lastRow; rowIndex++)
            {
                for (int columnIndex = firstColumn; columnIndex <= lastColumn; columnIndex++)
                {
                    // The row lookup sits inside the column loop, so a row created on the first
                    // column is found by GetRow on the next one.
                    var row = sheet.GetRow(rowIndex);
                    if (row == null)
                    {
                        if (!createMissingCells)
                        {
                            continue;
                        }
                        row = sheet.CreateRow(rowIndex);
                    }

                    var cell = row.GetCell(columnIndex);
                    if (cell == null)
                    {
                        if (!createMissingCells)
                        {
                            continue;
                        }
                        cell = row.CreateCell(columnIndex);
                    }

                    yield return new global::IronXL.Cell(cell, Workbook, false);
                }
            }
        }

        /// <summary>
        /// Sets the value of every cell in the range.
        /// </summary>
        /// <param name="data">The data to be set</param>
        private void SetValue(object data)
        {
            switch (data)
            {
                case double d:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(d));
                    break;
                case float f:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(f));
                    break;
                case long l:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(l));
                    break;
                case int i:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(i));
                    break;
                case decimal d:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(decimal.ToDouble(d)));
                    break;
                case bool b:
                    EnumerableExtensions.ForEach(this, c => c.SetBoolValue(b));
                    break;
                case DateTime t:
                    // Years before 1900 are written as text, since they fall before the earliest
                    // spreadsheet date serial.
                    if (t.Year < 1900)
                    {
                        EnumerableExtensions.ForEach(this, c => c.SetValue(t.ToString()));
                    }
                    else
                    {
                        EnumerableExtensions.ForEach(this, c => c.SetValue(t));
                    }
                    break;
                case string s:
                    EnumerableExtensions.ForEach(this, c => c.SetStringValue(s));
                    break;
                case object _ when data is short || data is ushort || data is byte || data is sbyte || data is uint || data is ulong:
                    EnumerableExtensions.ForEach(this, c => c.SetDoubleValue(Convert.ToDouble(data)));
                    break;
                // Any other type is written as its text; null clears the value of every cell.
                default:
                    EnumerableExtensions.ForEach(this, c => c.SetValue(data?.ToString()));
                    break;
            }

            // Runs after all values are written, so the evaluator is told about every cell in the
            // range, including ones created by the enumeration.
            if (Workbook.AccellerateFormulaEvaluation == true)
            {
                var evaluator = Workbook.GetFormulaEvaluator(false);
                EnumerableExtensions.ForEach(this, c => evaluator.NotifyUpdateCell(c.CellReference));
            }
        }

        /// <summary>
        /// Returns the cell at the given position on the given sheet, creating its row and cell
        /// when absent; the range's own address is not consulted.
        /// </summary>
        private global::IronXL.Cell AllCell(VanillaCellPosition cellPosition, NPOI.SS.UserModel.ISheet sheet)
        {
            var row = sheet.GetRow(cellPosition.RowNumber) ?? sheet.CreateRow(cellPosition.RowNumber);
            return new global::IronXL.Cell(row.GetCell(cellPosition.ColumnNumber) ?? row.CreateCell(cellPosition.ColumnNumber), Workbook, false);
        }

        /// <summary>
        /// Applies an <see cref="System.Action"/> on every <see cref="global::IronXL.Cell"/> in the <see cref="Range"/>.
        /// </summary>
        /// <param name="action">The aciton to be applied</param>
        internal void ApplyOnRange(Action<global::IronXL.Cell> action)
        {
            if (ApplyActionOnSingleStyle(action))
            {
                return;
            }

            EnumerableExtensions.ForEach(this, action);
        }

        /// <summary>
        /// Applies and <see cref="System.Action"/> on all cells if they all share the same 
        /// style. A common pattern is to set properties on a styler and then apply them in a 
        /// range. This also affects the <see cref="NPOI.SS.UserModel.ICellStyle"/> of an 
        /// <see cref="NPOI.SS.UserModel.ICell"/>'s style.
        /// </summary>
        private bool ApplyActionOnSingleStyle(Action<global::IronXL.Cell> action)
        {
            // Fast path: when every cell in the range shares one style index, the action runs once
            // on the first cell and the resulting style is copied to the rest. Returns true when
            // the range was handled here (including no address or no cells), false when styles
            // differ and the caller must apply the action per cell.
            var internalPosition = _range.RangeAddress;
            if (internalPosition._lastCellNpoi == null)
            {
                return true;
            }

            var sheet = internalPosition._sheetNpoi;
            var firstRow = internalPosition._lastCellNpoi.FirstRow;
            var lastRow = internalPosition._lastCellNpoi.LastRow;
            var firstColumn = internalPosition._lastCellNpoi.FirstColumn;
            var lastColumn = internalPosition._lastCellNpoi.LastColumn;

            NPOI.SS.UserModel.ICellStyle singleStyle = null;
            var boundCells = new List<NPOI.SS.UserModel.ICell>();

            for (int rowIndex = firstRow; rowIndex <= lastRow; rowIndex++)
            {
                // Missing rows and cells are created here, so even a call that returns false
                // leaves every position in the range populated.
                var row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
                for (int columnIndex = firstColumn; columnIndex <= lastColumn; columnIndex++)
                {
                    var cell = row.GetCell(columnIndex) ?? row.CreateCell(columnIndex);
                    // Without this, a cell that inherits its look from a column style would report
                    // the default style and could wrongly match or differ from its neighbours.
                    if (cell is XSSFCell xssfCell) // Ensure column style is applied in the calculation before returning the CellStyle
                    {
                        xssfCell.EnsureStyleConsideringColumnStyle();
                    }

                    boundCells.Add(cell);
                    if (singleStyle == null)
                    {
                        // Set initital style as reference
                        singleStyle = cell.CellStyle;
                    }
                    else if (cell.CellStyle.Index != singleStyle.Index)
                    {
                        // Not all cells are styled the same
                        // return and let someone else take care of it
                        return false;
                    }
                }
            }

            if(boundCells.Count == 0)
            {
                return true;
            }

            var vCell = new global::IronXL.Cell(boundCells[0], Workbook, false);
            // The action may replace the first cell's style rather than change it in place, so the
            // style is read back afterwards instead of reusing singleStyle.
            action(vCell);

            // Set the style of all the other cells to the style of the first cell
            var newStyle = boundCells[0].CellStyle;
            for (int i = 1; i < boundCells.Count; i++)
            {
                // Cells end up sharing the one style object, so a later change to that style
                // affects all of them.
                boundCells[i].CellStyle = newStyle;
            }

            return true;
        }
    }
}
