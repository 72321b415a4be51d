/*
 * Gets and sets the font color of a cell in an HSSF (.xls) workbook, building on yexmrm. Reading
 * takes the index in oshtvq.vldvog. An index of zero gives a fixed string, and any other goes
 * through a palette lookup. Setting first searches the existing fonts for one with the same
 * attributes and the wanted color, and reuses it if found. Only when none matches does it make a
 * new font with fgwswv and give it the resolved color index.
 */
using NPOI.HSSF.UserModel;
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Represents the font of a cell in a HSSF (.xls) workbook.
    /// </summary>
    internal class HssfCellFont : yexmrm
    {
        internal HssfCellFont(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
            : base(cell, workBook)
        {
        }

        /// <summary>
        /// Gets or sets the color of the font.
        /// </summary>
        public override string Color
        {
            get
            {
                // A color index of zero is not looked up in the palette; a fixed string is
                // returned instead.
                if (oshtvq.vldvog == 0)
                {
                    return yexryt.qobowp(32166);
                }

                return yexmqw.trllkc((object)dmwjlq.axfbol as HSSFWorkbook, oshtvq.vldvog);
            }
            set { SetColor(value); }
        }

        /// <summary>
        /// Sets the color like mentioned below.
        /// Color rrggbb or #rrggbb also by using .NET Color i.e Color.FromArgb(135, 206, 250)
        /// </summary>
        /// <param name="rgb">Hex code or #hex code</param>
        public override void SetColor(string rgb)
        {
            byte[] colorBytes = yexmqw.trllkc(rgb);
            ApplyColor(colorBytes);
        }

        /// <summary>
        /// Sets the color of the cell using a .NET color i.e Color.FromArgb(135, 206, 250)
        /// </summary>
        /// <param name="color">.NET color</param>
        public override void SetColor(System.Drawing.Color color)
        {
            // Same byte layout as the string path produces; alpha is not copied.
            byte[] colorBytes = new byte[yexryu.qobowp(4)];
            colorBytes[yexryu.qobowp(1)] = color.R;
            colorBytes[yexryu.qobowp(0)] = color.G;
            colorBytes[yexryu.qobowp(3)] = color.B;
            ApplyColor(colorBytes);
        }

        private void ApplyColor(byte[] colorBytes)
        {
            // Reusing a match stops repeated color changes from adding a new font each time.
            yexoyc matchingFont = FindMatchingFont(colorBytes);
            if (matchingFont != null)
            {
                yexowb.tvpuev(oshtvq, oshtvq, matchingFont);
                return;
            }

            // Reached only when no existing font matches; the color index comes from the workbook
            // dmwjlq.
            yexoyc newFont = fgwswv(oshtvq);
            short colorIndex = yexmqw.trllkc(dmwjlq, colorBytes);
            newFont.vldvog = colorIndex;
            yexowb.tvpuev(oshtvq, oshtvq, newFont);
        }

        private yexoyc FindMatchingFont(byte[] colorBytes)
        {
            string hexColor = yexmqw.trllkc(colorBytes);

            // Walks font indices from yexryu.qobowp(1) up to, but not including, NumberOfFonts.
            for (short index = (short)yexryu.qobowp(1); index < oshtvq.NumberOfFonts; index = (short)(index + yexryu.qobowp(0)))
            {
                yexoyc font = oshtvq.ykbmjx(index);

                // A candidate must equal the current font on every compared field, except vldvoc,
                // which may differ by up to yexryu.abkd(2).
                if (font.vldvol != oshtvq.vldvol
                    || Math.Abs(font.vldvoc - oshtvq.vldvoc) > yexryu.abkd(2)
                    || font.vldvob != oshtvq.vldvob
                    || font.vldvoe != oshtvq.vldvoe
                    || font.vldvof != oshtvq.vldvof
                    || font.vldvoh != oshtvq.vldvoh
                    || font.vldvoi != oshtvq.vldvoi)
                {
                    continue;
                }

                // A candidate that is not a yexpvy is returned on the field match alone, without
                // any color check.
                yexpvy hssfFont = font as yexpvy;
                if (hssfFont == null)
                {
                    return font;
                }

                string fontColor = ToHexColor(hssfFont.dukigo((object)oshtvq as HSSFWorkbook));
                // The comparison mode comes from yexryu.qobowp(2). The first font that matches is
                // returned.
                if (string.Equals(hexColor, fontColor, (StringComparison)yexryu.qobowp(2)))
                {
                    return font;
                }
            }

            // Null tells ApplyColor to make a new font.
            return null;
        }

        private static string ToHexColor(yexpuv color)
        {
            // A null color, or a null hex result, falls back to a fixed string, so the comparison
            // never gets null.
            string hex = color != null ? color.ysejrc() : null;
            if (hex == null)
            {
                return yexryt.qobowp(32190);
            }

            return hex;
        }
    }
}
