/*
 * Exposes an NPOI cell's style through the IStyle interface. Getters read straight from the cell's
 * CellStyle. Setters go through yexquy.yemujr with the cell, the cell cast to yexqsi, and one
 * property key or parallel lists of keys and values. The constructor builds one font wrapper and
 * five border wrappers that all share the same cell and workbook. The fill pattern and background
 * colour members change the pattern and colours together, so one call updates the style
 * consistently.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal class CellStyleWrapper : Styles.IStyle
    {
        /// <summary>
        /// Every getter and setter reads or writes through this cell, so the wrapper always
        /// reflects the cell's current style.
        /// </summary>
        private readonly NPOI.SS.UserModel.ICell cell;

        private readonly WorkBook workBook;
        internal const string DefaultBackgroundColor = "#ffffff";
        private readonly Styles.IFont font;
        private readonly Styles.IBorder leftBorder;
        private readonly Styles.IBorder rightBorder;
        private readonly Styles.IBorder topBorder;
        private readonly Styles.IBorder bottomBorder;
        private readonly Styles.IBorder diagonalBorder;

        internal CellStyleWrapper(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
        {
            this.cell = cell;
            this.workBook = workBook;
            // The border wrappers differ only in the yexmrk value cast from a short, which selects
            // the border each one manages.
            bottomBorder = new yexmrs(cell, workBook, (yexmrk)(short)yexryu.qobowp(5));
            topBorder = new yexmrs(cell, workBook, (yexmrk)(short)yexryu.qobowp(4));
            diagonalBorder = new yexmrs(cell, workBook, (yexmrk)(short)yexryu.qobowp(2));
            font = new CellFontWrapper(cell, workBook);
            leftBorder = new yexmrs(cell, workBook, (yexmrk)(short)yexryu.qobowp(0));
            rightBorder = new yexmrs(cell, workBook, (yexmrk)(short)yexryu.qobowp(3));
        }

        internal NPOI.SS.UserModel.ICell Cell => cell;

        internal WorkBook WorkBook => workBook;

        public Styles.IFont Font => font;
        public Styles.IBorder LeftBorder => leftBorder;
        public Styles.IBorder RightBorder => rightBorder;
        public Styles.IBorder TopBorder => topBorder;
        public Styles.IBorder BottomBorder => bottomBorder;
        public Styles.IBorder DiagonalBorder => diagonalBorder;

        public Styles.DiagonalBorderDirection DiagonalBorderDirection
        {
            get => (Styles.DiagonalBorderDirection)Cell.CellStyle.BorderDiagonal;
            // The `as` cast yields null when the cell is not a yexqsi, and yemujr receives that
            // null as it is.
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(31807), (NPOI.SS.UserModel.BorderDiagonal)value);
        }

        public Styles.HorizontalAlignment HorizontalAlignment
        {
            get => (Styles.HorizontalAlignment)Cell.CellStyle.Alignment;
            // The Styles value is cast through short to the NPOI enum, so the two enums must keep
            // matching numeric values.
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29644), (NPOI.SS.UserModel.HorizontalAlignment)(short)value);
        }

        public Styles.VerticalAlignment VerticalAlignment
        {
            get => (Styles.VerticalAlignment)Cell.CellStyle.VerticalAlignment;
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29638), (NPOI.SS.UserModel.VerticalAlignment)(short)value);
        }

        public Styles.FillPattern FillPattern
        {
            get => (Styles.FillPattern)Cell.CellStyle.FillPattern;
            set
            {
                // Returning when the pattern is unchanged means no write happens, so no colour is
                // moved between properties.
                if ((short)Cell.CellStyle.FillPattern == (short)value) return;
                Styles.FillPattern existingPattern = FillPattern;
                // Leaving the qobowp(0) pattern copies the colour held in itbhjr to the key at
                // qobowp(29668) and clears the key at qobowp(29680). The lists are parallel, so
                // element i of objs is written to key i of lst.
                if ((short)existingPattern == yexryu.qobowp(0) && (short)value != yexryu.qobowp(0))
                {
                    yexqqe cellStyle = Cell.CellStyle as yexqqe;
                    string existingColor = null;
                    byte[] rgb = cellStyle?.itbhjr?.vcqoyn() ?? cellStyle?.itbhjr?.RGB;
                    if (rgb != null) existingColor = yexmqw.trllkc(rgb);
                    List<string> lst = new List<string>(){yexryt.qobowp(29648), yexryt.qobowp(29668), yexryt.qobowp(29680)};
                    List<object> objs = new List<object>(){value, existingColor, null};
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, lst, objs);
                    return;
                }

                // Entering the qobowp(0) pattern is the reverse move: the colour held in itbhjq
                // goes to the key at qobowp(29680), and the other colour key is cleared.
                if ((short)existingPattern != yexryu.qobowp(0) && (short)value == yexryu.qobowp(0))
                {
                    yexqqe cellStyle = Cell.CellStyle as yexqqe;
                    string existingColor = null;
                    byte[] rgb = cellStyle?.itbhjq?.vcqoyn() ?? cellStyle?.itbhjq?.RGB;
                    if (rgb != null) existingColor = yexmqw.trllkc(rgb);
                    List<string> lst = new List<string>(){yexryt.qobowp(29648), yexryt.qobowp(29680), yexryt.qobowp(29668)};
                    List<object> objs = new List<object>(){value, existingColor, null};
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, lst, objs);
                    return;
                }

                // When the current pattern is neither NoFill nor the qobowp(0) pattern, only the
                // pattern key changes and both colours stay as they are.
                if (existingPattern != Styles.FillPattern.NoFill)
                {
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29648), value);
                    return;
                }

                // The remaining case writes the new pattern, clears the key at qobowp(29680) and
                // sets the key at qobowp(29668) to a fixed string.
                List<string> fProp = new List<string>()
                {
                    yexryt.qobowp(29648), yexryt.qobowp(29680), yexryt.qobowp(29668)
                };
                List<object> fVal = new List<object>(){value, null, yexryt.qobowp(29596)};
                yexquy.yemujr(Cell, Cell.axfbol as yexqsi, fProp, fVal);
            }
        }
        public short Rotation
        {
            get => Cell.CellStyle.Rotation;
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29588), value);
        }

        public short Indention
        {
            get => Cell.CellStyle.Indention;
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29615), value);
        }

        public bool WrapText
        {
            get => Cell.CellStyle.WrapText;
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29601), value);
        }

        public bool ShrinkToFit
        {
            get => Cell.CellStyle.ShrinkToFit;
            set => yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29624), value);
        }

        public string BackgroundColor
        {
            get
            {
                // Only yexqqe styles have their colour read here; any other style type returns the
                // fixed fallback string.
                switch (Cell.CellStyle)
                {
                    case yexqqe cellStyle:
                    {
                        // Which colour is read depends on the fill pattern, matching how the
                        // FillPattern setter moves colours. For each colour, vcqoyn() is used when
                        // it is non-null and RGB otherwise, and a missing colour gives the
                        // fallback string.
                        if ((short)FillPattern == yexryu.qobowp(0) || FillPattern == Styles.FillPattern.NoFill)
                        {
                            var rgbFore = cellStyle.itbhjr?.vcqoyn() ?? cellStyle.itbhjr?.RGB;
                            return rgbFore == null ? yexryt.qobowp(29516) : yexmqw.trllkc(rgbFore);
                        }

                        var rgb = cellStyle.itbhjq?.vcqoyn() ?? cellStyle.itbhjq?.RGB;
                        return rgb == null ? yexryt.qobowp(29516) : yexmqw.trllkc(rgb);
                    }
                    default:
                        return yexryt.qobowp(29516);
                }
            }
            set => SetBackgroundColor(value);
        }

        public void SetBackgroundColor(string rgb)
        {
            var rgbBytes = yexmqw.trllkc(rgb);
            ApplyBackgroundColor(rgbBytes);
        }

        public void SetBackgroundColor(System.Drawing.Color color)
        {
            // Fills a four-byte array at the qobowp positions and then takes the same path as the
            // string overload.
            byte[] rgbBytes = new byte[yexryu.qobowp(4)];
            rgbBytes[yexryu.qobowp(1)] = color.R;
            rgbBytes[yexryu.qobowp(0)] = color.G;
            rgbBytes[yexryu.qobowp(3)] = color.B;
            ApplyBackgroundColor(rgbBytes);
        }

        private void ApplyBackgroundColor(byte[] rgbBytes)
        {
            // The new colour is compared as a string with plain ordinal ==, so a difference only
            // in letter case still triggers a write.
            bool colorEquals = BackgroundColor == yexmqw.trllkc(rgbBytes);
            if (!colorEquals)
            {
                string rgb = yexmqw.trllkc(rgbBytes);
                // With NoFill, the pattern and the colour are written together in one call. With
                // the qobowp(0) pattern, only the key at qobowp(29528) is written. Any other
                // pattern writes the key at qobowp(29540).
                if (FillPattern == Styles.FillPattern.NoFill)
                {
                    List<string> f = new List<string>(){yexryt.qobowp(29508), yexryt.qobowp(29528)};
                    List<object> g = new List<object>(){(Styles.FillPattern)(short)yexryu.qobowp(0), rgb};
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, f, g);
                }
                else if ((short)FillPattern == yexryu.qobowp(0))
                {
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29528), rgb);
                }
                else
                {
                    yexquy.yemujr(Cell, Cell.axfbol as yexqsi, yexryt.qobowp(29540), rgb);
                }
            }
        }
    }
}
