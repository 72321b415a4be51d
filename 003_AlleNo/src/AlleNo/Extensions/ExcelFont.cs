using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System;
using System.Linq;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Font of a cell.
    /// </summary>
    internal class ExcelFont : koired
    {
        /// <summary>
        /// Wraps the font of one cell in the given workbook. The base class is handed the cell and
        /// book, and the members below read it through eatnyu, eatnyv and eatnyw.
        /// </summary>
        internal ExcelFont(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook) :
            base(cell, workBook)
        { }

        public override string Color
        {
            get
            {
                // Only an XSSF font yields a colour here. For any other font type the getter falls
                // through to the fixed default.
                var color = ((eatnyw as XSSFFont))?.GetXSSFColor();
                // The tinted RGB is preferred, and the plain RGB is used only when the tinted
                // value is null.
                var rgb = (color?.GetRgbWithTint() ?? (color)?.RGB);
                if (rgb != null)
                {
                    return koirdp.umonvt(rgb);
                }
                
                return "#fff";                
            }
            set
            {
                SetColor(value);
            }
        }

        public override void SetColor(string hexColor)
        {
            byte[] bytes = koirdp.umonvs(hexColor);
            SetColor(bytes);
        }

        public override void SetColor(Color drawingColor)
        {
            byte[] bytes = new byte[3];
            bytes[0] = drawingColor.R;
            bytes[1] = drawingColor.G;
            bytes[2] = drawingColor.B;
            SetColor(bytes);
        }

        /// <summary>
        /// This method Apply Colour of Font
        /// </summary>
        /// <param name="color">color.</param>
        private void SetColor(byte[] color)
        {
            // An existing workbook font with the same look and the wanted colour is reused where
            // one exists, so repeated colour changes need not add a new font entry each time.
            NPOI.SS.UserModel.IFont newFont = GetNewFontForSetColor(color);
            if (newFont != null)
            {
                // Both the cell style and the workbook must be XSSF to use the XSSF helper.
                // Otherwise the format-neutral CellUtil is used.
                if (eatnyu.CellStyle is XSSFCellStyle && eatnyv is XSSFWorkbook xssfWorkbook1)
                {
                    XSSFCellUtil.SetFont(eatnyu, xssfWorkbook1, newFont);
                    return;
                }
                else
                {
                    NPOI.SS.Util.CellUtil.SetFont(eatnyu, newFont);
                    return;
                }
            }

            // No matching font was found, so the colour is set on the font that krujoy returns.
            // The colour is applied only when the style, the font and the workbook are all XSSF.
            var copiedFont = krujoy(eatnyw);
            var cellXssfCellStyle = eatnyu.CellStyle as XSSFCellStyle;
            if (cellXssfCellStyle is XSSFCellStyle )
            {
                var newXssfFont = copiedFont as XSSFFont;
                if (newXssfFont is XSSFFont)
                {
                    var workbook = eatnyv as XSSFWorkbook;
                    if (workbook is XSSFWorkbook xssfWorkbook)
                    {
                        newXssfFont.SetColor(new XSSFColor(color));
                        XSSFCellUtil.SetFont(eatnyu, xssfWorkbook, copiedFont);

                        return;
                    }
                }
            }
            // This is reached whenever any of the three XSSF checks above fails; an HSSF copy gets
            // the nearest palette colour.
            if (eatnyv is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook)
                copiedFont.Color = hssfWorkbook.GetCustomPalette().FindSimilarColor(color[0], color[1], color[2]).Indexed;
            NPOI.SS.Util.CellUtil.SetFont(eatnyu, copiedFont);
        }

        /// <summary>
        /// Gets the new font for set color.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns></returns>
        private NPOI.SS.UserModel.IFont GetNewFontForSetColor(byte[] color)
        {
            // The target colour is turned into the same string form as the stored colours, so the
            // two can be compared as text.
            var hexColor = koirdp.umonvt(color);

            // This is a linear scan over every font in the workbook, with a short index to match
            // GetFontAt.
            for (short i = 0; i < eatnyv.NumberOfFonts; i++)
            {
                var iFont = eatnyv.GetFontAt(i);
                // A FontHeight within 2 units counts as the same size. Every other attribute must
                // match exactly.
                if (iFont.IsBold == eatnyw.IsBold &&
                    Math.Abs(iFont.FontHeight - eatnyw.FontHeight) <= 2 &&
                    iFont.FontName == eatnyw.FontName &&
                    iFont.IsItalic == eatnyw.IsItalic &&
                    iFont.IsStrikeout == eatnyw.IsStrikeout &&
                    iFont.TypeOffset == eatnyw.TypeOffset &&
                    iFont.Underline == eatnyw.Underline)
                {
                    // XSSF fonts are compared by RGB, HSSF fonts by the nearest palette index. A
                    // font of another format that matches the attributes above is returned as is.
                    var xssfFont = iFont as XSSFFont;
                    if (xssfFont != null)
                    {
                        string oldHexColor = GetHexColor(xssfFont.GetXSSFColor());
                        // The comparison ignores case, so differently cased hex digits still
                        // match.
                        if (!string.Equals(hexColor, oldHexColor, StringComparison.OrdinalIgnoreCase))
                            continue;
                    }
                    else if (eatnyv is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook
                        && iFont.Color != hssfWorkbook.GetCustomPalette().FindSimilarColor(color[0], color[1], color[2]).Indexed)
                    {
                        continue;
                    }

                    return iFont;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the HexColor from XSSFColor.
        /// </summary>
        private static string GetHexColor(XSSFColor color)
        {
            // This uses the same tint-first rule as the Color getter, so the strings compare like
            // with like.
            var rgb = (color?.GetRgbWithTint() ?? (color)?.RGB);

            if (rgb != null)
            {
                return koirdp.umonvt(rgb);
            }

            return "#0000";
            
        }
    }
}
