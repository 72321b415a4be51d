/*
 * Converts an HSSF (.xls) workbook into a new XSSFWorkbook. RecreateWorkbook creates one XSSF
 * sheet per source sheet, in order and with the same name. It lets Hydrate fill each sheet and
 * then copies the document properties. Font and style transfer resolve every HSSF colour index
 * through the palette captured in the constructor and turn it into an RGB XSSFColor. Fonts are
 * appended before styles, and each style finds its font by an index offset that accounts for the
 * fonts copied. A dictionary shared across styles creates each data format string in the target
 * only once.
 */
using System;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    class RangeWriteHandlerForHssf : RangeWriteHandler
    {
        // Track already created data formats to avoid duplicates
        private readonly Dictionary<string, short> styleDataFormatDictionary;

        //Works as a Color Palette
        private readonly HSSFPalette hssfPalette;
        
        internal RangeWriteHandlerForHssf(HSSFWorkbook Book)
        {
            styleDataFormatDictionary = new Dictionary<string, short>();
            // All colour lookups go through this palette, so the handler has to be built for the
            // same workbook whose fonts and styles it converts.
            hssfPalette = Book.GetCustomPalette();
        }

        /// <summary>
        /// Each call builds and returns a new workbook; the HSSF workbook passed in is only read.
        /// </summary>
        internal override IWorkbook RecreateWorkbook(IWorkbook Book)
        {
            var workbook = new XSSFWorkbook();
            int oldSheetCount = Book.NumberOfSheets;
            // Sheets are visited by position, so each new sheet keeps the index of its source
            // sheet.
            for (int i = 0; i < oldSheetCount; i++)
            {
                var newSheet = (XSSFSheet)workbook.CreateSheet(Book.GetSheetAt(i).SheetName);
                var originalSheet = (HSSFSheet)Book.GetSheetAt(i);
                Hydrate(originalSheet, newSheet);
            }
            // Document properties are copied after all sheets have been created.
            transferWbProperties(Book, workbook);
            return workbook;
        }

        /// <summary>
        /// Converts xls font using HSSF to Xls font using Xssf
        /// </summary>
        /// <param name="hssFont"></param>
        /// <param name="xssfFont"></param>
        /// <param name="hWb"></param>
        /// <param name="xWb"></param>
        protected override void transferFontProperties(IFont hssFont, IFont xssfFont, IWorkbook hWb, IWorkbook xWb)
        {
            xssfFont.Charset = hssFont.Charset;
            
            //Get the palette of HSSF and get the color set from HSSF
            var hssFontColor = hssfPalette.GetColor(hssFont.Color);
            // If the palette has no entry for the index, the font keeps its default colour.
            if (hssFontColor != null)
            {
                var newXssfColor = new XSSFColor(hssFontColor.RGB);

                //Set the same color in SSFonts
                ((XSSFFont)xssfFont).SetColor(newXssfColor);
            }
            xssfFont.FontHeightInPoints = hssFont.FontHeightInPoints;
            xssfFont.FontName = hssFont.FontName;
            xssfFont.IsBold = hssFont.IsBold;
            xssfFont.IsItalic = hssFont.IsItalic;
            xssfFont.IsStrikeout = hssFont.IsStrikeout;
            xssfFont.Underline = hssFont.Underline;
            xssfFont.TypeOffset = hssFont.TypeOffset;
        }

        /// <summary>
        /// This method processes the propeties of the worbook
        /// </summary>
        /// <param name="xlsSheet"></param>
        /// <param name="xlsxSheet"></param>
        internal override void transferWbProperties(IWorkbook xlsSheet, IWorkbook xlsxSheet)
        {
            //Get workbook properties
            var xlsSheetProperties = xlsSheet as HSSFWorkbook;
            var xlsxSheetProperties = xlsxSheet as XSSFWorkbook;

            // newBookProperties wraps the source xls workbook and oldBookProperties wraps the
            // created xlsx workbook, so the nine values flow from the first to the second.
            var newBookProperties = new HSSFWorkbookProperties(xlsSheetProperties);
            var oldBookProperties = new XSSFWorkbookProperties(xlsxSheetProperties);

            oldBookProperties.Author = newBookProperties.Author;
            oldBookProperties.Title = newBookProperties.Title;
            oldBookProperties.Subject = newBookProperties.Subject;
            oldBookProperties.Category = newBookProperties.Category;
            oldBookProperties.Created = newBookProperties.Created;
            oldBookProperties.Keywords = newBookProperties.Keywords;
            oldBookProperties.Modified = newBookProperties.Modified;
            oldBookProperties.LastPrinted = newBookProperties.LastPrinted;
            oldBookProperties.Comments = newBookProperties.Comments;
        }

        /// <summary>
        /// Converts cell style from xls using HSSF to xlsx using XSSF
        /// </summary>
        /// <param name="hssStyle"></param>
        /// <param name="xlsxStyle"></param>
        /// <param name="hWb"></param>
        /// <param name="xWb"></param>
        protected override void transferCellStyleProperties(
            ICellStyle hssStyle, ICellStyle xlsxStyle,
            IWorkbook hWb, IWorkbook xWb)
        {
            var hcs = hssStyle as HSSFCellStyle;
            var xcs = xlsxStyle as XSSFCellStyle;

            xcs!.Alignment = hcs!.Alignment;
            xcs.BorderBottom = hcs.BorderBottom;
            xcs.BorderDiagonal = hcs.BorderDiagonal;
                
            // Every border and fill colour follows the same pattern: palette index, then RGB, then
            // a new XSSFColor. When the palette lacks the index, that colour is left unset.
            var wrapperXcolor1 = hssfPalette.GetColor(hcs.BorderDiagonalColor);
            if (wrapperXcolor1 != null)
            {
                var xssfColor = new XSSFColor(wrapperXcolor1.RGB);
                xcs.SetDiagonalBorderColor(xssfColor);
            }
            xcs.BorderDiagonalLineStyle = hcs.BorderDiagonalLineStyle;
            xcs.BorderLeft = hcs.BorderLeft;
            xcs.BorderRight = hcs.BorderRight;
            xcs.BorderTop = hcs.BorderTop;

            // Handle data format - avoid duplicates
            var format = hcs.GetDataFormatString();
            // The dictionary spans all styles of the conversion, so repeated format strings reuse
            // the index created the first time.
            if (styleDataFormatDictionary.ContainsKey(format))
            {
                xcs.DataFormat = styleDataFormatDictionary[format];
            }
            else
            {
                var newFormat = xWb.CreateDataFormat().GetFormat(format);
                xcs.DataFormat = newFormat;
                styleDataFormatDictionary.Add(format, newFormat);
            }
            
            var wrapperXcolor2 = hssfPalette.GetColor(hcs.FillBackgroundColor);
            if (wrapperXcolor2 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor2.RGB);
                xcs.SetFillBackgroundColor(newXssfColor);
            }

            var wrapperXcolor3 = hssfPalette.GetColor(hcs.FillForegroundColor);
            if (wrapperXcolor3 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor3.RGB);
                xcs.SetFillForegroundColor(newXssfColor);
            }

            xcs.FillPattern = hcs.FillPattern;
            xcs.Indention = hcs.Indention;
            xcs.IsHidden = hcs.IsHidden;
            xcs.IsLocked = hcs.IsLocked;

            var wrapperXcolor4 = hssfPalette.GetColor(hcs.BottomBorderColor);

            if (wrapperXcolor4 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor4.RGB);
                xcs.SetBottomBorderColor(newXssfColor);
            }

            var wrapperXcolor5 = hssfPalette.GetColor(hcs.TopBorderColor);

            if (wrapperXcolor5 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor5.RGB);
                xcs.SetTopBorderColor(newXssfColor);
            }
            
            var wrapperXcolor6 = hssfPalette.GetColor(hcs.LeftBorderColor);

            if (wrapperXcolor6 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor6.RGB);
                xcs.SetLeftBorderColor(newXssfColor);
            }
            
            var wrapperXcolor7 = hssfPalette.GetColor(hcs.RightBorderColor);

            if (wrapperXcolor7 != null)
            {
                var newXssfColor = new XSSFColor(wrapperXcolor7.RGB);
                xcs.SetRightBorderColor(newXssfColor);
            }

            xcs.Rotation = hcs.Rotation;
            xcs.ShrinkToFit = hcs.ShrinkToFit;
            xcs.VerticalAlignment = hcs.VerticalAlignment;
            xcs.WrapText = hcs.WrapText;

            // Suppose the target had D fonts before the copy and the source has N. With N ≤ 7, N
            // fonts are appended. With N > 7, N + 1 fonts are appended and the subtraction below
            // cancels the extra one. For D = 1, N = 9 and font k = 4, the target holds 11 fonts,
            // so 4 + 11 − 9 − 1 = 5, which is 1 + 4.
            int fontId = hcs.GetFont(hWb).Index + xWb.NumberOfFonts - hWb.NumberOfFonts;
            if (hWb.NumberOfFonts > 7) //more than seven fonts shifts the font index by one
                fontId -= 1;
            xcs.SetFont(xWb.GetFontAt((short)fontId));
        }

          
        
        /// <summary>
        /// This function copies all the cell styles and fonts from Xls to Xlsx
        /// </summary>
        /// <param name="xlsSheet"></param>
        /// <param name="xlsxSheet"></param>
        protected override void transferAllCellStylesAndFontsInSheet(ISheet xlsSheet, ISheet xlsxSheet)
        {
            //Copy Styles in the sheet 
            base.transferAllCellStylesAndFontsInSheet(xlsSheet, xlsxSheet);


            //Copy Fonts in the sheet
            for (short i = 0; i < xlsSheet.Workbook.NumberOfFonts; i++)
            {
                // Fonts must be appended before styles because transferCellStyleProperties indexes
                // into the block of fonts created here.
                this.transferFontProperties(xlsSheet.Workbook.GetFontAt(i), xlsxSheet.Workbook.CreateFont(), xlsSheet.Workbook, xlsxSheet.Workbook);
            }
            //Copy last fonts as the loop checks only vailable fonts
            if (xlsSheet.Workbook.NumberOfFonts > 7)
            {
                // This reads the font at index NumberOfFonts, one past the loop's last index. It
                // runs only for more than seven fonts and gives the target one extra font, which
                // the offset in transferCellStyleProperties allows for.
                this.transferFontProperties(xlsSheet.Workbook.GetFontAt(xlsSheet.Workbook.NumberOfFonts), xlsxSheet.Workbook.CreateFont(), xlsSheet.Workbook, xlsxSheet.Workbook);
            }

            // Process cell styles
            for (short i = 0; i < xlsSheet.Workbook.NumCellStyles; i++)
            {
                // Each source style gets a new target style in the same order, after all fonts
                // exist.
                this.transferCellStyleProperties(xlsSheet.Workbook.GetCellStyleAt(i), xlsxSheet.Workbook.CreateCellStyle(), xlsSheet.Workbook, xlsxSheet.Workbook);
            }
        }

    }
}
