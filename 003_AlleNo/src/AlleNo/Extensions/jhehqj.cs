/*
 * Copies cell ranges, fonts, cell styles and document properties between two OOXML XSSF workbooks.
 * Both sides are XSSF, so vriqok returns the source unchanged, and vriqol copies fonts and styles
 * only when the two sheets belong to different workbooks; it then passes the range copy to qhmodt.
 * The constructor prepares the target's indexed color table and records which indexes are already
 * taken. MapColor then, for each indexed color, reuses a matching target slot or claims a free
 * one. Fonts are appended before styles because vriqoo finds each font by its offset from the end
 * of the target's font list.
 */
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using ColorType = NPOI.HSSF.Util.HSSFColor;
using CellType = NPOI.SS.UserModel.CellType;
using IronXL;
using IronXL.Xml.Spreadsheet;
using System;
using FontUnderlineType = NPOI.SS.UserModel.FontUnderlineType;


namespace AlleNo.Extensions
{
    internal class jhehqj : AlleNo.Extensions.jhehqg
    {
        /// <summary>
        /// Indexed color tables of the two stylesheets; targetColors is created only when the
        /// source has a colors element, so both may stay null.
        /// </summary>
        private readonly CT_Colors sourceColors;
        private readonly CT_Colors targetColors;
        /// <summary>
        /// Target indexed color slots that are taken; MapColor adds every slot it matches or fills
        /// and overwrites only slots that are not in this set.
        /// </summary>
        private readonly HashSet<short> usedColorIndexes;
        /// <summary>
        /// Maps a source format string to a target format index; the stored indexes belong to the
        /// target workbook in which the styles were first created.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatCache;

        internal jhehqj(XSSFWorkbook sourceWorkbook, XSSFWorkbook destWorkbook)
        {
            // Seeded from the destination workbook, so slots it already uses are never overwritten
            // by MapColor.
            usedColorIndexes = jhehqa.ekpgek(destWorkbook);
            var sourceSIS = sourceWorkbook.GetStylesSource();
            var destSIS = destWorkbook.GetStylesSource();
            var sourceStylesheetDocument = sourceSIS.GetDoc();
            var destStylesheetDocument = destSIS.GetDoc();
            sourceColors = sourceStylesheetDocument.GetStyleSheet().colors;
            targetColors = destStylesheetDocument.GetStyleSheet().colors;
            if (sourceColors != null)
            {
                if (targetColors == null)
                {
                    destStylesheetDocument.GetStyleSheet().colors = new CT_Colors();
                    targetColors = destStylesheetDocument.GetStyleSheet().colors;
                }
                // An empty target table is filled with copies of the source table, each RGB byte
                // array cloned, so a source index then names the same RGB in the target; a target
                // with its own table is left alone, and MapColor matches colors into it.
                if (targetColors.indexedColors == null || targetColors.indexedColors.Count == 0)
                {
                    // A source with no indexed list is given an empty one, so the copy below has
                    // something to enumerate; this writes into the source stylesheet.
                    sourceColors.indexedColors ??= new List<CT_RgbColor>();
                    destStylesheetDocument.GetStyleSheet().colors.indexedColors = new List<CT_RgbColor>(sourceColors.indexedColors.Select(color => new CT_RgbColor { rgb = (byte[])color.rgb.Clone() }));
                }
            }
            dataFormatCache = new Dictionary<string, short>();
        }

        /// <summary>
        /// Both sides are already XSSF, so there is nothing to convert and the same object is
        /// returned.
        /// </summary>
        internal override IWorkbook vriqok(IWorkbook sourceWorkbook)
        {
            return sourceWorkbook;
        }

        internal override void vriqol(ISheet sourceSheet, ISheet destSheet, IronXL.Range sourceRange, jhehqn targetRange)
        {
            // Sheets in one workbook already share its fonts and styles; copying them there would
            // only append duplicates, so this step runs only across workbooks.
            if (sourceSheet.Workbook != destSheet.Workbook)
            {
                vriqop(sourceSheet, destSheet);
            }
            qhmodt(sourceRange, targetRange, destSheet);
        }

        /// <summary>
        /// The font color goes through ApplyFontColor, so an indexed color is remapped into the
        /// target's color table before it is set.
        /// </summary>
        protected override void vriqon(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            targetFont.Charset = sourceFont.Charset;
            ApplyFontColor(targetFont as XSSFFont, (sourceFont as XSSFFont).GetXSSFColor());
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
        }

