/*
 * Reads and writes a cell's font colour as a string. The getter takes the colour from npmhmt when
 * it is an hkocqg, preferring roksec() over RGB, and returns an empty string when neither is set.
 * Both SetColor overloads go through ApplyFontColor. ApplyFontColor first reuses an existing
 * workbook font that matches npmhmt and the requested colour, and otherwise builds a new font from
 * npmhmt with oektay. The chosen font is applied to npmhmr through hkocub.xbujft or hkoave.twyqxi,
 * depending on the style and workbook types.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using DrawingColor = System.Drawing.Color;

namespace IronXL.Extensions
{
    internal class hknytg : hknysz
    {
        internal hknytg(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
            : base(cell, workBook) { }

        public override string Color
        {
            get
            {
                var xFontFormatting = npmhmt as hkocqg;
                var properFontColor = xFontFormatting?.kaenyi();
                var color = properFontColor?.roksec() ?? properFontColor?.RGB;

                return color != null
                    ? hknysj.pdbvnp(color)
                    : "";
            }
            set => SetColor(value);
        }

        public override void SetColor(string rgb)
        {
            var color = hknysj.pdbvno(rgb);
            ApplyFontColor(color);
        }

        public override void SetColor(DrawingColor color)
        {
            // Only the red, green and blue bytes are passed on, so the alpha value is dropped.
            var arr = new byte[] { color.R, color.G, color.B };
            ApplyFontColor(arr);
        }

        private void ApplyFontColor(byte[] rgb)
        {
            var font = FindMatchingFont(rgb);

            if (font != null)
            {
                // An hkocph style together with an hkocrl source goes through hkocub.xbujft; every
                // other combination falls through to hkoave.twyqxi.
                if (npmhmr.CellStyle is hkocph && npmhms is hkocrl stylesSource)
                {
                    hkocub.xbujft(npmhmr, stylesSource, font);
                    return;
                }

                hkoave.twyqxi(npmhmr, npmhms, font);
                return;
            }

            var newFont = oektay(npmhmt);

            if (!(npmhmr.CellStyle is hkocph) || !(newFont is hkocqg cellFont) || !(npmhms is hkocrl fontsStyles))
            {
                // Only for an HSSFWorkbook is the colour stored here, in uaagyz, as derived by
                // hknysj.pdbvnm from hdbewo and rgb.
                if (npmhms is NPOI.HSSF.UserModel.HSSFWorkbook)
                    newFont.uaagyz = hknysj.pdbvnm(hdbewo, rgb);
                hkoave.twyqxi(npmhmr, npmhms, newFont);
                return;
            }

            // The colour is attached as a new hkocpm built from rgb and fontsStyles.ekkany()
            // before the font is applied.
            cellFont.kaenyn(new hkocpm(rgb, fontsStyles.ekkany()));
            hkocub.xbujft(npmhmr, fontsStyles, newFont);
        }

        [SuppressMessage("ReSharper", "ReplaceWithSingleCallToFirstOrDefault")]
        [SuppressMessage("ReSharper", "ExpressionIsAlwaysNull")]
        [SuppressMessage("ReSharper", "ConditionIsAlwaysTrueOrFalse")]
        private hkoaxf FindMatchingFont(byte[] rgb)
        {
            var newColor = hknysj.pdbvnp(rgb);

            // The scan runs over every font index and the first match wins, so duplicate fonts
            // resolve to the lowest index.
            for (short i = 0; i < npmhms.NumberOfFonts; i++)
            {
                var font = npmhms.xraccd(i);
                // uaagyv is compared with a 0.01 tolerance, so 11.0 and 11.005 count as equal.
                if (Math.Abs(font.uaagyv - npmhmt.uaagyv) > 0.01)
                    continue;

                if (font.uaagyu != npmhmt.uaagyu)
                    continue;

                if (font.uaagze != npmhmt.uaagze)
                    continue;

                if (font.uaagyx != npmhmt.uaagyx || font.uaagyy != npmhmt.uaagyy || font.uaagza != npmhmt.uaagza || font.uaagzb != npmhmt.uaagzb)
                    continue;

                // A font that is not an hkocqg has its colour checked only in an HSSFWorkbook; in
                // other workbooks it matches on the compared properties alone.
                if (!(font is hkocqg xssf))
                {
                    if (npmhms is NPOI.HSSF.UserModel.HSSFWorkbook && font.uaagyz != hknysj.pdbvnm(hdbewo, rgb))
                        continue;
                    return font;
                }

                var oldColor = GetColorString(xssf.kaenyi());
                if (string.Equals(newColor, oldColor, StringComparison.OrdinalIgnoreCase))
                    return font;
            }

            return null;
        }

        private static string GetColorString(hkocpm color)
        {
            // This uses the same preference as the getter, roksec() first and then RGB, and a null
            // colour yields an empty string.
            var rgb = (color?.roksec() ?? color?.RGB);

            return rgb != null
                ? hknysj.pdbvnp(rgb)
                : "";
        }
    }
}
