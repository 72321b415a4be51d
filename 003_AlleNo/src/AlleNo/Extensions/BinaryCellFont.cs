/*
 * Handles the font color of a cell in a binary workbook, building on vnhuqh and its members.
 * Reading converts the font's color index to a string with vnhupt.uljrke and returns a fallback
 * for index zero. Writing first converts the color to RGB bytes, then looks for an existing
 * workbook font that matches the current one in every compared attribute and in color. Only if
 * none matches does it take the font from wtkntm, set that font's color index and assign it to the
 * cell.
 */
using System;

namespace AlleNo.Extensions
{
    class BinaryCellFont : vnhuqh
    {
        public override string Color
        {
            get
            {
                // A color index of zero counts as unset and returns the fixed fallback string.
                if (this.bgrnnv.Color != 0)
                {
                    return vnhupt.uljrke(this.phvgui.dgcbye as NPOI.HSSF.UserModel.HSSFWorkbook, this.bgrnnv.Color);
                }
                return vnhvdu.yspvfh(2478);
            }
            set
            {
                this.SetColor(value);
            }
        }

        internal BinaryCellFont(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook)
            : base(cell, workBook)
        {
        }

        public override void SetColor(string color)
        {
            byte[] rgb = vnhupt.uljrjz(color);
            this.ApplyColor(rgb);
        }

        public override void SetColor(IronSoftware.Drawing.Color color)
        {
            byte[] rgb = new byte[vnhvdv.yspvfk(6)];
            rgb[vnhvdv.yspvfk(0)] = color.R;
            rgb[vnhvdv.yspvfk(1)] = color.G;
            rgb[vnhvdv.yspvfk(5)] = color.B;
            this.ApplyColor(rgb);
        }

        private void ApplyColor(byte[] rgb)
        {
            // A matching font is reused as it is: the cell is pointed at it, and no color index is
            // resolved.
            NPOI.SS.UserModel.IFont existingFont = this.FindMatchingFont(rgb);
            if ((object)existingFont != null)
            {
                NPOI.SS.Util.CellUtil.SetFont(this.bgrnnt, existingFont);
                return;
            }
            NPOI.SS.UserModel.IFont newFont = this.wtkntm(this.bgrnnv);
            short colorIndex = vnhupt.uljrjx(this.phvgui, rgb);
            newFont.Color = colorIndex;
            NPOI.SS.Util.CellUtil.SetFont(this.bgrnnt, newFont);
        }

        private NPOI.SS.UserModel.IFont FindMatchingFont(byte[] rgb)
        {
            string hex = vnhupt.uljrka(rgb);
            // Walks the font indices below NumberOfFonts and returns the first match, or null when
            // none matches.
            for (short index = (short)vnhvdv.yspvfk(0); index < this.bgrnnu.NumberOfFonts; index = (short)(index + vnhvdv.yspvfk(1)))
            {
                NPOI.SS.UserModel.IFont candidate = this.bgrnnu.GetFontAt(index);
                // Font height may differ by up to the tolerance from vnhvdv.yspvfn(2); name, bold,
                // italic, strikeout, type offset and underline must be equal.
                if (candidate.IsBold == this.bgrnnv.IsBold && !(Math.Abs(candidate.FontHeight - this.bgrnnv.FontHeight) > vnhvdv.yspvfn(2)) && !(candidate.FontName != this.bgrnnv.FontName) && candidate.IsItalic == this.bgrnnv.IsItalic && candidate.IsStrikeout == this.bgrnnv.IsStrikeout && candidate.TypeOffset == this.bgrnnv.TypeOffset && candidate.Underline == this.bgrnnv.Underline)
                {
                    NPOI.HSSF.UserModel.HSSFFont hssfFont = candidate as NPOI.HSSF.UserModel.HSSFFont;
                    // Color is compared only for HSSFFont candidates. Any other font type that
                    // passes the attribute test is returned without a color check.
                    if ((object)hssfFont != null)
                    {
                        string candidateHex = GetHexString(hssfFont.GetHSSFColor(this.bgrnnu as NPOI.HSSF.UserModel.HSSFWorkbook));
                        if (!string.Equals(hex, candidateHex, (StringComparison)vnhvdv.yspvfk(8)))
                        {
                            continue;
                        }
                    }
                    return candidate;
                }
            }
            return null;
        }

        private static string GetHexString(NPOI.HSSF.Util.HSSFColor color)
        {
            // A null color, or one with no hex string, becomes the fallback from vnhvdu.yspvfh, so
            // the comparison never receives null.
            string hex = (object)color != null ? color.GetHexString() : null;
            if (hex == null)
            {
                hex = vnhvdu.yspvfh(2528);
            }
            return hex;
        }
    }
}
