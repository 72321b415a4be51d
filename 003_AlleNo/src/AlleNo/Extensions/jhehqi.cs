/*
 * Converts a binary HSSF workbook into a new OOXML XSSF workbook, carrying over sheets, fonts,
 * cell styles and document properties. vriqok creates one XSSF sheet per source sheet, hands each
 * pair to the inherited qhmoec, and then copies the document properties with vriqom. vriqop
 * appends one target font for each source font and then one target style for each source style.
 * That order matters because vriqoo finds each font by its offset from the end of the target's
 * font list. Palette-indexed colors are turned into RGB through the palette taken in the
 * constructor, and data format strings are cached per instance.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using ColorType = NPOI.HSSF.Util.HSSFColor;
using CellType = NPOI.SS.UserModel.CellType;
using IronXL;


namespace AlleNo.Extensions
{
    internal class jhehqi : AlleNo.Extensions.jhehqg
    {
        /// <summary>
        /// Maps a source data format string to the format index already created for it in the
        /// target workbook, so a format shared by many styles is registered only once; entries live
        /// as long as the instance.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;
        /// <summary>
        /// Custom palette of the HSSF workbook given to the constructor; every source color index
        /// read in vriqon and vriqoo is resolved to RGB here, so it has to be the palette of the
        /// workbook being converted.
        /// </summary>
        private readonly HSSFPalette palette;

        internal jhehqi(HSSFWorkbook hssfWorkbook)
        {
            dataFormatCache = new Dictionary<string, short>();
            palette = hssfWorkbook.GetCustomPalette();
        }

        /// <summary>
        /// Builds a fresh XSSFWorkbook instead of changing the source; the source has to be HSSF,
        /// because each sheet is cast to HSSFSheet and a wrong type makes the cast throw.
        /// </summary>
        internal override IWorkbook vriqok(IWorkbook sourceWorkbook)
        {
            XSSFWorkbook newWorkbook = new XSSFWorkbook();
            for (int i = jheidn.nbvwjx(0); i < sourceWorkbook.NumberOfSheets; i += jheidn.nbvwjx(1))
            {
                // Target sheets are created in source order under the same names, so sheet
                // positions match between the two workbooks.
                XSSFSheet newSheet = (XSSFSheet)newWorkbook.CreateSheet(sourceWorkbook.GetSheetAt(i).SheetName);
                HSSFSheet hssfSheet = (HSSFSheet)sourceWorkbook.GetSheetAt(i);
                qhmoec(hssfSheet, newSheet);
            }

            vriqom(sourceWorkbook, newWorkbook);

            return newWorkbook;
        }

        /// <summary>
        /// An HSSF font color is only a palette index, so it is looked up in the palette and set as
        /// an RGB XSSFColor; if the palette has no entry for that index, the target font keeps the
        /// color CreateFont gave it.
        /// </summary>
        protected override void vriqon(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            targetFont.Charset = sourceFont.Charset;
            ColorType oldColor = palette.GetColor(sourceFont.Color);
            if (oldColor != null)
            {
                XSSFColor newColor = new XSSFColor(oldColor.RGB);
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
        /// Reads the summary fields through the HSSF property wrapper and writes them through the
        /// XSSF one; both casts use as, so a workbook of the wrong kind reaches the wrapper as
        /// null.
        /// </summary>
        internal override void vriqom(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFWorkbook headerSourceWorkbook = sourceWorkbook as HSSFWorkbook;
            XSSFWorkbook headerTargetWorkbook = targetWorkbook as XSSFWorkbook;
            jhehpp sourceHeader = new jhehpp(headerSourceWorkbook);
            jhehpr targetHeader = new jhehpr(headerTargetWorkbook);
            targetHeader.Author = sourceHeader.Author;
            targetHeader.Title = sourceHeader.Title;
            targetHeader.Subject = sourceHeader.Subject;
            targetHeader.Category = sourceHeader.Category;
            targetHeader.Created = sourceHeader.Created;
            targetHeader.Keywords = sourceHeader.Keywords;
            targetHeader.Modified = sourceHeader.Modified;
            targetHeader.LastPrinted = sourceHeader.LastPrinted;
            targetHeader.Comments = sourceHeader.Comments;
        }

        /// <summary>
        /// Copies one HSSF style onto a freshly created XSSF style field by field; each
        /// palette-indexed color is turned into an RGB XSSFColor and is skipped when the palette
        /// has no entry, which leaves the target default in place.
        /// </summary>
        protected override void vriqoo(ICellStyle sourceCellStyle, ICellStyle targetCellStyle, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            XSSFCellStyle newCellStyle = targetCellStyle as XSSFCellStyle;
            HSSFCellStyle oldCellStyle = sourceCellStyle as HSSFCellStyle;

            newCellStyle.Alignment = oldCellStyle.Alignment;
            newCellStyle.BorderBottom = oldCellStyle.BorderBottom;
            newCellStyle.BorderDiagonal = oldCellStyle.BorderDiagonal;

            ColorType diagonalColor = palette.GetColor(oldCellStyle.BorderDiagonalColor);
            if (diagonalColor != null)
            {
                XSSFColor newcolor = new XSSFColor(diagonalColor.RGB);
                newCellStyle.SetDiagonalBorderColor(newcolor);
            }

            newCellStyle.BorderDiagonalLineStyle = oldCellStyle.BorderDiagonalLineStyle;
            newCellStyle.BorderLeft = oldCellStyle.BorderLeft;
            newCellStyle.BorderRight = oldCellStyle.BorderRight;
            newCellStyle.BorderTop = oldCellStyle.BorderTop;

            // カスタム書式
            string dataFormatStr = oldCellStyle.GetDataFormatString();
            // Example: if two styles both use the format "0.00", the first one creates it in the
            // target and stores its index, and the second one reuses that stored index.
            if (dataFormatCache.ContainsKey(dataFormatStr))
            {
                newCellStyle.DataFormat = dataFormatCache[dataFormatStr];
            }
            else
            {
                var newFormat = targetWorkBook.CreateDataFormat().GetFormat(dataFormatStr);
                newCellStyle.DataFormat = newFormat;
                dataFormatCache.Add(dataFormatStr, newFormat);
            }

            ColorType bgcolor = palette.GetColor(oldCellStyle.FillBackgroundColor);
            if (bgcolor != null)
            {
                XSSFColor bgnewcolor = new XSSFColor(bgcolor.RGB);
                newCellStyle.SetFillBackgroundColor(bgnewcolor);
            }
            ColorType fgcolor = palette.GetColor(oldCellStyle.FillForegroundColor);
            if (fgcolor != null)
            {
                XSSFColor fgnewcolor = new XSSFColor(fgcolor.RGB);
                newCellStyle.SetFillForegroundColor(fgnewcolor);
            }

            newCellStyle.FillPattern = oldCellStyle.FillPattern;
            newCellStyle.Indention = oldCellStyle.Indention;
            newCellStyle.IsHidden = oldCellStyle.IsHidden;
            newCellStyle.IsLocked = oldCellStyle.IsLocked;

            ColorType bottomBordercolor = palette.GetColor(oldCellStyle.BottomBorderColor);
            if (bottomBordercolor != null)
            {
                XSSFColor bottomBorderNewcolor = new XSSFColor(bottomBordercolor.RGB);
                newCellStyle.SetBottomBorderColor(bottomBorderNewcolor);
            }
            ColorType topBordercolor = palette.GetColor(oldCellStyle.TopBorderColor);
            if (topBordercolor != null)
            {
                XSSFColor topBorderNewcolor = new XSSFColor(topBordercolor.RGB);
                newCellStyle.SetTopBorderColor(topBorderNewcolor);
            }
            ColorType leftBordercolor = palette.GetColor(oldCellStyle.LeftBorderColor);
            if (leftBordercolor != null)
            {
                XSSFColor leftBorderNewcolor = new XSSFColor(leftBordercolor.RGB);
                newCellStyle.SetLeftBorderColor(leftBorderNewcolor);
            }
            ColorType rightBordercolor = palette.GetColor(oldCellStyle.RightBorderColor);
            if (rightBordercolor != null)
            {
                XSSFColor rightBorderNewcolor = new XSSFColor(rightBordercolor.RGB);
                newCellStyle.SetRightBorderColor(rightBorderNewcolor);
            }

            newCellStyle.Rotation = oldCellStyle.Rotation;
            newCellStyle.ShrinkToFit = oldCellStyle.ShrinkToFit;
            newCellStyle.VerticalAlignment = oldCellStyle.VerticalAlignment;
            newCellStyle.WrapText = oldCellStyle.WrapText;

            // The font is found by offset, because vriqop appends one target font per source font
            // in the same order. Example: the source has 4 fonts and the target had 1 before
            // copying, so 5 after; source font 2 maps to 2 + 5 − 4 = 3.
            int temporaryIndex = oldCellStyle.GetFont(sourceWorkBook).Index + targetWorkBook.NumberOfFonts - sourceWorkBook.NumberOfFonts;
            // When the source has more than jheidn.nbvwjx(7) fonts, the index is moved down by
            // jheidn.nbvwjx(1); this pairs with the extra font that vriqop appends under the same
            // condition.
            if (sourceWorkBook.NumberOfFonts > jheidn.nbvwjx(7))
            {
                temporaryIndex -= jheidn.nbvwjx(1);
            }

            newCellStyle.SetFont(targetWorkBook.GetFontAt((short)temporaryIndex));
        }

        /// <summary>
        /// Fonts are appended before styles because vriqoo looks up each target font by its
        /// position, which exists only after this first loop has run.
        /// </summary>
        protected override void vriqop(ISheet sourceSheet, ISheet targetSheet)
        {
            base.vriqop(sourceSheet, targetSheet);
            for (short layer = Convert.ToInt16(jheidn.nbvwjx(0)); layer < sourceSheet.Workbook.NumberOfFonts; layer = (short)(layer + jheidn.nbvwjx(1)))
            {
                vriqon(sourceSheet.Workbook.GetFontAt(layer), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            if (sourceSheet.Workbook.NumberOfFonts > jheidn.nbvwjx(7))
            {
                vriqon(sourceSheet.Workbook.GetFontAt(sourceSheet.Workbook.NumberOfFonts), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            // Each source style gets a new target style in source order, so every source style
            // index maps to a target style at a fixed offset.
            for (short i = Convert.ToInt16(jheidn.nbvwjx(0)); i < sourceSheet.Workbook.NumCellStyles; i = (short)(i + jheidn.nbvwjx(1)))
            {
                vriqoo(sourceSheet.Workbook.GetCellStyleAt(i), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
            }
        }
    }
}
