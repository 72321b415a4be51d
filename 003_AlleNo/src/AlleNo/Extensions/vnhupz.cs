/*
 * Copies sheets, or a single IronXL range, from one NPOI workbook into another, carrying page
 * setup, column layout, merged regions, cell values, hyperlinks and styles. ConvertSheet and
 * ConvertRange both run CopySheetSettings before any cell is written, because CopyStyle and
 * CopyColumnStyle find a target style by shifting the source index by the difference in style
 * counts. That shift works only if the source styles were already appended to the target in source
 * order. HssfWorkbookConverter does that appending, copying palette colors, fonts and cell styles
 * first. Its colorIndexMap and dataFormatCache fill up over calls on one instance and are read by
 * later font and style copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using vnhupi = AlleNo.Extensions.vnhuqf;
using vnhvdu = IronXL.vnhvdv;
using vnhuqg = IronXL.Control.vnhutq;
using IronSoftware;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Holds the copying steps that do not depend on the file format; subclasses supply workbook
    /// conversion, document properties and the font and style copying that CopySheetSettings
    /// overrides may call.
    /// </summary>
    internal abstract class WorkbookConverter
    {
        private const int DaysBetween1900And1904 = 1462;
        /// <summary>
        /// https://msdn.microsoft.com/en - us / library / t5fk67cs(v = vs .71).aspx
        /// </summary>

        /// <summary>
        /// Internals the convert workbook.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        internal abstract IWorkbook ConvertWorkbook(IWorkbook workbook);

        /// <summary>
        /// Copies the document properties.
        /// </summary>
        /// <param name="sourceWorkbook">The workbook from.</param>
        /// <param name="targetWorkbook">The workbook to.</param>
        internal abstract void CopyDocumentProperties(IWorkbook sourceWorkbook, IWorkbook targetWorkbook);

        /// <summary>
        /// Copys the font.
        /// </summary>
        /// <param name="fontFrom">The font from.</param>
        /// <param name="fontTo">The font to.</param>
        /// <param name="workbookFrom">The workbook from.</param>
        /// <param name="workbookTo">The workbook to.</param>
        protected abstract void CopyFont(IFont fontFrom, IFont fontTo, IWorkbook workbookFrom, IWorkbook workbookTo);

        /// <summary>
        /// Copys the style.
        /// </summary>
        /// <param name="cellStyleFrom">The cell style from.</param>
        /// <param name="cellStyleTo">The cell style to.</param>
        /// <param name="workbookFrom">The workbook from.</param>
        /// <param name="workbookTo">The workbook to.</param>
        protected abstract void CopyCellStyle(ICellStyle cellStyleFrom, ICellStyle cellStyleTo, IWorkbook workbookFrom, IWorkbook workbookTo);

        /// <summary>
        /// Converts the sheet internal.
        /// </summary>
        /// <param name="sheetFrom">The sheet from.</param>
        /// <param name="sheetTo">The sheet to.</param>
        internal virtual void ConvertSheet(ISheet sheetFrom, ISheet sheetTo)
        {
            // Settings go first so that any fonts and styles a subclass appends exist before
            // CopyCells looks up styles by shifted index.
            CopySheetSettings(sheetFrom, sheetTo);
            CopyCells(sheetFrom, sheetTo);
        }

        /// <summary>
        /// Converts the range internal.
        /// </summary>
        /// <param name="sheetFrom">The sheet from.</param>
        /// <param name="sheetTo">The sheet to.</param>
        /// <param name="rangeFrom">The range from.</param>
        /// <param name="targetPosition">The data to.</param>
        internal virtual void ConvertRange(ISheet sheetFrom, ISheet sheetTo, IronXL.Range rangeFrom, vnhuqg targetPosition)
        {
            // As in ConvertSheet, settings are copied before data so the style index shift in
            // CopyStyle points at styles that already exist.
            CopySheetSettings(sheetFrom, sheetTo);
            CopyRangeData(rangeFrom, targetPosition, sheetTo);
        }

        /// <summary>
        /// Copys the print settings.
        /// </summary>
        /// <param name="sheetFrom">The sheet from.</param>
        /// <param name="sheetTo">The sheet to.</param>
        protected virtual void CopySheetSettings(ISheet sheetFrom, ISheet sheetTo)
        {
            int targetSheetIndex;
            int sourceSheetIndex;

            // Page breaks are copied by their row or column number, so they land at the same
            // positions in the target sheet.
            foreach (int columnBreak in sheetFrom.ColumnBreaks)
            {
                sheetTo.SetColumnBreak(columnBreak);
            }

            foreach (int rowBreak in sheetFrom.RowBreaks)
            {
                sheetTo.SetRowBreak(rowBreak);
            }
            // Both sheets are located by name in their own workbooks, because the hidden state,
            // active sheet and selected tab are set through the workbook by index.
            targetSheetIndex = sheetTo.Workbook.GetSheetIndex(sheetTo.SheetName);
            sourceSheetIndex = sheetFrom.Workbook.GetSheetIndex(sheetFrom.SheetName);


            // Hidden is tested before very hidden, so a sheet reported as both gets the first
            // state; each state value comes from vnhvdu.yspvfk and is cast to SheetState.
            int state = sheetFrom.Workbook.IsSheetHidden(sourceSheetIndex) ? vnhvdu.yspvfk(1) : sheetFrom.Workbook.IsSheetVeryHidden(sourceSheetIndex) ? vnhvdu.yspvfk(5) : vnhvdu.yspvfk(0);

            sheetTo.Workbook.SetSheetHidden(targetSheetIndex, (SheetState)state);
            // Set from whether vnhvdu.yspvfk(1) is non-zero, not from the source sheet.
            sheetTo.ForceFormulaRecalculation = vnhvdu.yspvfk(1) != 0;
            sheetTo.PrintSetup.Landscape = sheetFrom.PrintSetup.Landscape;
            sheetTo.PrintSetup.HResolution = sheetFrom.PrintSetup.HResolution;
            sheetTo.PrintSetup.VResolution = sheetFrom.PrintSetup.VResolution;
            sheetTo.SetMargin(MarginType.LeftMargin, sheetFrom.GetMargin(MarginType.LeftMargin));
            sheetTo.SetMargin(MarginType.RightMargin, sheetFrom.GetMargin(MarginType.RightMargin));
            sheetTo.SetMargin(MarginType.TopMargin, sheetFrom.GetMargin(MarginType.TopMargin));
            sheetTo.SetMargin(MarginType.BottomMargin, sheetFrom.GetMargin(MarginType.BottomMargin));
            sheetTo.PrintSetup.HeaderMargin = sheetFrom.PrintSetup.HeaderMargin;
            sheetTo.PrintSetup.FooterMargin = sheetFrom.PrintSetup.FooterMargin;
            sheetTo.Header.Left = sheetFrom.Header.Left;
            sheetTo.Header.Center = sheetFrom.Header.Center;
            sheetTo.Header.Right = sheetFrom.Header.Right;
            sheetTo.Footer.Left = sheetFrom.Footer.Left;
            sheetTo.Footer.Center = sheetFrom.Footer.Center;
            sheetTo.Footer.Right = sheetFrom.Footer.Right;
            // The target scale is the larger of the source scale and vnhvdu.yspvfk(58) cast to
            // short, so that value acts as a floor.
            sheetTo.PrintSetup.Scale = System.Math.Max((short)vnhvdu.yspvfk(58), sheetFrom.PrintSetup.Scale);
            sheetTo.PrintSetup.FitHeight = sheetFrom.PrintSetup.FitHeight;
            sheetTo.PrintSetup.FitWidth = sheetFrom.PrintSetup.FitWidth;
            sheetTo.DisplayGridlines = sheetFrom.DisplayGridlines;
            // Active and selected states are only ever set here, never cleared, so a target
            // workbook can end up with several selected tabs after several sheets are copied.
            if (sheetFrom.IsActive)
            {
                sheetTo.Workbook.SetActiveSheet(targetSheetIndex);
            }

            if (sheetFrom.IsSelected)
            {
                sheetTo.Workbook.SetSelectedTab(targetSheetIndex);
            }
        }

        /// <summary>
        /// Copys the cells.
        /// </summary>
        /// <param name="sheetFrom">The sheet from.</param>
        /// <param name="sheetTo">The sheet to.</param>
        protected void CopyCells(ISheet sheetFrom, ISheet sheetTo)
        {
            // Column definitions (width, hidden, outline, style) are copied only when both sheets
            // are XSSF; in every other case only the widths in the loop at the end are copied.
            if (sheetFrom is XSSFSheet && sheetTo is XSSFSheet)
            {
                CopyColumns((XSSFSheet)sheetFrom, (XSSFSheet)sheetTo);
            }

            // One list is shared across all rows, because a merged region is found once for each
            // cell it covers and must be added to the target only once.
            List<CellRangeAddress> mergedRegions = new List<CellRangeAddress>();
            int maxCellNum = vnhvdu.yspvfk(0);

            // A target row is created at every index from the first to the last source row, even
            // where the source has no row, so gaps become empty rows.
            for (int rowIndex = sheetFrom.FirstRowNum; rowIndex <= sheetFrom.LastRowNum; rowIndex = rowIndex + vnhvdu.yspvfk(1))
            {
                IRow sourceRow = sheetFrom.GetRow(rowIndex);
                IRow targetRow = sheetTo.CreateRow(rowIndex);
                if (sourceRow != null)
                {
                    CopyRow(sourceRow, targetRow, mergedRegions);
                    // maxCellNum keeps the largest LastCellNum over all rows and sets how far the
                    // column width loop below runs.
                    if (sourceRow.LastCellNum > maxCellNum)
                    {
                        maxCellNum = sourceRow.LastCellNum;
                    }
                }
            }

            // Widths are copied for columns from vnhvdu.yspvfk(0) up to maxCellNum inclusive,
            // skipping columns whose width equals vnhvdu.yspvfn(0).
            for (int g = vnhvdu.yspvfk(0); g <= maxCellNum; g = g + vnhvdu.yspvfk(1))
            {
                double width = sheetFrom.GetColumnWidth(g);
                if (width != vnhvdu.yspvfn(0))
                {
                    sheetTo.SetColumnWidth(g, width);
                }
            }
        }

        /// <summary>
        /// Copies each XSSF column definition between the first and last column numbers, creating a
        /// target column only where the source returns one.
        /// </summary>
        private void CopyColumns(XSSFSheet sheetFrom, XSSFSheet sheetTo)
        {
            for (int column = sheetFrom.FirstColumnNum; column <= sheetFrom.LastColumnNum; column += vnhvdu.yspvfk(1))
            {

                IColumn columnStyle = sheetFrom.GetColumn(column, vnhvdu.yspvfk(0) != 0);
                if (columnStyle != null)
                {
                    IColumn targetColumnStyle = sheetTo.CreateColumn(column);
                    targetColumnStyle.Width = columnStyle.Width;
                    targetColumnStyle.Hidden = columnStyle.Hidden;
                    targetColumnStyle.Collapsed = columnStyle.Collapsed;
                    targetColumnStyle.OutlineLevel = columnStyle.OutlineLevel;
                    targetColumnStyle.IsBestFit = columnStyle.IsBestFit;
                    targetColumnStyle.ZeroWidth = columnStyle.ZeroWidth;
                    // The column style goes through the same index shift as cell styles, so it
                    // relies on the styles having been appended earlier.
                    CopyColumnStyle(columnStyle, targetColumnStyle);
                }
            }
        }

        /// <summary>
        /// Internals the process row.
        /// </summary>
        /// <param name="sourceRow">The source row.</param>
        /// <param name="targetRow">The target row.</param>
        /// <param name="mergedRegions">The merged regions.</param>
        protected void CopyRow(IRow sourceRow, IRow targetRow, List<CellRangeAddress> mergedRegions)
        {
            // Copies the row height, then every cell from FirstCellNum to LastCellNum, together
            // with any merged region that holds a cell.
            targetRow.Height = sourceRow.Height;
            // The LastCellNum test is part of the loop condition, so a row that fails it copies no
            // cells at all.
            for (int column = sourceRow.FirstCellNum;
                (sourceRow.LastCellNum >= vnhvdu.yspvfk(0)) && column <= sourceRow.LastCellNum; column += vnhvdu.yspvfk(1))
            {
                ICell sourceCell = sourceRow.GetCell(column);
                // An existing target cell is reused and only missing cells are created, so cells
                // already in the target row are overwritten rather than replaced.
                ICell targetCell = targetRow.GetCell(column);

                if (sourceCell != null)
                {
                    if (targetCell == null)
                    {
                        targetCell = targetRow.CreateCell(column);
                    }

                    CopyCell(sourceCell, targetCell);
                    // GetMergedRegion scans all merged regions of the source sheet for each cell,
                    // so the work grows with cells times regions.
                    CellRangeAddress mergedRegion = GetMergedRegion(sourceRow.Sheet, sourceRow.RowNum, (short)sourceCell.ColumnIndex);
                    
                    if (mergedRegion != null)
                    {
                        // The region is rebuilt with the same bounds, so it covers the same rows
                        // and columns in the target as in the source.
                        CellRangeAddress regionCopy = new CellRangeAddress(mergedRegion.FirstRow,
                            mergedRegion.LastRow, mergedRegion.FirstColumn, mergedRegion.LastColumn);
                        // Example: a region spanning 2 rows and 3 columns is found for each of its
                        // 6 cells, but only the first one adds it to the target.
                        if (IsNewMergedRegion(regionCopy, mergedRegions))
                        {
                            mergedRegions.Add(regionCopy);
                            targetRow.Sheet.AddMergedRegion(regionCopy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Internals the copy data.
        /// </summary>
        /// <param name="sourceRange">The source range.</param>
        /// <param name="targetOffset">The target offset.</param>
        /// <param name="targetSheet">The target sheet.</param>
        protected void CopyRangeData(IronXL.Range sourceRange, vnhuqg targetOffset, ISheet targetSheet)
        {
            // The top-left corner of the range is the smallest first column and first row over its
            // rows; offsets move that corner onto targetOffset.
            int firstColumn = sourceRange.Rows.Min(rangeRow => rangeRow.RangeAddress.FirstColumn);
            int firstRow = sourceRange.Rows.Min(rangeRow => rangeRow.RangeAddress.FirstRow);
            // Example: a range starting at row 5, column 2, copied to eqxavn 10 and eqxavo 0,
            // gives rowOffset 5 and columnOffset -2, so the cell at row 5, column 3 lands at row
            // 10, column 1.
            int columnOffset = targetOffset.eqxavo - firstColumn;
            int rowOffset = targetOffset.eqxavn - firstRow;
            foreach (IronXL.RangeRow rangeRow in sourceRange.Rows)
            {
                // Cells are enumerated through rangeRow.ifsbre.seyith, and each one's NPOI cell is
                // read from cell.egufmb.
                foreach (IronXL.Cell cell in rangeRow.ifsbre.seyith)
                {
                    // An existing target row is reused so that cells copied earlier into that row
                    // are kept; CreateCell then replaces any cell already at that column.
                    IRow targetRow = targetSheet.GetRow(cell.RowIndex + rowOffset) ?? targetSheet.CreateRow(cell.RowIndex + rowOffset);
                    ICell targetCell = targetRow.CreateCell(cell.ColumnIndex + columnOffset);
                    ICell sourceCell = cell.egufmb;
                    CopyCell(sourceCell, targetCell);
                }
            }
        }

        /// <summary>
        /// Copys the cell.
        /// </summary>
        /// <param name="sourceCell">The source cell.</param>
        /// <param name="targetCell">The target cell.</param>
        protected void CopyCell(ICell sourceCell, ICell targetCell)
        {
            // Style and value are copied separately, so a source cell with no style still has its
            // value copied.
            CopyStyle(sourceCell, targetCell);
            CopyValue(sourceCell, targetCell);
        }

        /// <summary>
        /// Copys the value.
        /// </summary>
        /// <param name="sourceCell">The source cell.</param>
        /// <param name="targetCell">The target cell.</param>
        protected void CopyValue(ICell sourceCell, ICell targetCell)
        {
            // Each case reads the getter for the source cell's own type; a type not listed leaves
            // the target value untouched, though hyperlinks are still copied below.
            switch (sourceCell.CellType)
            {
                case CellType.String:
                    targetCell.SetCellValue(sourceCell.StringCellValue);
                    break;
                case CellType.Numeric:
                    // A date is written through DateTime, which each workbook converts with its
                    // own date system, so no further shift is needed.
                    if (DateUtil.IsCellDateFormatted(sourceCell))
                    {
                        targetCell.SetCellValue(((DateTime)sourceCell.DateCellValue));
                    }
                    else
                    {
                        targetCell.SetCellValue(sourceCell.NumericCellValue);
                    }

                    break;
                case CellType.Blank:
                    // Setting the type to Blank clears any value the target cell had from earlier.
                    targetCell.SetCellType(CellType.Blank);
                    break;
                case CellType.Boolean:
                    targetCell.SetCellValue(sourceCell.BooleanCellValue);
                    break;
                case CellType.Error:
                    targetCell.SetCellErrorValue(sourceCell.ErrorCellValue);
                    break;
                case CellType.Formula:
                    // Only the formula text is copied, with no cached result, and references in it
                    // are not moved by the row and column offsets of CopyRangeData.
                    targetCell.SetCellFormula(sourceCell.CellFormula);
                    break;
            }

            if (sourceCell.Hyperlink != null)
            {
                // The link is built with the target workbook's creation helper, and only its type
                // and address are carried over.
                targetCell.Hyperlink = targetCell.Sheet.Workbook.GetCreationHelper().CreateHyperlink(sourceCell.Hyperlink.Type);
                targetCell.Hyperlink.Address = sourceCell.Hyperlink.Address;
            }
        }

        /// <summary>
        /// Copys the style.
        /// </summary>
        /// <param name="sourceCell">The source cell.</param>
        /// <param name="targetCell">The target cell.</param>
        protected void CopyStyle(ICell sourceCell, ICell targetCell)
        {
            // Without a source style the target cell keeps whatever style it has.
            if (sourceCell.CellStyle == null)
            {
                return;
            }

            // Target index is source index plus target style count minus source style count.
            // Example: the source has 20 styles and the target had 15 before appending 20 copies,
            // so 35 now; source style 4 maps to 4 + 35 - 20 = 19, which is 15 + 4, its copy. The
            // sum is cast to short before use.
            targetCell.CellStyle =
                targetCell.Sheet.Workbook.GetCellStyleAt(
                    (int)(short)
                    (sourceCell.CellStyle.Index + targetCell.Sheet.Workbook.NumCellStyles -
                     sourceCell.Sheet.Workbook.NumCellStyles));
        }

        /// <summary>
        /// Copys the style.
        /// </summary>
        /// <param name="sourceColumn">The source column.</param>
        /// <param name="targetColumn">The target column.</param>
        protected void CopyColumnStyle(IColumn sourceColumn, IColumn targetColumn)
        {
            if (sourceColumn.ColumnStyle == null)
            {
                return;
            }

            // Uses the same shift as CopyStyle: source index plus target style count minus source
            // style count.
            targetColumn.ColumnStyle =
                targetColumn.Sheet.Workbook.GetCellStyleAt(
                    (int)(short)
                    (sourceColumn.ColumnStyle.Index + targetColumn.Sheet.Workbook.NumCellStyles -
                     sourceColumn.Sheet.Workbook.NumCellStyles));
        }

        /// <summary>
        /// Gets the cell range should be merged.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        /// <param name="rowIndex">The row index.</param>
        /// <param name="columnIndex">The column index.</param>
        /// <returns></returns>
        protected CellRangeAddress GetMergedRegion(ISheet sheet, int rowIndex, short columnIndex)
        {
            // Regions are checked in sheet order and the first one containing the cell is
            // returned; null means the cell is not merged.
            for (int regionIndex = vnhvdu.yspvfk(0); regionIndex < sheet.NumMergedRegions; regionIndex += vnhvdu.yspvfk(1))
            {
                CellRangeAddress cellRangeAddress = sheet.GetMergedRegion(regionIndex);
                if (cellRangeAddress.IsInRange(rowIndex, columnIndex))
                {
                    return cellRangeAddress;
                }
            }

            return null;
        }

        /// <summary>
        /// Internals the add cell should be merged.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="list">The list.</param>
        protected bool IsNewMergedRegion(CellRangeAddress address, List<CellRangeAddress> list)
        {
            // Two regions count as the same only if all four bounds match, so overlapping regions
            // with different bounds are both kept.
            return !list.Any(existing => existing.FirstColumn == address.FirstColumn &&
                existing.LastColumn == address.LastColumn && existing.FirstRow == address.FirstRow && existing.LastRow == address.LastRow);
        }

        private void AdjustDate1904(ICell sourceCell, ICell targetCell)
        {
            IWorkbook sourceWorkbook = sourceCell.Sheet.Workbook;
            IWorkbook targetWorkbook = targetCell.Sheet.Workbook;

            if (sourceWorkbook is XSSFWorkbook)
            {
                if (targetWorkbook is XSSFWorkbook)
                {
                    bool sourceIs1904 = ((XSSFWorkbook)sourceWorkbook).IsDate1904();
                    bool targetIs1904 = ((XSSFWorkbook)targetWorkbook).IsDate1904();
                    if (sourceIs1904 != targetIs1904)
                    {
                        if (sourceIs1904)
                        {
                            targetCell.SetCellValue(targetCell.NumericCellValue + vnhvdu.yspvfn(1));
                        }
                        else
                        {
                            targetCell.SetCellValue(targetCell.NumericCellValue - vnhvdu.yspvfn(1));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles HSSF targets: it keeps the workbook as given and copies the palette, fonts and
    /// styles so that the index shifts in the base class line up.
    /// </summary>
    internal class HssfWorkbookConverter : WorkbookConverter
    {
        /// <summary>
        /// Maps a source palette index to a target index; it starts with vnhvdu.yspvfk(0) and
        /// vnhvdu.yspvfk(16) mapped to themselves, CopyPalette adds entries, and any missing key
        /// makes lookups fall back to vnhvdu.yspvfk(0).
        /// </summary>
        private readonly Dictionary<short, short> colorIndexMap;

        /// <summary>
        /// Caches format string to target format index for the life of the instance, so the indices
        /// are only right for the target workbook they were first created in.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;


        internal HssfWorkbookConverter()
        {
            colorIndexMap = new Dictionary<short, short>()
            {
                { (short) vnhvdu.yspvfk(0), (short) vnhvdu.yspvfk(0) },
                { (short)vnhvdu.yspvfk(16), (short)vnhvdu.yspvfk(16)}
            };

            dataFormatCache = new Dictionary<string, short>();
        }

        /// <summary>
        /// Internals the convert workbook.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        internal override IWorkbook ConvertWorkbook(IWorkbook workbook)
        {
            // HSSF workbooks need no conversion, so the input object is returned as is.
            return workbook;
        }

        internal override void ConvertRange(ISheet sheetFrom, ISheet sheetTo, IronXL.Range rangeFrom, vnhuqg targetPosition)
        {
            // Within one workbook the style index shift is zero, so styles are reused directly and
            // no settings, fonts or styles are copied again.
            if (sheetFrom.Workbook != sheetTo.Workbook)
            {
                CopySheetSettings(sheetFrom, sheetTo);
            }
            CopyRangeData(rangeFrom, targetPosition, sheetTo);
        }

        protected override void CopyFont(IFont fontFrom, IFont fontTo, IWorkbook workbookFrom, IWorkbook workbookTo)
        {
            fontTo.Charset = fontFrom.Charset;
            // Font colors go through colorIndexMap, so a color CopyPalette did not map becomes
            // vnhvdu.yspvfk(0).
            fontTo.Color = (short)(colorIndexMap.ContainsKey(fontFrom.Color) ? colorIndexMap[fontFrom.Color] : vnhvdu.yspvfk(0));
            fontTo.FontHeightInPoints = fontFrom.FontHeightInPoints;
            fontTo.FontName = fontFrom.FontName;
            fontTo.IsBold = fontFrom.IsBold;
            fontTo.IsItalic = fontFrom.IsItalic;
            fontTo.IsStrikeout = fontFrom.IsStrikeout;
            fontTo.Underline = fontFrom.Underline;
        }

        /// <summary>
        /// Copies the document properties.
        /// </summary>
        /// <param name="sourceWorkbook">The workbook from.</param>
        /// <param name="targetWorkbookFrom">The workbook to.</param>
        internal override void CopyDocumentProperties(IWorkbook sourceWorkbook, IWorkbook targetWorkbookFrom)
        {
            // Both workbooks are cast with as and wrapped in vnhupi, and each property is then
            // copied one to one from source to target.
            HSSFWorkbook targetWorkbook = targetWorkbookFrom as HSSFWorkbook;
            vnhupi documentPropertiesFrom = new vnhupi(sourceWorkbook as HSSFWorkbook);
            vnhupi documentPropertiesTo = new vnhupi(targetWorkbook);
            documentPropertiesTo.Author = documentPropertiesFrom.Author;
            documentPropertiesTo.Title = documentPropertiesFrom.Title;
            documentPropertiesTo.Subject = documentPropertiesFrom.Subject;
            documentPropertiesTo.Category = documentPropertiesFrom.Category;
            documentPropertiesTo.Created = documentPropertiesFrom.Created;
            documentPropertiesTo.Keywords = documentPropertiesFrom.Keywords;
            documentPropertiesTo.Modified = documentPropertiesFrom.Modified;
            documentPropertiesTo.LastPrinted = documentPropertiesFrom.LastPrinted;
            documentPropertiesTo.Comments = documentPropertiesFrom.Comments;
            documentPropertiesTo.ApplicationName = documentPropertiesFrom.ApplicationName;
            documentPropertiesTo.Company = documentPropertiesFrom.Company;
            documentPropertiesTo.Manager = documentPropertiesFrom.Manager;
            documentPropertiesTo.Template = documentPropertiesFrom.Template;
        }

        /// <summary>
        /// Copys the print settings.
        /// </summary>
        /// <param name="sheetFrom">The sheet from.</param>
        /// <param name="sheetTo">The sheet to.</param>
        protected override void CopySheetSettings(ISheet sheetFrom, ISheet sheetTo)
        {
            // Base settings come first, then the palette, so colorIndexMap is filled before the
            // fonts and styles below look up colors in it.
            base.CopySheetSettings(sheetFrom, sheetTo);

            CopyPalette(sheetFrom as HSSFSheet, sheetTo.Workbook as HSSFWorkbook);

            // One target font is created per source font, in source order, which keeps the font
            // index shift in CopyCellStyle valid.
            for (short fontIndex = (short)vnhvdu.yspvfk(0); fontIndex < sheetFrom.Workbook.NumberOfFonts; fontIndex = (short)(fontIndex + vnhvdu.yspvfk(1)))
            {
                CopyFont(sheetFrom.Workbook.GetFontAt(fontIndex), sheetTo.Workbook.CreateFont(), sheetFrom.Workbook, sheetTo.Workbook);
            }

            // When the source has more than vnhvdu.yspvfk(7) fonts, one further font is read at
            // index NumberOfFonts; CopyCellStyle uses the same threshold when it bumps font
            // indices.
            if (sheetFrom.Workbook.NumberOfFonts > vnhvdu.yspvfk(7))
            {
                CopyFont(sheetFrom.Workbook.GetFontAt(sheetFrom.Workbook.NumberOfFonts), sheetTo.Workbook.CreateFont(),
                    sheetFrom.Workbook, sheetTo.Workbook);
            }

            // Every source style is appended in order, so source style n becomes target style (old
            // target count + n), which is what CopyStyle expects.
            for (short styleIndex = (short)vnhvdu.yspvfk(0); styleIndex < sheetFrom.Workbook.NumCellStyles; styleIndex = (short)(styleIndex + vnhvdu.yspvfk(1)))
            {
                CopyCellStyle(sheetFrom.Workbook.GetCellStyleAt(styleIndex), sheetTo.Workbook.CreateCellStyle(), sheetFrom.Workbook,
                    sheetTo.Workbook);
            }
        }

        /// <summary>
        /// Copys the style.
        /// </summary>
        /// <param name="cellStyleFrom">The cell style from.</param>
        /// <param name="cellStyleTo">The cell style to.</param>
        /// <param name="workbookFrom">The workbook from.</param>
        /// <param name="workbookTo">The workbook to.</param>
        protected override void CopyCellStyle(ICellStyle cellStyleFrom, ICellStyle cellStyleTo, IWorkbook workbookFrom, IWorkbook workbookTo)
        {
            cellStyleTo.Alignment = cellStyleFrom.Alignment;
            cellStyleTo.BorderBottom = cellStyleFrom.BorderBottom;
            cellStyleTo.BorderDiagonal = cellStyleFrom.BorderDiagonal;
            cellStyleTo.BorderDiagonalColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.BorderDiagonalColor) ? colorIndexMap[cellStyleFrom.BorderDiagonalColor] : vnhvdu.yspvfk(0));
            cellStyleTo.BorderDiagonalLineStyle = cellStyleFrom.BorderDiagonalLineStyle;
            cellStyleTo.BorderLeft = cellStyleFrom.BorderLeft;
            cellStyleTo.BorderRight = cellStyleFrom.BorderRight;
            cellStyleTo.BorderTop = cellStyleFrom.BorderTop;
            // The format is carried by its string, not its index, because format indices differ
            // between workbooks.
            string randomString = cellStyleFrom.GetDataFormatString();

            if (dataFormatCache.ContainsKey(randomString))
            {
                cellStyleTo.DataFormat = dataFormatCache[randomString];
            }
            else
            {
                // GetFormat gives back the target index for the string, and the cache then skips
                // this lookup for later styles that use the same string.
                short format = workbookTo.CreateDataFormat().GetFormat(randomString);
                cellStyleTo.DataFormat = format;
                dataFormatCache.Add(randomString, format);
            }

            cellStyleTo.FillForegroundColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.FillForegroundColor) ? colorIndexMap[cellStyleFrom.FillForegroundColor] : vnhvdu.yspvfk(0));
            cellStyleTo.FillBackgroundColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.FillBackgroundColor) ? colorIndexMap[cellStyleFrom.FillBackgroundColor] : vnhvdu.yspvfk(0));
            cellStyleTo.FillPattern = cellStyleFrom.FillPattern;
            cellStyleTo.Indention = cellStyleFrom.Indention;
            cellStyleTo.IsHidden = cellStyleFrom.IsHidden;
            cellStyleTo.IsLocked = cellStyleFrom.IsLocked;
            cellStyleTo.BottomBorderColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.BottomBorderColor) ? colorIndexMap[cellStyleFrom.BottomBorderColor] : vnhvdu.yspvfk(0));
            cellStyleTo.TopBorderColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.TopBorderColor) ? colorIndexMap[cellStyleFrom.TopBorderColor] : vnhvdu.yspvfk(0));
            cellStyleTo.LeftBorderColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.LeftBorderColor) ? colorIndexMap[cellStyleFrom.LeftBorderColor] : vnhvdu.yspvfk(0));
            cellStyleTo.RightBorderColor = (short)(colorIndexMap.ContainsKey(cellStyleFrom.RightBorderColor) ? colorIndexMap[cellStyleFrom.RightBorderColor] : vnhvdu.yspvfk(0));
            cellStyleTo.Rotation = cellStyleFrom.Rotation;
            cellStyleTo.ShrinkToFit = cellStyleFrom.ShrinkToFit;
            cellStyleTo.VerticalAlignment = cellStyleFrom.VerticalAlignment;
            cellStyleTo.WrapText = cellStyleFrom.WrapText;

            // Like styles, fonts are found by index shift. Example: source font 3 with 8 source
            // fonts and 13 target fonts gives 3 + 13 - 8 = 8; if 3 is below vnhvdu.yspvfk(7) and 8
            // is not, it becomes 9.
            short sourceFontIdx = cellStyleFrom.GetFont(workbookFrom).Index;

            // Check Index
            int targetFontIdx = sourceFontIdx + workbookTo.NumberOfFonts - workbookFrom.NumberOfFonts;

            if (sourceFontIdx < vnhvdu.yspvfk(7) && targetFontIdx >= vnhvdu.yspvfk(7))
            {
                targetFontIdx += vnhvdu.yspvfk(1);
            }

            // The computed index is cast to short before the target font is fetched.
            cellStyleTo.SetFont(workbookTo.GetFontAt((short)targetFontIdx));
        }

        /// <summary>
        /// Maps each color index used by the source sheet to a target palette index, first by
        /// finding a target entry with matching color bytes, otherwise by writing the color into a
        /// slot not yet in use.
        /// </summary>
        protected void CopyPalette(HSSFSheet sheetFrom, HSSFWorkbook workbookTo)
        {
            HSSFWorkbook sourceWorkbook = sheetFrom.Workbook as HSSFWorkbook;
            // vnhupt.uljrkd gives the indices to map and vnhupt.uljrkc gives the target indices
            // already in use; the latter set grows as slots are taken.
            HashSet<short> sourceColors = vnhupt.uljrkd(sheetFrom);
            HashSet<short> usedTargetColors = vnhupt.uljrkc(workbookTo);
            foreach (short sourceColorIndex in sourceColors)
            {
                byte[] color = sourceWorkbook.Workbook.CustomPalette.GetColor(sourceColorIndex);
                // An index with no custom palette entry is skipped and stays unmapped unless it
                // was seeded in the constructor.
                if (color != null)
                {
                    bool mapped = (byte)vnhvdu.yspvfk(0) != 0;

                    // Target entries are scanned from vnhvdu.yspvfk(32) for NumColors entries, and
                    // each is compared on the bytes at positions vnhvdu.yspvfk(0), (1) and (5).
                    for (short i = (short)vnhvdu.yspvfk(32); i < workbookTo.Workbook.CustomPalette.NumColors + vnhvdu.yspvfk(32); i++)
                    {
                        byte[] targetColor = workbookTo.Workbook.CustomPalette.GetColor(i);
                        if (color[vnhvdu.yspvfk(0)] == targetColor[vnhvdu.yspvfk(0)] && color[vnhvdu.yspvfk(1)] == targetColor[vnhvdu.yspvfk(1)] && color[vnhvdu.yspvfk(5)] == targetColor[vnhvdu.yspvfk(5)])
                        {
                            mapped = (byte)vnhvdu.yspvfk(1) != 0;
                            // A source index that is mapped again takes the latest mapping.
                            colorIndexMap[sourceColorIndex] = i;
                            // Marking the match as used keeps the fallback loop from overwriting
                            // that slot for a later color.
                            usedTargetColors.Add(i);
                            break;
                        }
                    }

                    if (!mapped)
                    {
                        // Fallback: the color is written into the first slot in the range that is
                        // not in usedTargetColors, and that slot is then marked as used.
                        for (short i = (short)vnhvdu.yspvfk(32); i < vnhvdu.yspvfk(16); i++)
                        {
                            if (!usedTargetColors.Contains(i))
                            {
                                workbookTo.Workbook.CustomPalette.SetColor(i, color[vnhvdu.yspvfk(0)], color[vnhvdu.yspvfk(1)], color[vnhvdu.yspvfk(5)]);
                                usedTargetColors.Add(i);
                                colorIndexMap[sourceColorIndex] = i;
                                mapped = (byte)vnhvdu.yspvfk(1) != 0;
                                break;
                            }
                        }

                        if (!mapped)
                        {
                            // When no slot is found only a warning is logged; the index stays
                            // unmapped, so fonts and styles using it get the colorIndexMap
                            // fallback.
                            Logger.Log(vnhvdu.yspvfh(2832), ConsoleColor.Yellow);
                        }
                    }
                }
            }
        }
    }
}