        protected override void vriqop(ISheet sourceSheet, ISheet targetSheet)
        {
            base.vriqop(sourceSheet, targetSheet);
            XSSFSheet worksheet = (XSSFSheet)targetSheet;
            // Clears the style reference of every column definition on the target sheet before new
            // styles are appended, so those columns fall back to the default style.
            worksheet.GetCTWorksheet().cols.ForEach(cols => cols.GetColList().ForEach(col => col.style = null));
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
        /// Every color passes through MapColor, which returns null for a color without RGB; that
        /// null goes straight to the setter.
        /// </summary>
        protected override void vriqoo(ICellStyle sourceCellStyle, ICellStyle targetCellStyle, IWorkbook sourceWorkBook, IWorkbook targetWorkBook)
        {
            XSSFCellStyle newCellStyle = targetCellStyle as XSSFCellStyle;
            XSSFCellStyle oldCellStyle = sourceCellStyle as XSSFCellStyle;

            newCellStyle.Alignment = oldCellStyle.Alignment;
            newCellStyle.BorderBottom = oldCellStyle.BorderBottom;
            newCellStyle.BorderDiagonal = oldCellStyle.BorderDiagonal;

            newCellStyle.SetDiagonalBorderColor(MapColor(oldCellStyle.DiagonalBorderXSSFColor));

            newCellStyle.BorderDiagonalLineStyle = oldCellStyle.BorderDiagonalLineStyle;
            newCellStyle.BorderLeft = oldCellStyle.BorderLeft;
            newCellStyle.BorderRight = oldCellStyle.BorderRight;
            newCellStyle.BorderTop = oldCellStyle.BorderTop;

            // カスタム書式
            string dataFormatStr = oldCellStyle.GetDataFormatString();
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

            newCellStyle.SetFillBackgroundColor(MapColor(oldCellStyle.FillBackgroundXSSFColor));
            newCellStyle.SetFillForegroundColor(MapColor(oldCellStyle.FillForegroundXSSFColor));

            newCellStyle.FillPattern = oldCellStyle.FillPattern;
            newCellStyle.Indention = oldCellStyle.Indention;
            newCellStyle.IsHidden = oldCellStyle.IsHidden;
            newCellStyle.IsLocked = oldCellStyle.IsLocked;
            newCellStyle.SetBottomBorderColor(MapColor(oldCellStyle.BottomBorderXSSFColor));
            newCellStyle.SetTopBorderColor(MapColor(oldCellStyle.TopBorderXSSFColor));
            newCellStyle.SetLeftBorderColor(MapColor(oldCellStyle.LeftBorderXSSFColor));
            newCellStyle.SetRightBorderColor(MapColor(oldCellStyle.RightBorderXSSFColor));

            newCellStyle.Rotation = oldCellStyle.Rotation;
            newCellStyle.ShrinkToFit = oldCellStyle.ShrinkToFit;
            newCellStyle.VerticalAlignment = oldCellStyle.VerticalAlignment;
            newCellStyle.WrapText = oldCellStyle.WrapText;
            // The font is found by offset, because vriqop appended fonts in source order. Example:
            // the source has 3 fonts and the target had 2 before and 5 after; source font 1 maps
            // to 1 + 5 − 3 = 3.
            newCellStyle.SetFont(targetWorkBook.GetFontAt((short)(oldCellStyle.GetFont(sourceWorkBook).Index + targetWorkBook.NumberOfFonts - sourceWorkBook.NumberOfFonts)));
        }

        /// <summary>
        /// Both property wrappers are built over XSSF workbooks here, and the nine summary fields
        /// are copied one to one.
        /// </summary>
        internal override void vriqom(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            XSSFWorkbook sourceXSSFWorkbook = sourceWorkbook as XSSFWorkbook;
            XSSFWorkbook targetXSSFWorkbook = targetWorkbook as XSSFWorkbook;
            jhehpr sourceHeader = new jhehpr(sourceXSSFWorkbook);
            jhehpr targetHeader = new jhehpr(targetXSSFWorkbook);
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
        /// Sets the color only when MapColor yields one with RGB; otherwise the font keeps the
        /// color CreateFont gave it. The old color is cleared first, and then the tint of the
        /// original source color is written onto the color the font now holds.
        /// </summary>
        private void ApplyFontColor(XSSFFont font, XSSFColor color)
        {
            var result = MapColor(color);
            if (result?.RGB != null)
            {
                font.SetColor(null);
                font.SetColor(result);
                font.GetXSSFColor().Tint = color.Tint;
            }
        }
        /// <summary>
        /// Colors without RGB become null. Colors with a default index are rebuilt from RGB, tint
        /// and auto flag. Indexed colors are remapped into the target table by comparing the ekpgej
        /// keys of their RGB bytes.
        /// </summary>
        private XSSFColor MapColor(XSSFColor color)
        {
            if (color?.RGB == null)
            {
                return null;
            }
            else if (color.Indexed != default)
            {
                // This comparison is false when the source has no indexed list or the index is
                // past its end; such colors fall through and the source color object itself is
                // returned.
                if (color.Indexed < sourceColors?.indexedColors?.Count)
                {
                    // Looks for a target slot whose RGB key equals that of the source slot.
                    // Example: source index 10 holds a color found at target slot 12, so the
                    // result carries index 12 and slot 12 is marked as used.
                    int indexResult = targetColors.indexedColors.FindIndex(candidate => jhehqa.ekpgej(candidate.rgb) == jhehqa.ekpgej(sourceColors.indexedColors[color.Indexed].rgb));
                    if (indexResult != -1)
                    {
                        usedColorIndexes.Add((short)indexResult);
                        return new XSSFColor(color.RGB)
                        {
                            Indexed = (short)indexResult,
                            IsAuto = color.IsAuto,
                            Tint = color.Tint,
                        };
                    }
                    else
                    {
                        // With no match, the first slot not in usedColorIndexes is overwritten
                        // with a copy of the source RGB and claimed; if every slot is taken, the
                        // loop ends and the source color is returned unchanged.
                        for (short layer = (short)jheidn.nbvwjx(0); layer < targetColors.indexedColors.Count; layer += (short)jheidn.nbvwjx(1))
                        {
                            if (!usedColorIndexes.Contains(layer))
                            {
                                targetColors.indexedColors[layer] = new CT_RgbColor { rgb = (byte[])sourceColors.indexedColors[color.Indexed].rgb.Clone() };
                                usedColorIndexes.Add(layer);
                                return new XSSFColor(color.RGB)
                                {
                                    Indexed = layer,
                                    IsAuto = color.IsAuto,
                                    Tint = color.Tint,
                                };
                            }
                        }
                    }
                }
                return color;
            }
            else
            {
                return new XSSFColor(color.RGB)
                {
                    Tint = color.Tint,
                    IsAuto = color.IsAuto,
                    Indexed = color.Indexed,
                };
            }
        } 
    }
}
