/*
 * Reads and changes the font colour of a single cell through NPOI. The Color getter reports the
 * cell font's XSSF colour as a hex string. Setting the colour goes through the SetColor overloads,
 * which turn the input into an RGB byte array for ApplyColor. ApplyColor first searches the
 * workbook for a font with the same properties and colour and reuses it. Only when none is found
 * does it clone the current font and colour the copy: XSSF fonts get the exact RGB, while HSSF
 * fonts get the nearest palette index.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace AlleNo.Extensions
{
    internal class CellFont : CellFontBase
    {
        internal CellFont(ICell cell, IronXL.WorkBook workBook) : base(cell, workBook) { }

        /// <summary>
        /// Gets the value of this FontColor as a String of hexadecimal characters
        /// </summary>
        public override string Color
        {
            get
            {
                // The `as` cast yields null for non-XSSF fonts, so an HSSF font always reads as
                // the "#ffffff" default below.
                var color = (poiFont as NPOI.XSSF.UserModel.XSSFFont)?.GetXSSFColor();
                var colorData = color?.GetRgbWithTint() ?? color?.RGB;
                if (colorData != null) return colorData.ToHexColor();
                return "#ffffff";
            }
            set => SetColor(value);
        }

        public override void SetColor(string color)
        {
            var rgb = color.ToBytes();
            ApplyColor(rgb);
        }

        public override void SetColor(IronSoftware.Drawing.Color color)
        {
            // Alpha is dropped: only R, G and B are kept, so FindMatchingFont and the HSSF palette
            // lookup compare opaque RGB alone.
            var rgb = new byte[3];
            rgb[0] = color.R;
            rgb[1] = color.G;
            rgb[2] = color.B;
            ApplyColor(rgb);
        }

        private void ApplyColor(byte[] rgb)
        {
            //Check if font with same color already exists
            var matchingFont = FindMatchingFont(rgb);
            // Reusing an existing font avoids cloning a new one on every colour change.
            if (matchingFont != null)
            {
                //No new font, apply that font to cell
                if (poiCell.CellStyle is XSSFCellStyle && poiWorkBook is XSSFWorkbook xssfWb)
                    NPOI.XSSF.Util.CellUtil.SetFont(poiCell, xssfWb, matchingFont);
                else
                    NPOI.SS.Util.CellUtil.SetFont(poiCell, matchingFont);
            }
            else
            {
                // The new colour is set on newFont rather than poiFont.
                var newFont = CloneFont(poiFont);
                if (poiCell.CellStyle is XSSFCellStyle
                    && newFont is NPOI.XSSF.UserModel.XSSFFont xNewFont
                    && poiWorkBook is XSSFWorkbook xssfWb)
                {
                    xNewFont.SetColor(new NPOI.XSSF.UserModel.XSSFColor(rgb));
                    NPOI.XSSF.Util.CellUtil.SetFont(poiCell, xssfWb, newFont);
                }
                else
                {
                    if (poiWorkBook is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook)
                        newFont.Color = hssfWorkbook.GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed;
                    NPOI.SS.Util.CellUtil.SetFont(poiCell, newFont);
                }
            }
        }

        //Check if other fonts already have this color
        private IFont FindMatchingFont(byte[] rgb)
        {
            var desiredColor = rgb.ToHexColor(); // Ensure format "#RRGGBB"
            for (short i = 0; i < poiWorkBook.NumberOfFonts; i++)
            {
                var candidateFont = poiWorkBook.GetFontAt(i);

                // Quick check on font properties first.
                if (candidateFont.IsBold == poiFont.IsBold
                    && Math.Abs(candidateFont.FontHeight - poiFont.FontHeight) <= 2
                    && candidateFont.FontName == poiFont.FontName
                    && candidateFont.IsItalic == poiFont.IsItalic
                    && candidateFont.IsStrikeout == poiFont.IsStrikeout
                    && candidateFont.TypeOffset == poiFont.TypeOffset
                    && candidateFont.Underline == poiFont.Underline)
                {
                    // If it's an XSSF font, check its color.
                    if (candidateFont is NPOI.XSSF.UserModel.XSSFFont xssfFont)
                    {
                        // GetHexColor falls back to "#000000" when the font has no RGB, so such a
                        // font matches a request for black.
                        var candidateColorHex = GetHexColor(xssfFont.GetXSSFColor());
                        if (!string.Equals(desiredColor, candidateColorHex, StringComparison.OrdinalIgnoreCase))
                        {
                            continue; // Not the same color; check next font.
                        }
                    }
                    else if (poiWorkBook is NPOI.HSSF.UserModel.HSSFWorkbook hssfWorkbook
                        && candidateFont.Color != hssfWorkbook.GetCustomPalette().FindSimilarColor(rgb[0], rgb[1], rgb[2]).Indexed)
                    {
                        continue; // Not the same color; check next font.
                    }
                    // Reached by a colour match, or by a font of another format that passed the
                    // property check.
                    return candidateFont;
                }
            }
            // Returning null makes ApplyColor clone the current font instead.
            return null;
        }

        /// <summary>
        /// The default here is black, unlike the white default of the Color getter.
        /// </summary>
        private static string GetHexColor(NPOI.XSSF.UserModel.XSSFColor color)
        {
            var colorData = color?.GetRgbWithTint() ?? color?.RGB;
            if (colorData != null) return colorData.ToHexColor();
            return "#000000";
        }
    }
}
