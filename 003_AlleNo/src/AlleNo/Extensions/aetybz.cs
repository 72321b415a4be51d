/*
 * Converts a binary HSSF workbook into a new XLSX (XSSF) workbook by overriding the copy steps of
 * aetybx. kvbkbn creates the target, adds a sheet with the same name for each source sheet and
 * passes each pair to the base konspw, then copies document properties. kvbkbs appends every
 * source font to the target before any cell style, because kvbkbr finds a style's font by
 * offsetting its source index against the target font count. Palette-indexed colors are turned
 * into RGB through the palette taken in the constructor, so that palette must come from the
 * workbook being converted.
 */
using System;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
namespace AlleNo.Extensions
{
    internal class aetybz : aetybx
    {
        /// <summary>
        /// Maps a data format string to the format id already registered in the target, so each
        /// distinct string is registered once. The ids only hold for the one target workbook this
        /// instance writes to.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;
        /// <summary>
        /// Custom palette of the HSSF workbook given to the constructor. Every indexed font or
        /// style color is looked up here to get its RGB value.
        /// </summary>
        private readonly HSSFPalette palette;
        internal aetybz(HSSFWorkbook workbook)
        {
            dataFormatCache = new Dictionary<string, short>();
            palette = workbook.GetCustomPalette();
        }
        /// <summary>
        /// Builds a fresh XSSF workbook with sheets in the source's order, copies each sheet
        /// through konspw, then copies document properties. Source sheets are cast to HSSFSheet, so
        /// any other workbook type throws InvalidCastException.
        /// </summary>
        internal override IWorkbook kvbkbn(IWorkbook sourceWorkbook)
        {
            XSSFWorkbook targetWorkbook = new XSSFWorkbook();
            for (int i = aetypt.alufbp(0); i < sourceWorkbook.NumberOfSheets; i += aetypt.alufbp(1))
            {
                XSSFSheet targetSheet = (XSSFSheet)targetWorkbook.CreateSheet(sourceWorkbook.GetSheetAt(i).SheetName);
                HSSFSheet sourceSheet = (HSSFSheet)sourceWorkbook.GetSheetAt(i);
                konspw(sourceSheet, targetSheet);
            }
            kvbkbp(sourceWorkbook, targetWorkbook);
            return targetWorkbook;
        }
        /// <summary>
        /// The HSSF color index becomes an RGB XSSFColor through the palette. When the palette has
        /// no entry for that index, the target font keeps its default color.
        /// </summary>
        protected override void kvbkbq(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetFont.Charset = sourceFont.Charset;
            HSSFColor fontColor = palette.GetColor(sourceFont.Color);
            if (fontColor != null)
            {
                XSSFColor newColor = new XSSFColor(fontColor.RGB);
                ((XSSFFont)targetFont).SetColor(newColor);
            }
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
            targetFont.TypeOffset = sourceFont.TypeOffset;
        }
        /// <summary>
        /// Copies nine document summary properties, read through aetybg from the HSSF source and
        /// written through aetybi to the XSSF target.
        /// </summary>
        internal override void kvbkbp(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFWorkbook hssfWorkbook = sourceWorkbook as HSSFWorkbook;
            XSSFWorkbook xssfWorkbook = targetWorkbook as XSSFWorkbook;
            aetybg sourceProperties = new aetybg(hssfWorkbook);
            aetybi targetProperties = new aetybi(xssfWorkbook);
            targetProperties.Author = sourceProperties.Author;
            targetProperties.Title = sourceProperties.Title;
            targetProperties.Subject = sourceProperties.Subject;
            targetProperties.Category = sourceProperties.Category;
            targetProperties.Created = sourceProperties.Created;
            targetProperties.Keywords = sourceProperties.Keywords;
            targetProperties.Modified = sourceProperties.Modified;
            targetProperties.LastPrinted = sourceProperties.LastPrinted;
            targetProperties.Comments = sourceProperties.Comments;
        }
        /// <summary>
        /// Each HSSF color index (diagonal, fill background and foreground, and the four borders)
        /// is resolved through the palette and set as RGB. A color is skipped when the palette
        /// returns null, and enum and flag properties are copied directly.
        /// </summary>
        protected override void kvbkbr(ICellStyle sourceCellStyle, ICellStyle targetCellStyle, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            XSSFCellStyle targetStyle = targetCellStyle as XSSFCellStyle;
            HSSFCellStyle sourceStyle = sourceCellStyle as HSSFCellStyle;
            targetStyle.Alignment = sourceStyle.Alignment;
            targetStyle.BorderBottom = sourceStyle.BorderBottom;
            targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
            HSSFColor diagonalColor = palette.GetColor(sourceStyle.BorderDiagonalColor);
            if (diagonalColor != null)
            {
                XSSFColor newDiagonalColor = new XSSFColor(diagonalColor.RGB);
                targetStyle.SetDiagonalBorderColor(newDiagonalColor);
            }
            targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
            targetStyle.BorderLeft = sourceStyle.BorderLeft;
            targetStyle.BorderRight = sourceStyle.BorderRight;
            targetStyle.BorderTop = sourceStyle.BorderTop;
            // A format string seen before reuses its cached id. Otherwise GetFormat registers it
            // in the target and the id is cached, so a second style with the same string takes the
            // first branch.
            string dataFormat = sourceStyle.GetDataFormatString();
            if (dataFormatCache.ContainsKey(dataFormat))
            {
                targetStyle.DataFormat = dataFormatCache[dataFormat];
            }
            else
            {
                short formatId = targetWorkbook.CreateDataFormat().GetFormat(dataFormat);
                targetStyle.DataFormat = formatId;
                dataFormatCache.Add(dataFormat, formatId);
            }
            HSSFColor backgroundColor = palette.GetColor(sourceStyle.FillBackgroundColor);
            if (backgroundColor != null)
            {
                XSSFColor newBackgroundColor = new XSSFColor(backgroundColor.RGB);
                targetStyle.SetFillBackgroundColor(newBackgroundColor);
            }
            HSSFColor foregroundColor = palette.GetColor(sourceStyle.FillForegroundColor);
            if (foregroundColor != null)
            {
                XSSFColor newForegroundColor = new XSSFColor(foregroundColor.RGB);
                targetStyle.SetFillForegroundColor(newForegroundColor);
            }
            targetStyle.FillPattern = sourceStyle.FillPattern;
            targetStyle.Indention = sourceStyle.Indention;
            targetStyle.IsHidden = sourceStyle.IsHidden;
            targetStyle.IsLocked = sourceStyle.IsLocked;
            HSSFColor bottomColor = palette.GetColor(sourceStyle.BottomBorderColor);
            if (bottomColor != null)
            {
                XSSFColor newBottomColor = new XSSFColor(bottomColor.RGB);
                targetStyle.SetBottomBorderColor(newBottomColor);
            }
            HSSFColor topColor = palette.GetColor(sourceStyle.TopBorderColor);
            if (topColor != null)
            {
                XSSFColor newTopColor = new XSSFColor(topColor.RGB);
                targetStyle.SetTopBorderColor(newTopColor);
            }
            HSSFColor leftColor = palette.GetColor(sourceStyle.LeftBorderColor);
            if (leftColor != null)
            {
                XSSFColor newLeftColor = new XSSFColor(leftColor.RGB);
                targetStyle.SetLeftBorderColor(newLeftColor);
            }
            HSSFColor rightColor = palette.GetColor(sourceStyle.RightBorderColor);
            if (rightColor != null)
            {
                XSSFColor newRightColor = new XSSFColor(rightColor.RGB);
                targetStyle.SetRightBorderColor(newRightColor);
            }
            targetStyle.Rotation = sourceStyle.Rotation;
            targetStyle.ShrinkToFit = sourceStyle.ShrinkToFit;
            targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
            targetStyle.WrapText = sourceStyle.WrapText;
            // Fonts copied by kvbkbs sit after the target's earlier fonts, so a source index
            // shifts by the count difference. Example: the target had 4 fonts and the source has
            // 6, so the target now has 10. Source font 2 maps to 2 + 10 - 6 = 6, the third
            // appended font.
            int fontIndex = sourceStyle.GetFont(sourceWorkbook).Index + targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts;
            // Past the alufbp(7) font count, kvbkbs appends one extra font, which raises the
            // target count. Subtracting the alufbp(1) step keeps the index aligned with that extra
            // font.
            if (sourceWorkbook.NumberOfFonts > aetypt.alufbp(7))
            {
                fontIndex -= aetypt.alufbp(1);
            }
            targetStyle.SetFont(targetWorkbook.GetFontAt((short)fontIndex));
        }
        /// <summary>
        /// Copies the sheet through the base, then appends all source fonts and then all source
        /// cell styles to the target workbook. Fonts must come first for kvbkbr's index arithmetic,
        /// and every call appends a full set again.
        /// </summary>
        protected override void kvbkbs(ISheet sourceSheet, ISheet targetSheet)
        {
            base.kvbkbs(sourceSheet, targetSheet);
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumberOfFonts; i = (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbq(sourceSheet.Workbook.GetFontAt(i), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            // An extra font, read at the index equal to the source font count, is appended as
            // well. kvbkbr's matching adjustment depends on this step.
            if (sourceSheet.Workbook.NumberOfFonts > aetypt.alufbp(7))
            {
                this.kvbkbq(sourceSheet.Workbook.GetFontAt(sourceSheet.Workbook.NumberOfFonts), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            for (short i = (short)aetypt.alufbp(0); i < sourceSheet.Workbook.NumCellStyles; i = (short)(i + aetypt.alufbp(1)))
            {
                this.kvbkbr(sourceSheet.Workbook.GetCellStyleAt(i), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
            }
        }
    }
}
