/*
 * Reads and changes a cell's font color for NPOI workbooks. The color is read as hex from an XSSF
 * font, with tint applied, and "#000000" is the fallback. Hex strings and drawing colors are
 * turned into an RGB byte triple for the private SetColor. That method first looks for a workbook
 * font that has the cell font's attributes and the new color, and attaches it to the cell. Only
 * when no such font exists does it copy the cell's font and recolor the copy.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;

namespace AlleNo.Extensions
{
    internal class FontXlsx : FontXls
    {
        #region Constructors

        internal FontXlsx(ICell cell, IronXL.WorkBook workBook) : base(cell, workBook)
        {
        }

        #endregion Constructors

        #region Public Properties

        public override string Color
        {
            get
            {
                // A NativeFont that is not an XSSFFont gives null here, so an HSSF font reads as
                // "#000000" whatever its palette index is.
                XSSFColor xssfColor = (NativeFont as XSSFFont)?.GetXSSFColor();

                // Tinted RGB is preferred; plain RGB is used only when the tinted value is null.
                var rgb = xssfColor?.GetRgbWithTint() ?? xssfColor?.RGB;

                return rgb != null ? ColorHelper.ToHexString(rgb) : "#000000";
            }
            set
            {
                SetColor(value);
            }
        }

        #endregion Public Properties

        #region Public Methods

        public override void SetColor(string color)
        {
            byte[] rgb = ColorHelper.FromHexString(color);
            SetColor(rgb);
        }

        /// <summary>
        /// Sets the color of Font use IronSoftware.Drawing.Color instance
        /// </summary>
        public override void SetColor(IronSoftware.Drawing.Color color)
        {
            // Alpha is dropped; only R, G and B reach the byte-array overload.
            byte[] rgb = new byte[3];
            rgb[0] = color.R;
            rgb[1] = color.G;
            rgb[2] = color.B;
            SetColor(rgb);
        }

        #endregion Public Methods

        #region Private Methods

        private void SetColor(byte[] rgb)
        {
            IFont matchingFont = FindMatchingFont(rgb);

            if (matchingFont != null)
            {
                // XSSFCellUtil is used only when both the style and the workbook are XSSF; any
                // other pairing goes through CellUtil.
                if (Cell.CellStyle is XSSFCellStyle && Workbook is XSSFWorkbook matchingWorkbook)
                    XSSFCellUtil.SetFont(Cell, matchingWorkbook, matchingFont);
                else
                    CellUtil.SetFont(Cell, matchingFont);
            }
            else
            {
                // The XSSF branch sets the RGB color; on the CellUtil path an HSSF copy gets the
                // nearest palette color.
                IFont newFont = CopyFont(NativeFont);
                if (Cell.CellStyle is XSSFCellStyle && newFont is XSSFFont newXssfFont && Workbook is XSSFWorkbook newFontWorkbook)
                {
                    newXssfFont.SetColor(new XSSFColor(rgb));
                    XSSFCellUtil.SetFont(Cell, newFontWorkbook, newFont);
                }
                else
                {
                    if (Workbook is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook)
                        newFont.Color = hssfWorkbook.GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed;
                    CellUtil.SetFont(Cell, newFont);
                }
            }
        }

        private IFont FindMatchingFont(byte[] rgb)
        {
            string colorKey = ColorHelper.ToHexString(rgb);

            // Scans font indexes upward from 0 and returns the first match, so when several fonts
            // qualify the lowest index wins.
            for (short index = 0; index < Workbook.NumberOfFonts; index++)
            {
                IFont font = Workbook.GetFontAt(index);

                // Height may differ by up to 2 units, e.g. a font height of 220 matches 218
                // through 222; every other attribute must be equal.
                if (font.IsBold == NativeFont.IsBold
                    && Math.Abs(font.FontHeight - NativeFont.FontHeight) <= 2
                    && font.FontName == NativeFont.FontName
                    && font.IsItalic == NativeFont.IsItalic
                    && font.IsStrikeout == NativeFont.IsStrikeout
                    && font.TypeOffset == NativeFont.TypeOffset
                    && font.Underline == NativeFont.Underline)
                {

                    // XSSF fonts are compared by RGB, HSSF fonts by the nearest palette index; a
                    // font of another format that matches the attributes is returned as is.
                    if (font is XSSFFont xssfFont)
                    {
                        string fontColorKey = GetColorKey(xssfFont.GetXSSFColor());
                        if (!string.Equals(colorKey, fontColorKey, StringComparison.Ordinal))
                            continue;
                    }
                    else if (Workbook is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook
                        && font.Color != hssfWorkbook.GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed)
                    {
                        continue;
                    }

                    return font;
                }
            }

            return null;
        }

        /// <summary>
        /// Produces a key in the same hex form as the requested color so the two compare ordinally;
        /// a font with no RGB gets "0-0-0" instead.
        /// </summary>
        private static string GetColorKey(XSSFColor color)
        {
            var rgb = color?.GetRgbWithTint() ?? color?.RGB;
            return rgb != null ? ColorHelper.ToHexString(rgb) : "0-0-0";
        }

        #endregion Private Methods
    }
}
