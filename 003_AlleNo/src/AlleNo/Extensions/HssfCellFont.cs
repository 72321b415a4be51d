/*
 * Recolours the font of a cell in an HSSF workbook by having CellUtil.SetFont point the cell at a
 * font. The cypkuq base supplies hmhapm, whose font attributes are compared, hmhapk, the cell
 * passed to SetFont, and hmhapl, whose font table is scanned. Setting a colour first looks for a
 * table font equal to hmhapm in each checked attribute and already carrying the target colour.
 * Only when none matches is the font from qwybss given a palette index from cypkuc.pcmnvm.
 */
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using IronXL;
using NPOI.HSSF.UserModel;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    internal class HssfCellFont : cypkuq
    {
        internal HssfCellFont(ICell iCell0, WorkBook workBook0)
          : base(iCell0, workBook0)
        {
        }

        public override string Color
        {
            get
            {
                // A colour index of 0 reads as "#ffffff"; any other index is resolved against the
                // HSSFWorkbook behind nxjfpm.hesryq.
                return ((int)this.hmhapm.Color != 0 ? cypkuc.pcmnvt(this.nxjfpm.hesryq as NPOI.HSSF.UserModel.HSSFWorkbook, this.hmhapm.Color) : "#ffffff");
            }
            set
            {
                this.SetColor(value);
            }
        }

        public override void SetColor(string colorCode)
        {
            this.ApplyColor(cypkuc.pcmnvo(colorCode));
        }

        public override void SetColor(Color system)
        {
            byte[] colorBytes2 = new byte[3];
            colorBytes2[0] = system.R;
            colorBytes2[1] = system.G;
            colorBytes2[2] = system.B;
            this.ApplyColor(colorBytes2);
        }

        private void ApplyColor(byte[] colorBytes)
        {
            // The fallback path, with its qwybss call, runs only when no font in the table fits.
            IFont exactFontWithoutColor = this.FindMatchingFont(colorBytes);
            if (exactFontWithoutColor != null)
            {
                CellUtil.SetFont(this.hmhapk, exactFontWithoutColor);
            }
            else
            {
                IFont fontWithoutColor = this.qwybss(this.hmhapm);
                short colorIndex = cypkuc.pcmnvm(this.nxjfpm, colorBytes);
                fontWithoutColor.Color = colorIndex;
                CellUtil.SetFont(this.hmhapk, fontWithoutColor);
            }
        }

        private IFont FindMatchingFont(byte[] colorBytes)
        {
            string hexColorCode = cypkuc.pcmnvp(colorBytes);
            // Fonts are scanned in index order and the first one passing every check wins, so
            // among duplicates the lowest index is used.
            for (short i = 0; i < this.hmhapl.NumberOfFonts; ++i)
            {
                IFont checkFont = this.hmhapl.GetFontAt(i);

                if (checkFont.IsBold != this.hmhapm.IsBold)
                    continue;

                // Heights within 2 units count as equal: 220 and 222 match, 220 and 223 do not.
                if (Math.Abs(checkFont.FontHeight - this.hmhapm.FontHeight) > 2.0)
                    continue;

                if (checkFont.FontName != this.hmhapm.FontName)
                    continue;

                if (checkFont.IsItalic != this.hmhapm.IsItalic)
                    continue;

                var strikeout = checkFont.IsStrikeout;

                if (strikeout != this.hmhapm.IsStrikeout)
                    continue;

                if (checkFont.TypeOffset != this.hmhapm.TypeOffset)
                    continue;

                if (checkFont.Underline != this.hmhapm.Underline)
                    continue;

                // Only HSSFFont entries get the colour check, comparing strings without regard to
                // case. Any other font that passes the attribute checks is returned without
                // comparing its colour.
                HSSFFont hssfFont = checkFont as NPOI.HSSF.UserModel.HSSFFont;
                if (hssfFont != null &&
                    !string.Equals(hexColorCode,
                        HssfCellFont.ToHexString(
                            hssfFont.GetHSSFColor(
                                this.hmhapl as HSSFWorkbook)), StringComparison.OrdinalIgnoreCase))
                    continue;
                return checkFont;
            }

            return null;
        }

        private static string ToHexString(NPOI.HSSF.Util.HSSFColor hssfColor0)
        {
            // A missing colour or a missing hex string falls back to "#ffffff", so such a font
            // matches only when the target string is that value.
            string str = hssfColor0?.GetHexString();
            if (str == null)
                str = "#ffffff";
            return str;
        }
    }
}
