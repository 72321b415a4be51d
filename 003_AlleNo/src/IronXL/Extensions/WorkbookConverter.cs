/*
 * Copies NPOI worksheets, or a rectangular range of one, from a source workbook into a target
 * workbook. Subclasses supply workbook creation and the font and style copying. The shared path
 * copies sheet-level settings first, then rows or range cells, cell by cell through CopyCell,
 * which sets a style and then a value. The style lookup relies on the target workbook already
 * holding copies of the source styles at the end of its style table, so style copying must run
 * before any sheet copy.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NPOI.SS.UserModel;
using NPOI.SS.Util;


namespace IronXL.Extensions
{
    internal abstract class WorkbookConverter
    {
        /// <summary>
        /// Subclasses build an empty workbook of their own format from the source; the result is
        /// never null.
        /// </summary>
        [NotNull]
        internal abstract IWorkbook CreateWorkbook([NotNull] IWorkbook source);

        internal abstract void CopyWorkbook([NotNull] IWorkbook source, [NotNull] IWorkbook target);

        protected abstract void CopyFont([NotNull] FontInfo source, [NotNull] FontInfo target, [NotNull]
            IWorkbook sourceWorkbook, [NotNull] IWorkbook targetWorkbook);

        protected abstract void CopyCellStyle([NotNull] ICellStyle source, [NotNull] ICellStyle target, [NotNull]
            IWorkbook sourceWorkbook, [NotNull] IWorkbook targetWorkbook);

        /// <summary>
        /// The settings go first, so a sheet's active and selected state is set before its rows are
        /// filled.
        /// </summary>
        internal virtual void CopySheet([NotNull] ISheet source, [NotNull] ISheet target)
        {
            CopySheetSettings(source, target);
            CopyRows(source, target);
        }

        /// <summary>
        /// Sheet-level settings are copied as for a whole sheet, but only the range's cells are
        /// written, moved so the range's top-left corner lands on location.
        /// </summary>
        internal virtual void CopyRange([NotNull] ISheet source, [NotNull] ISheet target, [NotNull] Range range,
            [NotNull] CellLocation location)
        {
            CopySheetSettings(source, target);
            CopyRangeCells(range, location, target);
        }

        /// <summary>
        /// The hidden state and the active and selected flags are looked up by sheet index in each
        /// sheet's own workbook, because the two sheets may sit at different positions.
        /// </summary>
        protected virtual void CopySheetSettings([NotNull] ISheet source, [NotNull] ISheet target)
        {
            var columnBreaks = source.ColumnBreaks;
            for (var index = 0; index < columnBreaks.Length; ++index)
            {
                var num = columnBreaks[index];
                target.SetColumnBreak(num);
            }

            var rowBreaks = source.RowBreaks;
            for (var index = 0; index < rowBreaks.Length; ++index)
            {
                var rowIndex = rowBreaks[index];
                target.SetRowBreak(rowIndex);
            }

            // The target's index is found by its name, so the name must already be unique in the
            // target workbook.
            var sheetIndexPreserving = target.Workbook.GetSheetIndex(target.SheetName);
            var num1 = source.Workbook.GetSheetIndex(source.SheetName);
            // Hidden is tested before VeryHidden, so if both report true the target becomes
            // Hidden.
            target.Workbook.SetSheetHidden(sheetIndexPreserving,
                source.Workbook.IsSheetHidden(num1)
                    ? SheetState.Hidden
                    : (source.Workbook.IsSheetVeryHidden(num1) ? SheetState.VeryHidden : SheetState.Visible));
            // Formulas are copied as text without cached results, so the target is flagged to
            // recalculate them.
            target.ForceFormulaRecalculation = true;
            target.PrintSetup.Landscape = source.PrintSetup.Landscape;
            target.PrintSetup.HResolution = source.PrintSetup.HResolution;
            target.PrintSetup.VResolution = source.PrintSetup.VResolution;
            target.SetMargin(MarginType.LeftMargin, source.GetMargin(MarginType.LeftMargin));
            target.SetMargin(MarginType.RightMargin, source.GetMargin(MarginType.RightMargin));
            target.SetMargin(MarginType.TopMargin, source.GetMargin(MarginType.TopMargin));
            target.SetMargin(MarginType.BottomMargin, source.GetMargin(MarginType.BottomMargin));
            target.PrintSetup.HeaderMargin = source.PrintSetup.HeaderMargin;
            target.PrintSetup.FooterMargin = source.PrintSetup.FooterMargin;
            target.Header.Left = source.Header.Left;
            target.Header.Right = source.Header.Right;
            target.Header.Center = source.Header.Center;
            target.Footer.Left = source.Footer.Left;
            target.Footer.Right = source.Footer.Right;
            target.Footer.Center = source.Footer.Center;
            target.PrintSetup.Scale = source.PrintSetup.Scale;
            target.PrintSetup.FitHeight = source.PrintSetup.FitHeight;
            target.PrintSetup.FitWidth = source.PrintSetup.FitWidth;
            target.DisplayGridlines = source.DisplayGridlines;
            // Activation and tab selection are only ever set, never cleared, so sheets copied
            // earlier keep whatever state they already had.
            if (source.IsActive)
                target.Workbook.SetActiveSheet(target.Workbook.GetSheetIndex(target));
            if (!source.IsSelected) return;
            target.Workbook.SetSelectedTab(target.Workbook.GetSheetIndex(target));
        }

        protected void CopyRows([NotNull] ISheet source, [NotNull] ISheet target)
        {
            // Regions already merged in the target are shared by every row, so a region spanning
            // several rows is added only once.
            var cellRangeAddressList = new List<CellRangeAddress>();
            var lastCellNumber = 0;
            IRow row1, row2;
            for (var index1 = source.FirstRowNum;
                index1 <= source.LastRowNum;
                ++index1)
            {
                row1 = source.GetRow(index1);
                // A target row is created even where the source has no row, so every index from
                // FirstRowNum to LastRowNum exists in the target.
                row2 = target.CreateRow(index1);
                if (row1 != null)
                {
                    CopyRow(row1, row2, cellRangeAddressList);
                    // LastCellNum is one past the last cell index, so the widest row gives the
                    // bound for the width loop below.
                    if (row1.LastCellNum > lastCellNumber)
                        lastCellNumber = row1.LastCellNum;
                }
            }

            // The bound is inclusive, so one column past the widest row is also checked; widths of
            // zero are skipped and the target keeps its default.
            for (var index = 0; index <= lastCellNumber; ++index)
            {
                var columnWidth = source.GetColumnWidth(index);
                if (columnWidth != 0)
                    target.SetColumnWidth(index, columnWidth);
            }
        }

        protected void CopyRow([NotNull] IRow source, [NotNull] IRow target, [NotNull]
            List<CellRangeAddress> mergedRegions)
        {
            var row = target;
            var height = source.Height;
            row.Height = height;
            // An empty row reports -1 for both FirstCellNum and LastCellNum, and the LastCellNum
            // check stops the loop from running with index -1.
            for (var index = source.FirstCellNum;
                source.LastCellNum >= 0 && index <= source.LastCellNum;
                ++index)
            {
                var cell1 = source.GetCell(index);
                if (cell1 != null)
                {
                    // An existing target cell is reused rather than replaced.
                    var cell2 = target.GetCell(index) ?? target.CreateCell(index);
                    CopyCell(cell1, cell2);
                    // A region is found only through a cell that exists in the source, so a merged
                    // area made up only of missing cells is not copied.
                    var cellRangeAddress1 = GetMergedRegion(source.Sheet, source.RowNum, (short)cell1.ColumnIndex);
                    if (cellRangeAddress1 != null)
                    {
                        // The target gets its own copy of the bounds, not the source's address
                        // object.
                        var cellRangeAddress2 = new CellRangeAddress(cellRangeAddress1.FirstRow,
                            cellRangeAddress1.LastRow, cellRangeAddress1.FirstColumn,
                            cellRangeAddress1.LastColumn);
                        if (IsNewMergedRegion(cellRangeAddress2, mergedRegions))
                        {
                            mergedRegions.Add(cellRangeAddress2);
                            target.Sheet.AddMergedRegion(cellRangeAddress2);
                        }
                    }
                }
            }
        }

        protected void CopyRangeCells([NotNull] Range range, [NotNull] CellLocation location, [NotNull] ISheet target)
        {
            // Offsets come from the smallest first column and first row over all range rows. If
            // the range starts at C5 (column 2, row 4) and location is A1 (0, 0), the offsets are
            // -2 and -4, so D6 (3, 5) lands at (1, 1).
            var num1 = range.Rows.Min(rangeRow => rangeRow.RangeAddress.FirstColumn);
            var num2 = range.Rows.Min(rangeRow => rangeRow.RangeAddress.FirstRow);
            var columnOffset = location.ColumnIndex - num1;
            var rowOffset = location.RowIndex - num2;
            var rows = range.Rows;
            for (var index = 0; index < rows.Length; ++index)
            {
                using (var enumerator = rows[index].GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var current = enumerator.Current;
                        var internalRow = target.GetRow(current.RowIndex + rowOffset) ??
                                          target.CreateRow(current.RowIndex + rowOffset);
                        // CreateCell is called without checking for an existing cell at the target
                        // position.
                        var cell1 = internalRow.CreateCell(current.ColumnIndex + columnOffset);
                        var internalCell = current.InternalCell;
                        CopyCell(internalCell, cell1);
                    }
                }
            }
        }

        /// <summary>
        /// The style is applied before the value is written.
        /// </summary>
        protected void CopyCell([NotNull] ICell source, [NotNull] ICell target)
        {
            ApplyCellStyle(source, target);
            CopyCellValue(source, target);
        }

        protected void CopyCellValue([NotNull] ICell source, [NotNull] ICell target)
        {
            switch (source.CellType)
            {
                case CellType.String:
                    // Values are copied by cell type, and a cached formula result is not carried
                    // over.
                    target.SetCellValue(source.StringCellValue);
                    break;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(source))
                    {
                        // The date is written as a DateTime, which each workbook converts with its
                        // own calendar system, so no further shift is needed.
                        target.SetCellValue(source.DateCellValue);
                        break;
                    }

                    target.SetCellValue(source.NumericCellValue);
                    break;
                case CellType.Blank:
                    target.SetCellType(CellType.Blank);
                    break;
                case CellType.Boolean:
                    target.SetCellValue(source.BooleanCellValue);
                    break;
                case CellType.Error:
                    target.SetCellErrorValue(source.ErrorCellValue);
                    break;
                // Only the formula text is copied; references in it are not adjusted, so formulas
                // in a moved range still point at their old addresses.
                case CellType.Formula:
                    target.SetCellFormula(source.CellFormula);
                    break;
            }

            // Only the hyperlink's type and address are carried over, through the target
            // workbook's creation helper.
            if (source.Hyperlink != null)
            {

                target.Hyperlink = target.Sheet.Workbook.GetCreationHelper()
                    .CreateHyperlink(source.Hyperlink.Type);
                target.Hyperlink.Address = source.Hyperlink.Address;
            }
        }


        /// <summary>
        /// The index is shifted by the difference in style counts: with 20 styles in the source, 45
        /// in the target and a source index of 3, the target style is 3 + 45 - 20 = 28. The result
        /// is cast to short, so it must stay within that range. A cell with no style leaves the
        /// target's style unchanged.
        /// </summary>
        protected void ApplyCellStyle([NotNull] ICell source, [NotNull] ICell target)
        {
            if (source.CellStyle == null) return;
            target.CellStyle = target.Sheet.Workbook.GetCellStyleAt((short) (source.CellStyle.Index
                                                                   + target.Sheet.Workbook.NumCellStyles
                                                                   - source.Sheet.Workbook
                                                                       .NumCellStyles));
        }

        /// <summary>
        /// This is a linear scan that returns the first region containing the cell, or null when
        /// none does.
        /// </summary>
        [CanBeNull]
        protected CellRangeAddress GetMergedRegion([NotNull] ISheet sheet, int rowIndex, short columnIndex)
        {
            for (var index = 0; index < sheet.NumMergedRegions; ++index)
            {
                var mergedRegion = sheet.GetMergedRegion(index);
                if (mergedRegion.IsInRange(rowIndex, (int) columnIndex))
                    return mergedRegion;
            }

            return null;
        }

        /// <summary>
        /// The regions are compared by their four bounds because every copied address is a new
        /// object, so a reference check would never find a match.
        /// </summary>
        protected bool IsNewMergedRegion([NotNull] CellRangeAddress region, [NotNull]
            List<CellRangeAddress> mergedRegions)
        {
            return !mergedRegions.Any(it => it.FirstRow == region.FirstRow && it.LastRow == region.LastRow &&
                                            it.FirstColumn == region.FirstColumn && it.LastColumn == region.LastColumn);
        }

        /// <summary>
        /// Nothing changes unless both workbooks report their date system and the two differ.
        /// </summary>
        private void AdjustDateWindowing([NotNull] ICell source, [NotNull] ICell target)
        {
            var sourceWorkbook = source.Sheet.Workbook as IDate1904Support;
            if (sourceWorkbook == null)
                return;
            var targetWorkbook = target.Sheet.Workbook as IDate1904Support;
            if (targetWorkbook == null)
                return;

            var is1904Windowed = sourceWorkbook.IsDate1904();
            var is1904WindowedTo = targetWorkbook.IsDate1904();
            if (is1904Windowed == is1904WindowedTo)
                return;

            // The cell's numeric value is shifted by 1462: up when the source uses 1904 dates and
            // the target does not, and down in the opposite case.
            if (is1904Windowed)
            {
                target.SetCellValue(target.NumericCellValue + 1462);
                return;
            }

            target.SetCellValue(target.NumericCellValue - 1462);
        }
    }
}
