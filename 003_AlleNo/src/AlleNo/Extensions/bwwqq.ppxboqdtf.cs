/*
 * Copies cell ranges between two XSSF workbooks and, when the workbooks differ, brings the source
 * fonts, cell styles and palette colours into the destination. The constructor sets up shared
 * colour state. It reads both stylesheets' colour palettes and, if the destination has no indexed
 * palette, gives it a copy of the source one. CopyRange transfers all fonts and then all cell
 * styles before passing the range to Hydrate. Style transfer finds each font by an offset that
 * depends on that order. getColor maps indexed colours into the destination palette by reusing a
 * matching slot or claiming a free one, and records every slot it uses in a set kept for the
 * handler's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using IRange = IronXL.Range;

namespace AlleNo.Extensions
{
    class RangeWriteHandlerForXssf : RangeWriteHandler
    {
        // Cache the color palettes of both the arguments to enable them to create color clone
        private readonly CT_Colors sourceColors;
        /// <summary>
        /// The constructor may create this element and attach it to the destination stylesheet when
        /// none exists; getColor searches and overwrites its indexedColors list.
        /// </summary>
        private CT_Colors destinationColors;
        /// <summary>
        /// getColor treats the slots in this set as taken. It adds a slot when a colour matches it
        /// or is written into it, and it only overwrites slots outside the set, so two different
        /// source colours do not end up in the same slot.
        /// </summary>
        private readonly HashSet<short> availableIndexedColorsIndex;

        // Track already created data formats to avoid duplicates
        private readonly Dictionary<string, short> styleDataFormatDictionary;

        internal RangeWriteHandlerForXssf(XSSFWorkbook sourceBook, XSSFWorkbook destinationBook)
        {
            // Keyed by format string and shared by every style this handler converts, so a format
            // such as "0.00" is created in the destination once and its index is reused after
            // that.
            styleDataFormatDictionary = new Dictionary<string, short>();
            availableIndexedColorsIndex = destinationBook.GetAvailableIndexedColors();

            StylesTable sourceStyleSource = sourceBook.GetStylesSource();
            StylesTable destinationStyleSource = destinationBook.GetStylesSource();
            StyleSheetDocument sourceDoc = sourceStyleSource.GetDoc();
            StyleSheetDocument destinationDoc = destinationStyleSource.GetDoc();

            sourceColors = sourceDoc.GetStyleSheet().colors;
            destinationColors = destinationDoc.GetStyleSheet().colors;

            // If the palette or its list is null, the lifted comparison is false and nothing is
            // copied.
            if (sourceColors?.indexedColors?.Count > 0)
            {
                // Each rgb array is cloned so the destination palette does not share arrays with
                // the source stylesheet.
                var sourceIndexedColors = sourceColors.indexedColors.Select(c => new CT_RgbColor { rgb = c.rgb?.Clone() as byte[] }).ToList();
                //If the colors set in the source file does not have predefined colors,
                //then it will throw index out of range exception whle creating the XSSFColor
                var isAnyColorSet = sourceIndexedColors.Any(c => c.rgb != null);
                if (isAnyColorSet)
                {
                    // When the destination stylesheet has no colours element, this one expression
                    // creates it and assigns it to both the stylesheet and the field.
                    destinationColors ??= destinationDoc.GetStyleSheet().colors = new CT_Colors();

                    // The source indexed colors are taken over only when the destination has none
                    if (destinationColors.indexedColors == null || destinationColors.indexedColors.Count == 0)
                    {
                        destinationColors.indexedColors = sourceIndexedColors;
                    }
                }
            }
        }

        internal override IWorkbook RecreateWorkbook(IWorkbook Book)
        {
            return Book;
        }

        internal override void CopyRange(ISheet xlsSheet, ISheet xlsxSheet, IRange xlsRange, RangeWriteTarget xlsxRange)
        {
            // Fonts and styles are copied only across workbooks; within one workbook the range is
            // hydrated with the styles it already has.
            if (xlsSheet.Workbook != xlsxSheet.Workbook)
            {
                transferAllCellStylesAndFontsInSheet(xlsSheet, xlsxSheet);
            }

            Hydrate(xlsRange, xlsxRange, xlsxSheet);
        }

        /// <summary>
        /// The source font is read as an XSSFFont so that its colour, including an indexed colour
        /// and its tint, goes through setColor and the palette mapping rather than being copied
        /// directly.
        /// </summary>
        protected override void transferFontProperties(IFont hssFont, IFont xssfFont, IWorkbook hWb, IWorkbook xWb)
        {
            xssfFont.Charset = hssFont.Charset;
            setColor(xssfFont as XSSFFont, (hssFont as XSSFFont).GetXSSFColor());
            xssfFont.FontHeightInPoints = hssFont.FontHeightInPoints;
            xssfFont.FontName = hssFont.FontName;
            xssfFont.IsBold = hssFont.IsBold;
            xssfFont.IsItalic = hssFont.IsItalic;
            xssfFont.IsStrikeout = hssFont.IsStrikeout;
            xssfFont.Underline = hssFont.Underline;
        }

        protected override void transferAllCellStylesAndFontsInSheet(ISheet xlsSheet, ISheet xlsxSheet)
        {
            base.transferAllCellStylesAndFontsInSheet(xlsSheet, xlsxSheet);

            //Clear the style of every column in the destination sheet
            ((XSSFSheet)xlsxSheet).GetCTWorksheet().cols.ForEach(x => x.GetColList().ForEach(y => y.style = null));

            //Process font and cell style when workbooks are different
            if (xlsSheet.Workbook == xlsxSheet.Workbook)
            {
                return;
            }

            // Fonts are appended in source order, so source font k ends up at the destination's
            // pre-loop font count plus k; transferCellStyleProperties relies on this.
            for (short i = 0; i < xlsSheet.Workbook.NumberOfFonts; i++)
            {
                transferFontProperties(xlsSheet.Workbook.GetFontAt(i), xlsxSheet.Workbook.CreateFont(), xlsSheet.Workbook, xlsxSheet.Workbook);
            }

            // Styles come after fonts because each style looks up its font among the copies just
            // appended.
            for (int i = 0; i < xlsSheet.Workbook.NumCellStyles; i++)
            {
                transferCellStyleProperties(xlsSheet.Workbook.GetCellStyleAt(i), xlsxSheet.Workbook.CreateCellStyle(), xlsSheet.Workbook, xlsxSheet.Workbook);
            }
        }

        protected override void transferCellStyleProperties(ICellStyle hssStyle, ICellStyle xlsxStyle, IWorkbook hWb, IWorkbook xWb)
        {
            var xssfStyle = xlsxStyle as XSSFCellStyle;
            var xssfWb = hssStyle as XSSFCellStyle;

            xssfStyle!.Alignment = xssfWb!.Alignment;
            xssfStyle.BorderBottom = xssfWb.BorderBottom;
            xssfStyle.BorderDiagonal = xssfWb.BorderDiagonal;
            xssfStyle.SetDiagonalBorderColor(getColor(xssfWb.DiagonalBorderXSSFColor));
            xssfStyle.BorderDiagonalLineStyle = xssfWb.BorderDiagonalLineStyle;
            xssfStyle.BorderLeft = xssfWb.BorderLeft;
            xssfStyle.BorderRight = xssfWb.BorderRight;
            xssfStyle.BorderTop = xssfWb.BorderTop;

            // Handle data format - avoid duplicates
            var format = xssfWb.GetDataFormatString();
            // Two source styles that both use "0.00" get the same destination format index; the
            // second one reads it from the dictionary instead of calling GetFormat again.
            if (styleDataFormatDictionary.ContainsKey(format))
            {
                xssfStyle.DataFormat = styleDataFormatDictionary[format];
            }
            else
            {
                var newFormat = xWb.CreateDataFormat().GetFormat(format);
                xssfStyle.DataFormat = newFormat;
                styleDataFormatDictionary.Add(format, newFormat);
            }
            
            xssfStyle.SetFillBackgroundColor(getColor(xssfWb.FillBackgroundXSSFColor));
            xssfStyle.SetFillForegroundColor(getColor(xssfWb.FillForegroundXSSFColor));
            xssfStyle.FillPattern = xssfWb.FillPattern;
            xssfStyle.Indention = xssfWb.Indention;
            xssfStyle.IsHidden = xssfWb.IsHidden;
            xssfStyle.IsLocked = xssfWb.IsLocked;
            xssfStyle.SetBottomBorderColor(getColor(xssfWb.BottomBorderXSSFColor));
            xssfStyle.SetTopBorderColor(getColor(xssfWb.TopBorderXSSFColor));
            xssfStyle.SetLeftBorderColor(getColor(xssfWb.LeftBorderXSSFColor));
            xssfStyle.SetRightBorderColor(getColor(xssfWb.RightBorderXSSFColor));
            xssfStyle.Rotation = xssfWb.Rotation;
            xssfStyle.ShrinkToFit = xssfWb.ShrinkToFit;
            xssfStyle.VerticalAlignment = xssfWb.VerticalAlignment;
            xssfStyle.WrapText = xssfWb.WrapText;

            // This maps the source font index to its copy. For example, if the destination had 3
            // fonts and the source has 5, the destination holds 8 after the font loop, so source
            // font 2 maps to 2 + 8 − 5 = 5, which is the third appended font.
            xssfStyle.SetFont(xWb.GetFontAt((short)(xssfWb.GetFont(hWb).Index + xWb.NumberOfFonts - hWb.NumberOfFonts)));
        }

        /// <summary>
        /// Copies nine document properties, from the first workbook's XSSFWorkbookProperties
        /// wrapper onto the second's.
        /// </summary>
        internal override void transferWbProperties(IWorkbook xlsSheet, IWorkbook xlsxSheet)
        {
            var xlsSheetProperties = xlsSheet as XSSFWorkbook;
            var xlsxSheetProperties = xlsxSheet as XSSFWorkbook;

            var npoiOtherWbProperties = new XSSFWorkbookProperties(xlsSheetProperties);
            var npoiWbProperties = new XSSFWorkbookProperties(xlsxSheetProperties);

            npoiWbProperties.Author = npoiOtherWbProperties.Author;
            npoiWbProperties.Title = npoiOtherWbProperties.Title;
            npoiWbProperties.Subject = npoiOtherWbProperties.Subject;
            npoiWbProperties.Category = npoiOtherWbProperties.Category;
            npoiWbProperties.Created = npoiOtherWbProperties.Created;
            npoiWbProperties.Keywords = npoiOtherWbProperties.Keywords;
            npoiWbProperties.Modified = npoiOtherWbProperties.Modified;
            npoiWbProperties.LastPrinted = npoiOtherWbProperties.LastPrinted;
            npoiWbProperties.Comments = npoiOtherWbProperties.Comments;
        }

        // Copies the color of the source font, mapping an indexed color into the palette of the destination workbook
        private void setColor(XSSFFont clone, XSSFColor color)
        {
            // Nothing is set when the mapped colour has no RGB, so the font keeps its current
            // colour. The tint is taken from the original colour, not the mapped one.
            var newColor = getColor(color);
            if (newColor?.RGB != null)
            {
                // This line is redundant if colors are same and normal otherwise. but setting this gives the colors properly
                clone.SetColor((XSSFColor)null);
                clone.SetColor(newColor);
                
                //This line transfers the tint property after the color is transferred to the sheet
                clone.GetXSSFColor().Tint = color.Tint;
            }
        }

        /// <summary>
        /// Returns null when there is no RGB. A non-zero index is remapped into the destination
        /// palette, and index 0 is copied field by field. For example, a colour with Indexed 10
        /// whose source palette entry equals destination slot 3 comes back as a new colour with
        /// Indexed 3 and the same RGB, tint and auto flag.
        /// </summary>
        private XSSFColor getColor(XSSFColor wrapperXColor)
        {
            if (wrapperXColor?.RGB == null)
            {
                // If there is no color set, then return null
                return null;
            }
            else
            {
                if (wrapperXColor.Indexed != 0)
                {
                    // The index must fall inside the source palette. A null palette makes this
                    // comparison false, and the colour is then returned unchanged below.
                    if (wrapperXColor.Indexed < sourceColors?.indexedColors?.Count)
                    {
                        var rgb = sourceColors.indexedColors[wrapperXColor.Indexed].rgb;
                        if (rgb == null)
                            return wrapperXColor;
                        
                        // Entries are compared byte by byte, and slots with a null rgb never
                        // match.
                        var index = destinationColors.indexedColors.FindIndex(c =>
                        {
                            if (c.rgb != null)
                            {
                                return c.rgb.SequenceEqual(rgb);
                            }
                            else
                            {
                                return false;
                            }
                        });

                        if (index != -1)
                        {
                            // A matched slot is marked as taken so that a later unmatched colour
                            // cannot overwrite it.
                            availableIndexedColorsIndex.Add((short)index);
                            return new XSSFColor(wrapperXColor.RGB) { Indexed = ((short)index), IsAuto = wrapperXColor.IsAuto, Tint = wrapperXColor.Tint };
                        }
                        else
                        {
                            // With no match, the first slot not in the set is overwritten with a
                            // copy of the source RGB. If every slot is taken, the loop ends and
                            // the original colour is returned.
                            for (short i = 0; i < destinationColors.indexedColors.Count; i++)
                            {
                                if (!availableIndexedColorsIndex.Contains(i))
                                {
                                    destinationColors.indexedColors[i] = new CT_RgbColor { rgb = (byte[])rgb.Clone() };
                                    availableIndexedColorsIndex.Add(i);
                                    return new XSSFColor(wrapperXColor.RGB) { Indexed = ((short)i), IsAuto = wrapperXColor.IsAuto, Tint = wrapperXColor.Tint };
                                }
                            }
                        }
                    }

                    return wrapperXColor;
                }

                // Index 0 is not remapped; a new colour with the same RGB, tint, auto flag and
                // index is returned.
                var color = new XSSFColor(wrapperXColor.RGB) { Tint = wrapperXColor.Tint, IsAuto = wrapperXColor.IsAuto, Indexed = wrapperXColor.Indexed };
                return color;
            }
        }
    }
}
