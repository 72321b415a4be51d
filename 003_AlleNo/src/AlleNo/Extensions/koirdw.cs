/*
 * Copies between legacy binary (HSSF) workbooks, adding palette colour mapping, font and style
 * copying, and document metadata on top of the base copier. Sheet setup runs the base settings,
 * then maps the source sheet's palette colours into the target, then appends every source font and
 * every source cell style to the target in order. Colour indexes are translated through a map
 * filled during that palette step, and data formats are cached by format string. Both maps live on
 * the instance, so mappings carry over between copies made with the same object.
 */
using System;
using System.Collections.Generic;
using IronXL.Logging;
using IronXL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Copier for HSSF workbooks whose font, style and palette handling relies on the append order
    /// set up in whbmiw.
    /// </summary>
    internal class koirdw : koirdv
    {
        /// <summary>
        /// Source palette index to target palette index; 0 and the automatic colour map to
        /// themselves, and any unmapped colour is written as 0.
        /// </summary>
        private readonly Dictionary<short, short> colorIndexMap;
        /// <summary>
        /// Format string to the target's data format index, so each distinct format is created in
        /// the target once per instance.
        /// </summary>
        private readonly Dictionary<string, short> dataFormatMap;

        internal koirdw()
        {
            colorIndexMap = new Dictionary<short, short> { { 0, 0 }, { HSSFColor.Automatic.Index, HSSFColor.Automatic.Index } };
            dataFormatMap = new Dictionary<string, short>();
        }

        /// <summary>
        /// No conversion is needed here, so the same workbook object is returned.
        /// </summary>
        internal override IWorkbook whbmis(IWorkbook workbook)
        {
            return workbook;
        }

        internal override void lxbctm(ISheet sourceSheet, ISheet targetSheet, Range range, koirec targetPosition)
        {
            // Within one workbook no fonts or styles are appended, so the style index difference
            // used by dhmoyq stays 0 and each cell keeps its own style.
            if (sourceSheet.Workbook != targetSheet.Workbook)
                whbmiw(sourceSheet, targetSheet);

            dhmoyn(range, targetPosition, targetSheet);
        }

        /// <summary>
        /// Copies font attributes one by one, translating the colour index through colorIndexMap.
        /// </summary>
        protected override void whbmiu(IFont sourceFont, IFont targetFont, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetFont.Charset = sourceFont.Charset;
            targetFont.Color = (short) (colorIndexMap.ContainsKey(sourceFont.Color) ? colorIndexMap[sourceFont.Color] : 0);
            targetFont.FontHeightInPoints = sourceFont.FontHeightInPoints;
            targetFont.FontName = sourceFont.FontName;
            targetFont.IsBold = sourceFont.IsBold;
            targetFont.IsItalic = sourceFont.IsItalic;
            targetFont.IsStrikeout = sourceFont.IsStrikeout;
            targetFont.Underline = sourceFont.Underline;
        }

        /// <summary>
        /// Copies document properties through koirde wrappers of the two workbooks, one property at
        /// a time.
        /// </summary>
        internal override void whbmit(IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            HSSFWorkbook targetHssfWorkbook = targetWorkbook as HSSFWorkbook;
            koirde sourceMetadata = new koirde(sourceWorkbook as HSSFWorkbook);
            koirde targetMetadata = new koirde(targetHssfWorkbook);

            targetMetadata.Author = sourceMetadata.Author;
            targetMetadata.Title = sourceMetadata.Title;
            targetMetadata.Subject = sourceMetadata.Subject;
            targetMetadata.Category = sourceMetadata.Category;
            targetMetadata.Created = sourceMetadata.Created;
            targetMetadata.Keywords = sourceMetadata.Keywords;
            targetMetadata.Modified = sourceMetadata.Modified;
            targetMetadata.LastPrinted = sourceMetadata.LastPrinted;
            targetMetadata.Comments = sourceMetadata.Comments;
            targetMetadata.ApplicationName = sourceMetadata.ApplicationName;
            targetMetadata.Company = sourceMetadata.Company;
            targetMetadata.Manager = sourceMetadata.Manager;
            targetMetadata.Template = sourceMetadata.Template;
        }

        protected override void whbmiw(ISheet sourceSheet, ISheet targetSheet)
        {
            base.whbmiw(sourceSheet, targetSheet);

            // The palette must be mapped before fonts and styles, because whbmiu and whbmiv read
            // colorIndexMap.
            etebgu(sourceSheet as HSSFSheet, targetSheet.Workbook as HSSFWorkbook);

            // Fonts are appended in source order so whbmiv can find each copy by its distance from
            // the end of the font list.
            for (short fontIndex = 0; fontIndex < sourceSheet.Workbook.NumberOfFonts; fontIndex++)
            {
                whbmiu(sourceSheet.Workbook.GetFontAt(fontIndex), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }

            // NPOI bug fix. When converting a xlsx file to xls the fonts are 1-based in the original workbook but
            // when creating a new workbook from the original the indexes of the new workbook starts from 0
            if (sourceSheet.Workbook.NumberOfFonts > 5)
            {
                whbmiu(sourceSheet.Workbook.GetFontAt(sourceSheet.Workbook.NumberOfFonts), targetSheet.Workbook.CreateFont(), sourceSheet.Workbook, targetSheet.Workbook);
            }
            // Styles are appended in source order as well, which the end-relative lookup in dhmoyq
            // and dhmoyr depends on.
            for (short styleIndex = 0; styleIndex < sourceSheet.Workbook.NumCellStyles; styleIndex++)
            {
                whbmiv(sourceSheet.Workbook.GetCellStyleAt(styleIndex), targetSheet.Workbook.CreateCellStyle(),
                     sourceSheet.Workbook, targetSheet.Workbook);
            }
        }

        /// <summary>
        /// Copies style attributes, mapping every colour index through colorIndexMap and the data
        /// format through dataFormatMap.
        /// </summary>
        protected override void whbmiv(ICellStyle sourceStyle, ICellStyle targetStyle, IWorkbook sourceWorkbook, IWorkbook targetWorkbook)
        {
            targetStyle.Alignment = sourceStyle.Alignment;
            targetStyle.BorderBottom = sourceStyle.BorderBottom;
            targetStyle.BorderDiagonal = sourceStyle.BorderDiagonal;
            targetStyle.BorderDiagonalColor = (short) (colorIndexMap.ContainsKey(sourceStyle.BorderDiagonalColor) ? colorIndexMap[sourceStyle.BorderDiagonalColor] : 0);
            targetStyle.BorderDiagonalLineStyle = sourceStyle.BorderDiagonalLineStyle;
            targetStyle.BorderLeft = (sourceStyle.BorderLeft);
            targetStyle.BorderRight = sourceStyle.BorderRight;
            targetStyle.BorderTop = sourceStyle.BorderTop;

            string dataFormatString = sourceStyle.GetDataFormatString();
            if (dataFormatMap.ContainsKey(dataFormatString))
            {
                targetStyle.DataFormat = (dataFormatMap[dataFormatString]);
            }
            else
            {
                // A new format string is registered in the target and cached; later styles with
                // that string reuse the index.
                short dataFormat = targetWorkbook.CreateDataFormat().GetFormat(dataFormatString);
                targetStyle.DataFormat = (dataFormat);
                dataFormatMap.Add(dataFormatString, dataFormat);
            }

            targetStyle.FillForegroundColor = (short)(colorIndexMap.ContainsKey(sourceStyle.FillForegroundColor) ? colorIndexMap[sourceStyle.FillForegroundColor] : 0);
            targetStyle.FillBackgroundColor = (short)(colorIndexMap.ContainsKey(sourceStyle.FillBackgroundColor) ? colorIndexMap[sourceStyle.FillBackgroundColor] : 0);
            targetStyle.FillPattern = sourceStyle.FillPattern;
            targetStyle.Indention = sourceStyle.Indention;
            targetStyle.IsHidden = (sourceStyle.IsHidden);
            targetStyle.IsLocked = (sourceStyle.IsLocked);
            targetStyle.BottomBorderColor = (short)(colorIndexMap.ContainsKey(sourceStyle.BottomBorderColor) ? colorIndexMap[sourceStyle.BottomBorderColor] : 0);
            targetStyle.TopBorderColor = (short)(colorIndexMap.ContainsKey(sourceStyle.TopBorderColor) ? colorIndexMap[sourceStyle.TopBorderColor] : 0);
            targetStyle.LeftBorderColor = (short)(colorIndexMap.ContainsKey(sourceStyle.LeftBorderColor) ? colorIndexMap[sourceStyle.LeftBorderColor] : 0);
            targetStyle.RightBorderColor = (short)(colorIndexMap.ContainsKey(sourceStyle.RightBorderColor) ? colorIndexMap[sourceStyle.RightBorderColor] : 0);
            targetStyle.Rotation = sourceStyle.Rotation;
            targetStyle.ShrinkToFit = (sourceStyle.ShrinkToFit);
            targetStyle.VerticalAlignment = sourceStyle.VerticalAlignment;
            targetStyle.WrapText = (sourceStyle.WrapText);

            var sourceFontIndex = sourceStyle.GetFont(sourceWorkbook).Index;
            // Same end-relative lookup as for styles. For source font 2, 6 source fonts and 13
            // target fonts, 2 + 13 - 6 = 9; since 2 is below 5 and 9 is not, it becomes 10.
            var targetFontIndex = sourceFontIndex + targetWorkbook.NumberOfFonts - sourceWorkbook.NumberOfFonts;
            if (sourceFontIndex < 5 && targetFontIndex >= 5)
                targetFontIndex++;
            targetStyle.SetFont(targetWorkbook.GetFontAt((short)targetFontIndex));
        }

        /// <summary>
        /// Builds colorIndexMap for the colours returned by koirdp.umonvw for the source sheet,
        /// reusing a target palette entry with the same RGB where one exists and otherwise writing
        /// the colour into a free slot.
        /// </summary>
        protected void etebgu(HSSFSheet sourceSheet, HSSFWorkbook targetWorkbook)
        {
            var sourceWorkbook = sourceSheet.Workbook as HSSFWorkbook;
            var sourceColorIndexes = koirdp.umonvw(sourceSheet);
            var usedTargetColorIndexes = koirdp.umonvv(targetWorkbook);

            foreach (short sourceColorIndex in sourceColorIndexes)
            {
                var sourceColor = sourceWorkbook.Workbook.CustomPalette.GetColor(sourceColorIndex);
                // Indexes with no colour in the source palette stay unmapped and are later written
                // as 0.
                if (sourceColor == null)
                    continue;

                bool found = false;

                // The search covers the target's custom palette entries, starting at index 8.
                for (short targetColorIndex = 8; targetColorIndex < targetWorkbook.Workbook.CustomPalette.NumColors + 8; targetColorIndex++)
                {
                    var targetColor = targetWorkbook.Workbook.CustomPalette.GetColor(targetColorIndex);
                    if (sourceColor[0] == targetColor[0] && sourceColor[1] == targetColor[1] && sourceColor[2] == targetColor[2])
                    {
                        found = true;
                        // A source colour that is mapped again takes the latest mapping.
                        colorIndexMap[sourceColorIndex] = targetColorIndex;
                        usedTargetColorIndexes.Add(targetColorIndex);
                        break;
                    }
                }

                if (!found)
                {
                    // Free slots are indexes from 8 up to, but not including, the automatic colour
                    // index that are not yet in the used set, which starts from koirdp.umonvv for
                    // the target and grows as slots are taken.
                    for (short targetColorIndex = 8; targetColorIndex < HSSFColor.Automatic.Index; targetColorIndex++)
                    {
                        if (!usedTargetColorIndexes.Contains(targetColorIndex))
                        {
                            targetWorkbook.Workbook.CustomPalette.SetColor(targetColorIndex, sourceColor[0], sourceColor[1], sourceColor[2]);
                            usedTargetColorIndexes.Add(targetColorIndex);
                            colorIndexMap[sourceColorIndex] = targetColorIndex;
                            found = true;
                            break;
                        }
                    }
                    // When every slot is taken, a message is logged and the colour stays unmapped.
                    if (!found)
                    {
                        Logger.iriove("Normal impossible #46843");
                    }
                }
            }
        }
    }
}
