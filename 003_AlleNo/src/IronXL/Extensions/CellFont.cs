/*
 * Exposes a cell's font color through the hknysz base, reading the color index from npmhmt.uaagyz.
 * A color change never edits npmhmt in place. ApplyColor first asks FindFont for an existing
 * workbook font that matches npmhmt's other attributes and the requested color, and assigns that
 * font if one exists. Only when none matches does it copy npmhmt with oektay, set the copy's color
 * index and assign the copy. The Color setter and both SetColor overloads all end in ApplyColor.
 */
using System;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    internal class CellFont : hknysz
    {
        internal CellFont(
            NPOI.SS.UserModel.ICell cell,
            WorkBook workBook) : base(cell, workBook)
        {
        }

        public override string Color
        {
            get
            {
                // A zero index returns a fixed fallback string; any other index is resolved
                // through hknysj.pdbvnt against hdbewo.kuuvij cast to HSSFWorkbook.
                return npmhmt.uaagyz == 0
                    ? hkocxb.eudxrw("", 63579)
                    : hknysj.pdbvnt(hdbewo.kuuvij as NPOI.HSSF.UserModel.HSSFWorkbook, npmhmt.uaagyz);
            }
            set
            {
                SetColor(value);
            }
        }

        public override void SetColor(string rgb)
        {
            var byteRgb = hknysj.pdbvno(rgb);

            ApplyColor(byteRgb);
        }

        public override void SetColor(System.Drawing.Color color)
        {
            byte[] byteRgb = new byte[hkocwy.eudxrm(4)];

            byteRgb[hkocwy.eudxrm(1)] = color.R;
            byteRgb[hkocwy.eudxrm(0)] = color.G;
            byteRgb[hkocwy.eudxrm(3)] = color.B;

            ApplyColor(byteRgb);
        }

        /// <summary>
        /// Reusing a matching font keeps a new font from being added for every color change.
        /// </summary>
        private void ApplyColor(byte[] rgb)
        {
            var font = FindFont(rgb);

            if (font != null)
            {
                hkoave.twyqxi(npmhmr, npmhms, font);
                return;
            }

            // Only the copy gets the new index, so npmhmt keeps its own uaagyz value.
            var copiedFont = oektay(npmhmt);
            var index = hknysj.pdbvnm(hdbewo, rgb);

            copiedFont.uaagyz = index;

            hkoave.twyqxi(npmhmr, npmhms, copiedFont);
        }

        /// <summary>
        /// Walks the fonts from the index given by eudxrm(1), stepping by eudxrm(0), and returns
        /// the first one that matches. A font is skipped when any of six attributes differs from
        /// npmhmt, or when uaagyv differs by more than eudxrp(2). Only hkobvb fonts also have their
        /// hex color compared; any other font type matches on attributes alone. The result is null
        /// when no font passes.
        /// </summary>
        private hkoaxf FindFont(byte[] rgb)
        {
            var colorHex = hknysj.pdbvnp(rgb);

            for (var index = (short)hkocwy.eudxrm(1);
                 index < npmhms.NumberOfFonts;
                 index = (short)(index + hkocwy.eudxrm(0)))
            {
                var font = npmhms.xraccd(index);

                if (font.uaagyu != npmhmt.uaagyu ||
                    Math.Abs(font.uaagyv - npmhmt.uaagyv) > hkocwy.eudxrp(2) ||
                    font.uaagze != npmhmt.uaagze ||
                    font.uaagyx != npmhmt.uaagyx ||
                    font.uaagyy != npmhmt.uaagyy ||
                    font.uaagza != npmhmt.uaagza ||
                    font.uaagzb != npmhmt.uaagzb)
                {
                    continue;
                }

                if (font is hkobvb hssFont)
                {
                    var fontColorHex = GetColorHex(hssFont.ebtsqs(npmhms as HSSFWorkbook));

                    if (!string.Equals(
                        colorHex,
                        fontColorHex,
                        (StringComparison)hkocwy.eudxrm(2)))
                    {
                        continue;
                    }
                }

                return font;
            }

            return null;
        }

        /// <summary>
        /// A null color and a null youdlq result both give the same fallback string, so the
        /// comparison in FindFont never receives null.
        /// </summary>
        private static string GetColorHex(hkobty color)
        {
            return (color != null
                       ? color.youdlq()
                       : null)
                   ?? hkocxb.eudxrw("", 63696);
        }
    }
}
