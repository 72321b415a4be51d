/*
 * Converts an OOXML XSSF workbook into a new binary HSSF workbook, copying sheets, fonts, cell
 * styles and document properties. HSSF colors are palette indexes, so ToPaletteIndex turns each
 * XSSF color into an index in the target palette. It reuses an entry with the same RGB or writes
 * the color into a free slot of a fixed range. The palette and the set of used slots are shared
 * state, and vriqok points them at the new workbook before any sheet is copied. vriqop appends
 * fonts before styles so that vriqoo can find fonts by offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using ColorType = NPOI.HSSF.Util.HSSFColor;
using CellType = NPOI.SS.UserModel.CellType;
using IronXL;
using FontUnderlineType = NPOI.SS.UserModel.FontUnderlineType;


namespace AlleNo.Extensions
{
    internal class jhehqk : AlleNo.Extensions.jhehqg
    {
        // 同じ書式が多いとき、時間削減のためにハッシュを使用
        private readonly Dictionary<string, short> dataFormatCache;
        /// <summary>
        /// Palette slots already taken; ToPaletteIndex reads and extends this set and writes only
        /// into slots outside it.
        /// </summary>
        private HashSet<short> usedColorIndexes;
        /// <summary>
        /// Palette that ToPaletteIndex searches and writes into; it has to belong to the workbook
        /// receiving the styles, which is why vriqok replaces it.
        /// </summary>
        private HSSFPalette palette;

        internal jhehqk(HSSFWorkbook sourceWorkbook)
        {
            dataFormatCache = new Dictionary<string, short>();
            usedColorIndexes = jhehqa.ekpgek(sourceWorkbook);
            palette = sourceWorkbook.GetCustomPalette();
        }

        /// <summary>
        /// Leaves palette and usedColorIndexes unset; only vriqok fills them, so ToPaletteIndex
        /// cannot run on an instance built this way until vriqok has been called.
        /// </summary>
        internal jhehqk()
        {
            dataFormatCache = new Dictionary<string, short>();
        }

        internal override IWorkbook vriqok(IWorkbook sourceWorkbook)
        {
            HSSFWorkbook newWorkbook = new HSSFWorkbook();
            // Palette and used slots switch to the new workbook before the sheets are copied,
            // because copying styles writes colors into this palette.
            palette = newWorkbook.GetCustomPalette();
            usedColorIndexes = jhehqa.ekpgek(newWorkbook);
            for (int i = jheidn.nbvwjx(0); i < sourceWorkbook.NumberOfSheets; i += jheidn.nbvwjx(1))
            {
                HSSFSheet newSheet = (HSSFSheet)newWorkbook.CreateSheet(sourceWorkbook.GetSheetAt(i).SheetName);
                // The source has to be XSSF, because each sheet is cast to XSSFSheet and a wrong
                // type makes the cast throw.
                XSSFSheet xssfSheet = (XSSFSheet)sourceWorkbook.GetSheetAt(i);
                qhmoec(xssfSheet, newSheet);
            }

            vriqom(sourceWorkbook, newWorkbook);

            return newWorkbook;
        }

        protected override void vriqop(ISheet sourceSheet, ISheet targetSheet)
        {
            base.vriqop(sourceSheet, targetSheet);
            // Fonts come first because vriqoo maps each source font to a target font by its
            // position.
            for (short layer = Convert.ToInt16(jheidn.nbvwjx(0)); layer < sourceSheet.Workbook.NumberOfFonts; layer = (short)(layer + jheidn.nbvwjx(1)))
            {
                vriqon(sourceSheet.Workbook.GetFontAt(layer), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            for (short i = Convert.ToInt16(jheidn.nbvwjx(0)); i < sourceSheet.Workbook.NumCellStyles; i = (short)(i + jheidn.nbvwjx(1)))
            {
                vriqoo(sourceSheet.Workbook.GetCellStyleAt(i), targetSheet.Workbook.CreateCellStyle(), sourceSheet.Workbook, targetSheet.Workbook);
            }
        }

        /// <summary>
        /// The XSSF font color is reduced to a palette index; a font whose color has no RGB gets
        /// the fallback index that ToPaletteIndex returns.
        /// </summary>
        protected override void vriqon(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            targetFont.Charset = sourceFont.Charset;
            targetFont.Color = ToPaletteIndex((sourceFont as XSSFFont).GetXSSFColor());
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
        }

        /// <summary>
        /// Each color of the XSSF style is reduced to a palette index, and this may add new entries
        /// to the target palette as a side effect.
        /// </summary>
        protected override void vriqoo(ICellStyle sourceStyle, ICellStyle targetStyle, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            HSSFCellStyle targetCellStyle = targetStyle as HSSFCellStyle;
            XSSFCellStyle sourceCellStyle = sourceStyle as XSSFCellStyle;

            targetCellStyle.Alignment = sourceCellStyle.Alignment;
            targetCellStyle.BorderBottom = sourceCellStyle.BorderBottom;
            targetCellStyle.BorderDiagonal = sourceCellStyle.BorderDiagonal;

            targetCellStyle.BorderDiagonalColor = ToPaletteIndex(sourceCellStyle.DiagonalBorderXSSFColor);

            targetCellStyle.BorderDiagonalLineStyle = sourceCellStyle.BorderDiagonalLineStyle;
            targetCellStyle.BorderLeft = sourceCellStyle.BorderLeft;
            targetCellStyle.BorderRight = sourceCellStyle.BorderRight;
            targetCellStyle.BorderTop = sourceCellStyle.BorderTop;

            // データ同種書式
            string dataFormatStr = sourceCellStyle.GetDataFormatString();
            // Example: styles sharing the format "0.00" create it once; later styles take the
            // cached index.
            if (dataFormatCache.ContainsKey(dataFormatStr))
            {
                targetCellStyle.DataFormat = dataFormatCache[dataFormatStr];
            }
            else
            {
                var newFormat = targetWorkBook.CreateDataFormat().GetFormat(dataFormatStr);
                targetCellStyle.DataFormat = newFormat;
                dataFormatCache.Add(dataFormatStr, newFormat);
            }

            targetCellStyle.FillForegroundColor = ToPaletteIndex(sourceCellStyle.FillForegroundXSSFColor);
            targetCellStyle.FillBackgroundColor = ToPaletteIndex(sourceCellStyle.FillBackgroundXSSFColor);

            targetCellStyle.FillPattern = sourceCellStyle.FillPattern;
            targetCellStyle.Indention = sourceCellStyle.Indention;
            targetCellStyle.IsHidden = sourceCellStyle.IsHidden;
            targetCellStyle.IsLocked = sourceCellStyle.IsLocked;
            targetCellStyle.BottomBorderColor = ToPaletteIndex(sourceCellStyle.BottomBorderXSSFColor);
            targetCellStyle.TopBorderColor = ToPaletteIndex(sourceCellStyle.TopBorderXSSFColor);
            targetCellStyle.LeftBorderColor = ToPaletteIndex(sourceCellStyle.LeftBorderXSSFColor);
            targetCellStyle.RightBorderColor = ToPaletteIndex(sourceCellStyle.RightBorderXSSFColor);

            targetCellStyle.Rotation = sourceCellStyle.Rotation;
            targetCellStyle.ShrinkToFit = sourceCellStyle.ShrinkToFit;
            targetCellStyle.VerticalAlignment = sourceCellStyle.VerticalAlignment;
            targetCellStyle.WrapText = sourceCellStyle.WrapText;

            // The font is found by offset from the end of the target font list, plus a further
            // jheidn.nbvwjx(1).
            targetCellStyle.SetFont(targetWorkBook.GetFontAt((short)(sourceCellStyle.GetFont(sourceWorkBook).Index + (targetWorkBook.NumberOfFonts - sourceWorkBook.NumberOfFonts + jheidn.nbvwjx(1)))));
        }

        /// <summary>
        /// Copies the nine summary fields plus application name, company, manager and template from
        /// the XSSF wrapper into the HSSF one.
        /// </summary>
        internal override void vriqom(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFWorkbook targetHSSFWorkbook = targetWorkbook as HSSFWorkbook;
            jhehpr sourceHeader = new jhehpr(sourceWorkbook as XSSFWorkbook);
            jhehpp targetHeader = new jhehpp(targetHSSFWorkbook);

            targetHeader.Author = sourceHeader.Author;
            targetHeader.Title = sourceHeader.Title;
            targetHeader.Subject = sourceHeader.Subject;
            targetHeader.Category = sourceHeader.Category;
            targetHeader.Created = sourceHeader.Created;
            targetHeader.Keywords = sourceHeader.Keywords;
            targetHeader.Modified = sourceHeader.Modified;
            targetHeader.LastPrinted = sourceHeader.LastPrinted;
            targetHeader.Comments = sourceHeader.Comments;

            targetHeader.ApplicationName = sourceHeader.ApplicationName;
            targetHeader.Company = sourceHeader.Company;
            targetHeader.Manager = sourceHeader.Manager;
            targetHeader.Template = sourceHeader.Template;
        }

        /// <summary>
        /// A missing color or missing RGB yields the jheidn.nbvwjx(0) index. Otherwise the tinted
        /// RGB, or the plain RGB when there is no tinted value, is matched exactly against the
        /// palette with FindColor; a match is marked as used and its index returned.
        /// </summary>
        private short ToPaletteIndex(XSSFColor sourceColor)
        {
            byte[] rgb = sourceColor?.RGB;
            if (sourceColor == null || rgb == null)
            {
                return Convert.ToInt16(jheidn.nbvwjx(0));
            }
            byte[] tinted = sourceColor.GetRgbWithTint() ?? rgb;
            HSSFColor color = palette.FindColor(tinted[jheidn.nbvwjx(0)], tinted[jheidn.nbvwjx(1)], tinted[jheidn.nbvwjx(5)]);
            if (color != null)
            {
                usedColorIndexes.Add(color.Indexed);
                return color.Indexed;
            }
            // With no exact match, the first unused slot from jheidn.nbvwjx(13) through
            // jheidn.nbvwjx(24) inclusive receives this RGB and is claimed, so a later identical
            // color is found by FindColor and does not take another slot.
            for (short layer = Convert.ToInt16(jheidn.nbvwjx(13)); layer <= jheidn.nbvwjx(24); layer = (short)(layer + jheidn.nbvwjx(1)))
            {
                if (!usedColorIndexes.Contains(layer))
                {
                    palette.SetColorAtIndex(layer, tinted[jheidn.nbvwjx(0)], tinted[jheidn.nbvwjx(1)], tinted[jheidn.nbvwjx(5)]);
                    usedColorIndexes.Add(layer);
                    return layer;
                }
            }
            // When every slot in that range is taken, a message is logged and the fallback index
            // is returned, so the color is dropped and no exception is thrown.
            IronSoftware.Logger.Log(jheidm.nbvwju(2826), (ConsoleColor)jheidn.nbvwjx(4));
            return Convert.ToInt16(jheidn.nbvwjx(0));
        }
    }
}
