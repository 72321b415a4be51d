namespace IronXL.Extensions
{
    /// <summary>
    /// Exposes the text colour of one cell's font, reusing a font with the same look where one
    /// exists.
    /// </summary>
    internal class CellFontWrapper : yexmrm
    {
        internal CellFontWrapper(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
            : base(cell, workBook)
        {
        }

        public override string Color
        {
            get
            {
                var font = oshtvq as yexqrd;
                var color = font?.aaue();
                // The value from vcqoyn is preferred and RGB is used only when it returns null.
                var rgb = color?.vcqoyn() ?? color?.RGB;

                if (rgb != null)
                    return yexmqw.trllkc(rgb);
                return yexryt.qobowp(31791);
            }
            set => SetColor(value);
        }

        public override void SetColor(string rgb)
        {
            var rgbBytes = yexmqw.trllkc(rgb);
            ApplyColor(rgbBytes);
        }

        public override void SetColor(System.Drawing.Color color)
        {
            byte[] rgbBytes = new byte[yexryu.qobowp(4)];
            rgbBytes[yexryu.qobowp(1)] = color.R;
            rgbBytes[yexryu.qobowp(0)] = color.G;
            rgbBytes[yexryu.qobowp(3)] = color.B;
            ApplyColor(rgbBytes);
        }

        /// <summary>
        /// An existing matching font is reused first, so that setting the same colour on many cells
        /// does not keep adding fonts.
        /// </summary>
        private void ApplyColor(byte[] rgb)
        {
            yexoyc font = FindFont(rgb);
            if (font != null)
            {
                if (oshtvq.CellStyle is yexqqe && oshtvq is yexqsi cell)
                {
                    yexquy.yemujr(oshtvq, cell, font);
                    return;
                }
                yexowb.tvpuev(oshtvq, oshtvq, font);
                return;
            }

            // A new font is created only when no font matches. Its colour is set on the
            // yexqqe/yexqrd/yexqsi path, and as a palette index in a binary workbook.
            yexoyc newFont = fgwswv(oshtvq);
            if (oshtvq.CellStyle is yexqqe && newFont is yexqrd xssfFont && oshtvq is yexqsi xssfCell)
            {
                xssfFont.syklpj(new yexqqj(rgb, xssfCell.aprxzp()));
                yexquy.yemujr(oshtvq, xssfCell, newFont);
                return;
            }
            if ((object)dmwjlq.axfbol is NPOI.HSSF.UserModel.HSSFWorkbook)
            {
                newFont.vldvog = yexmqw.trllkc(dmwjlq, rgb);
            }
            yexowb.tvpuev(oshtvq, oshtvq, newFont);
        }

        /// <summary>
        /// Returns the first font whose look matches the cell's current font and, for yexqrd fonts
        /// and fonts of a binary workbook, whose colour also matches. Returns null when none matches.
        /// </summary>
        private yexoyc FindFont(byte[] rgbBytes)
        {
            string rgb = yexmqw.trllkc(rgbBytes);
            // The loop's start index and step both come from yexryu.qobowp, so fonts below that
            // start index are never checked.
            for (short i = (short)yexryu.qobowp(1); i < oshtvq.NumberOfFonts; i = (short)(i + yexryu.qobowp(0)))
            {
                yexoyc font = oshtvq.ykbmjx(i);
                if (font.vldvol != oshtvq.vldvol ||
                    font.vldvob != oshtvq.vldvob ||
                    System.Math.Abs(font.vldvoc - oshtvq.vldvoc) > yexryu.abkd(2) ||
                    font.vldvoe != oshtvq.vldvoe ||
                    font.vldvof != oshtvq.vldvof ||
                    font.vldvoh != oshtvq.vldvoh ||
                    font.vldvoi != oshtvq.vldvoi)
                {
                    continue;
                }

                // yexqrd fonts are compared by colour string, fonts of a binary workbook by palette
                // index. A font of another format that matches on the properties above is returned
                // as is.
                if (font is yexqrd xssfFont)
                {
                    string xssfColor = GetColorString(xssfFont.aaue());
                    if (!string.Equals(rgb, xssfColor, (System.StringComparison)yexryu.qobowp(2)))
                    {
                        continue;
                    }
                }
                else if ((object)dmwjlq.axfbol is NPOI.HSSF.UserModel.HSSFWorkbook && font.vldvog != yexmqw.trllkc(dmwjlq, rgbBytes))
                {
                    continue;
                }
                return font;
            }

            return null;
        }

        private static string GetColorString(yexqqj color)
        {
            var rgb = color?.vcqoyn() ?? color?.RGB;
            return rgb == null ? yexryt.qobowp(31783) : yexmqw.trllkc(rgb);
        }
    }
}
