/*
 * Copies Excel sheets, or a block of cells, from one NPOI workbook into another. A whole-sheet
 * copy first applies the sheet-level settings and then the contents (column settings, rows, cells,
 * merged regions and widths), while a range copy applies the same settings and then writes each
 * cell at a shifted position. Every cell copy sets the style first and then the value and
 * hyperlink. Styles are not copied per cell but found by index arithmetic, so a derived class must
 * first append the source workbook's styles to the target in source order.
 */
using System;
using IronXL;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Base for workbook-to-workbook copiers; derived classes supply font, style and metadata
    /// copying while the shared sheet, row and cell walking lives here.
    /// </summary>
    internal abstract class koirdv
    {
        // Excel date starts from 1900
        // https://support.microsoft.com/en-au/help/214330/differences-between-the-1900-and-the-1904-date-system-in-excel
        // With 0 time on Jan1 1900
        // https://docs.microsoft.com/en-us/previous-versions/office/developer/office-2007/bb165429(v=office.12)
        private const int Date1904OffsetDays = 1462;

        internal abstract IWorkbook whbmis(IWorkbook workbook);

        internal abstract void whbmit(
            IWorkbook sourceWorkbook,
            IWorkbook targetWorkbook);

        protected abstract void whbmiu(
            IFont sourceFont,
            IFont targetFont,
            IWorkbook sourceWorkbook,
            IWorkbook targetWorkbook);

        protected abstract void whbmiv(
            ICellStyle sourceStyle,
            ICellStyle targetStyle,
            IWorkbook sourceWorkbook,
            IWorkbook targetWorkbook);

        /// <summary>
        /// Copies a whole sheet: settings first, then every row and column into the same positions.
        /// </summary>
        internal virtual void dhmoyw(ISheet sourceSheet, ISheet targetSheet)
        {
            whbmiw(sourceSheet, targetSheet);
            dhmoyk(sourceSheet, targetSheet);
        }

        /// <summary>
        /// Copies only the cells of range, placing the range's top-left corner at targetPosition,
        /// after applying the source sheet's settings to the target.
        /// </summary>
        internal virtual void lxbctm(ISheet sourceSheet, ISheet targetSheet, Range range, koirec targetPosition)
        {
            whbmiw(sourceSheet, targetSheet);
            dhmoyn(range, targetPosition, targetSheet);
        }

        /// <summary>
        /// Copies sheet-level state such as page breaks, visibility, print setup, margins, headers,
        /// footers, gridlines and active or selected tab; it also turns on forced formula
        /// recalculation on the target whatever the source had.
        /// </summary>
        protected virtual void whbmiw(ISheet sourceSheet, ISheet targetSheet)
        {
            // Set row and column breaks
            var columnBreaks = sourceSheet.ColumnBreaks;
            for (int index = 0; index < columnBreaks.Length; index++)
            {
                var columnBreak = columnBreaks[index];
                targetSheet.SetColumnBreak(columnBreak); 
            }

            var rowBreaks = sourceSheet.RowBreaks;
            for (int index = 0; index < rowBreaks.Length; index++)
            {
                var rowBreak = rowBreaks[index];
                targetSheet.SetRowBreak(rowBreak);
            }

            // Set sheet visibility
            var targetSheetIndex = targetSheet.Workbook.GetSheetIndex(targetSheet.SheetName);
            // Both sheets are located by name in their own workbooks because visibility, active
            // sheet and selected tab are set through workbook indexes.
            var sourceSheetIndex = sourceSheet.Workbook.GetSheetIndex(sourceSheet.SheetName);
            // Hidden is checked before very hidden, so a sheet that reports both ends up Hidden;
            // anything else becomes Visible.
            targetSheet.Workbook.SetSheetHidden(
                targetSheetIndex,
                sourceSheet.Workbook.IsSheetHidden(sourceSheetIndex) ? SheetState.Hidden : sourceSheet.Workbook.IsSheetVeryHidden(sourceSheetIndex) ? SheetState.VeryHidden : SheetState.Visible);

            // Set printsetup
            targetSheet.ForceFormulaRecalculation = true;
            targetSheet.PrintSetup.Landscape = sourceSheet.PrintSetup.Landscape;
            targetSheet.PrintSetup.HResolution = sourceSheet.PrintSetup.HResolution;
            targetSheet.PrintSetup.VResolution = sourceSheet.PrintSetup.VResolution;
            targetSheet.SetMargin(MarginType.LeftMargin, sourceSheet.GetMargin(MarginType.LeftMargin));
            targetSheet.SetMargin(MarginType.RightMargin, sourceSheet.GetMargin(MarginType.RightMargin));
            targetSheet.SetMargin(MarginType.TopMargin, sourceSheet.GetMargin(MarginType.TopMargin));
            targetSheet.SetMargin(MarginType.BottomMargin, sourceSheet.GetMargin(MarginType.BottomMargin));
            targetSheet.PrintSetup.HeaderMargin = sourceSheet.PrintSetup.HeaderMargin;
            targetSheet.PrintSetup.FooterMargin = sourceSheet.PrintSetup.FooterMargin;

            // Set Headers and Footers
            targetSheet.Header.Left = sourceSheet.Header.Left;
            targetSheet.Header.Center = sourceSheet.Header.Center;
            targetSheet.Header.Right = sourceSheet.Header.Right;
            targetSheet.Footer.Left = sourceSheet.Footer.Left;
            targetSheet.Footer.Center = sourceSheet.Footer.Center;
            targetSheet.Footer.Right = sourceSheet.Footer.Right;

            // Set Printsetup
            targetSheet.PrintSetup.Scale = sourceSheet.PrintSetup.Scale;
            targetSheet.PrintSetup.FitHeight = sourceSheet.PrintSetup.FitHeight;
            targetSheet.PrintSetup.FitWidth = sourceSheet.PrintSetup.FitWidth;

            // Display option
            targetSheet.DisplayGridlines = sourceSheet.DisplayGridlines;

            // Copy active sheet
            if (sourceSheet.IsActive)
                targetSheet.Workbook.SetActiveSheet(targetSheetIndex);

            // Copy selected tab
            if (sourceSheet.IsSelected)
                targetSheet.Workbook.SetSelectedTab(targetSheetIndex);
        }

        /// <summary>
        /// Column settings are copied only when both sheets are XSSF sheets; rows are copied for
        /// every row number from FirstRowNum to LastRowNum.
        /// </summary>
        protected void dhmoyk(ISheet sourceSheet, ISheet targetSheet)
        {
            // Copy column settings
            XSSFSheet sourceXssfSheet = sourceSheet as XSSFSheet;
            if (sourceXssfSheet != null)
            {
                XSSFSheet targetXssfSheet = targetSheet as XSSFSheet;
                if (targetXssfSheet != null)
                {
                    CopyColumns(sourceXssfSheet, targetXssfSheet);
                }
            }

            int cellCount = 0;
            List<CellRangeAddress> mergedCells = new List<CellRangeAddress>();
            // A target row is created even where the source row is missing, so gaps in the source
            // become empty rows in the target.
            for (int rowIndex = sourceSheet.FirstRowNum; rowIndex <= sourceSheet.LastRowNum; rowIndex++)
            {
                IRow sourceRow = sourceSheet.GetRow(rowIndex);
                IRow targetRow = targetSheet.CreateRow(rowIndex);
                if (sourceRow != null)
                {
                    dhmoym(sourceRow, targetRow, mergedCells);
                    // Tracks the widest row so the width loop below covers every used column;
                    // LastCellNum is one past the last cell, and the loop runs up to and including
                    // it.
                    if (sourceRow.LastCellNum > cellCount)
                        cellCount = sourceRow.LastCellNum;
                }
            }

            for (int columnIndex = 0; columnIndex <= cellCount; columnIndex++)
            {
                var columnWidth = sourceSheet.GetColumnWidth(columnIndex);
                // A width of 0 is skipped, leaving the target's width for that column as it was.
                if (columnWidth != 0)
                    targetSheet.SetColumnWidth(columnIndex, columnWidth);
            }
        }

        /// <summary>
        /// Walks the source's column range and recreates each defined column with its width,
        /// visibility, outline and fit flags, then its style.
        /// </summary>
        private void CopyColumns(XSSFSheet sourceSheet, XSSFSheet targetSheet)
        {
            for (int col = sourceSheet.FirstColumnNum; col <= sourceSheet.LastColumnNum; col++)
            {
                IColumn sourceColumn = sourceSheet.GetColumn(col, false);
                if (sourceColumn != null)
                {
                    IColumn targetColumn = targetSheet.CreateColumn(col);
                    targetColumn.Width = sourceColumn.Width;
                    targetColumn.Hidden = sourceColumn.Hidden;
                    targetColumn.Collapsed = sourceColumn.Collapsed;
                    targetColumn.OutlineLevel = sourceColumn.OutlineLevel;
                    targetColumn.IsBestFit = sourceColumn.IsBestFit;
                    targetColumn.ZeroWidth = sourceColumn.ZeroWidth;

                    dhmoyr(sourceColumn, targetColumn);
                }
            }
        }

        /// <summary>
        /// Copies row height and every cell, and adds each merged region touching a copied cell to
        /// the target sheet once, recording it in mergedRegions, which dhmoyk shares across all
        /// rows of one sheet copy.
        /// </summary>
        protected void dhmoym(IRow sourceRow, IRow targetRow, List<CellRangeAddress> mergedRegions)
        {
            targetRow.Height = sourceRow.Height;

            // An empty row reports LastCellNum of -1, and that check ends the loop at once.
            for (int cellIndex = sourceRow.FirstCellNum; sourceRow.LastCellNum >= 0 && cellIndex <= sourceRow.LastCellNum; cellIndex++)
            {
                ICell sourceCell = sourceRow.GetCell(cellIndex);
                ICell targetCell = targetRow.GetCell(cellIndex);

                if (sourceCell != null)
                {
                    if (targetCell == null)
                        targetCell = targetRow.CreateCell(cellIndex);

                    dhmoyo(sourceCell, targetCell);

                    // Copy merged region of the old cell to the new sheet
                    CellRangeAddress mergedRegion = dhmoys(sourceRow.Sheet, sourceRow.RowNum, (short)sourceCell.ColumnIndex);
                    // Every cell inside a merged region finds the same region, so dhmoyt lets only
                    // the first one add it; a 2x3 merge would otherwise be added six times.
                    if (mergedRegion != null)
                    {
                        CellRangeAddress newMergedRegion = new CellRangeAddress(mergedRegion.FirstRow, mergedRegion.LastRow, mergedRegion.FirstColumn, mergedRegion.LastColumn);
                        if (dhmoyt(newMergedRegion, mergedRegions))
                        {
                            mergedRegions.Add(newMergedRegion);
                            targetRow.Sheet.AddMergedRegion(newMergedRegion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Offsets come from the smallest first row and column of the range's rows. For a range
        /// starting at row 3, column 2 and a target position with ecehta 10 and ecehtb 0, rows move
        /// by +7 and columns by -2.
        /// </summary>
        protected void dhmoyn(Range range, koirec targetPosition, ISheet targetSheet)
        {
            int firstColumn = range.Rows.Min(p => p.RangeAddress.FirstColumn);
            int firstRow = range.Rows.Min(p => p.RangeAddress.FirstRow);

            int rangeColumnOffset = targetPosition.ecehtb - firstColumn;
            int rangeRowOffset = targetPosition.ecehta - firstRow;

            foreach (var row in range.Rows)
            {
                foreach (var cell in row.gornim.beqefb)
                {
                    // The target row is reused if present, but the cell is always created fresh at
                    // the shifted position.
                    ICell targetCell = (targetSheet.GetRow(cell.RowIndex + rangeRowOffset) ?? targetSheet.CreateRow(cell.RowIndex + rangeRowOffset)).CreateCell(cell.ColumnIndex + rangeColumnOffset);
                    ICell sourceCell = cell.ewemws;
                    dhmoyo(sourceCell, targetCell);
                }
            }
        }

        /// <summary>
        /// The style is applied before the value; date detection in dhmoyp reads the source cell,
        /// so this order does not affect it.
        /// </summary>
        protected void dhmoyo(ICell sourceCell, ICell targetCell)
        {
            dhmoyq(sourceCell, targetCell);
            dhmoyp(sourceCell, targetCell);
        }

        /// <summary>
        /// Formulas are copied as text without their cached result, and blank cells only get the
        /// Blank type; any other cell type leaves the target value untouched.
        /// </summary>
        protected void dhmoyp(ICell sourceCell, ICell targetCell)
        {
            switch (sourceCell.CellType)
            {
                case CellType.String:
                    targetCell.SetCellValue(sourceCell.StringCellValue);
                    break;
                case CellType.Numeric:

                    if (DateUtil.IsCellDateFormatted(sourceCell))
                    {
                        // Dates are copied through DateTime, which each workbook converts with its
                        // own date system, so no further shift is needed.
                        targetCell.SetCellValue(sourceCell.DateCellValue.Value);
                    }
                    else
                    {
                        targetCell.SetCellValue(sourceCell.NumericCellValue);
                    }
                    break;
                case CellType.Blank:
                    targetCell.SetCellType(CellType.Blank);
                    break;
                case CellType.Boolean:
                    targetCell.SetCellValue(sourceCell.BooleanCellValue);
                    break;
                case CellType.Error:
                    targetCell.SetCellErrorValue(sourceCell.ErrorCellValue);
                    break;
                case CellType.Formula:
                    targetCell.SetCellFormula(sourceCell.CellFormula);
                    break;
                default:
                    break;
            }

            if (sourceCell.Hyperlink != null)
            {
                // The hyperlink is built by the target workbook's creation helper; only its type
                // and address are carried over.
                targetCell.Hyperlink = targetCell.Sheet.Workbook.GetCreationHelper().CreateHyperlink(sourceCell.Hyperlink.Type);
                targetCell.Hyperlink.Address = (sourceCell.Hyperlink.Address);
            }
        }

        /// <summary>
        /// Maps a style by its position counted from the end of the style list: target index =
        /// source index + target count - source count. With 10 source styles appended after 15
        /// existing ones (25 in all), source style 3 becomes 3 + 25 - 10 = 18, the fourth appended
        /// copy. When both cells are in the same workbook, the difference is 0 and the index is
        /// kept.
        /// </summary>
        protected void dhmoyq(ICell sourceCell, ICell targetCell)
        {
            if (sourceCell.CellStyle == null)
            {
                return;
            }
            targetCell.CellStyle = targetCell.Sheet.Workbook.GetCellStyleAt((short)(sourceCell.CellStyle.Index + targetCell.Sheet.Workbook.NumCellStyles - sourceCell.Sheet.Workbook.NumCellStyles));
        }

        /// <summary>
        /// Uses the same end-relative index arithmetic as dhmoyq, applied to column styles.
        /// </summary>
        protected void dhmoyr(IColumn sourceColumn, IColumn targetColumn)
        {
            if (sourceColumn.ColumnStyle == null)
            {
                return;
            }
            targetColumn.ColumnStyle = targetColumn.Sheet.Workbook.GetCellStyleAt((short)(sourceColumn.ColumnStyle.Index + targetColumn.Sheet.Workbook.NumCellStyles - sourceColumn.Sheet.Workbook.NumCellStyles));
        }

        /// <summary>
        /// Linear scan returning the first merged region containing the cell, or null; it runs once
        /// per copied cell.
        /// </summary>
        protected CellRangeAddress dhmoys(ISheet sheet, int rowIndex, short columnIndex)
        {
            for (int regionIndex = 0; regionIndex < sheet.NumMergedRegions; regionIndex++)
            {
                CellRangeAddress mergedRegion = sheet.GetMergedRegion(regionIndex);
                if (mergedRegion.IsInRange(rowIndex, columnIndex))
                {
                    return mergedRegion;
                }
            }
            return null;
        }

        /// <summary>
        /// True when no recorded region has exactly the same four bounds; overlapping but different
        /// regions still count as new.
        /// </summary>
        protected bool dhmoyt(CellRangeAddress region, List<CellRangeAddress> existingRegions)
        {
            return !existingRegions.Any(p =>
                p.FirstColumn == region.FirstColumn && p.LastColumn == region.LastColumn &&
                p.FirstRow == region.FirstRow && p.LastRow == region.LastRow);
        }

        private void AdjustDateSystem(ICell sourceCell, ICell targetCell)
        {
            var sourceWorkbook = sourceCell.Sheet.Workbook;
            var targetWorkbook = targetCell.Sheet.Workbook;
            XSSFWorkbook sourceXssfWorkbook = sourceWorkbook as XSSFWorkbook;
            if (sourceXssfWorkbook != null)
            {
                XSSFWorkbook targetXssfWorkbook = targetWorkbook as XSSFWorkbook;
                if (targetXssfWorkbook != null)
                {
                    bool sourceIsDate1904 = sourceXssfWorkbook.IsDate1904();
                    bool targetIsDate1904 = targetXssfWorkbook.IsDate1904();
                    if (sourceIsDate1904 != targetIsDate1904)
                    {
                        if (sourceIsDate1904)
                        {
                            targetCell.SetCellValue(targetCell.NumericCellValue + Date1904OffsetDays);
                        }
                        else
                        {
                            targetCell.SetCellValue(targetCell.NumericCellValue - Date1904OffsetDays);
                        }
                    }
                }
            }
        }
    }
}
