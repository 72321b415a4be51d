/*
 * Presents a binary workbook cell's NPOI style as an IronXL style. The constructor builds one font
 * object and five border objects over the same cell and workbook, each border fixed to its own
 * side. None of these objects copy style data, so every read goes to the cell's current CellStyle.
 * Alignment, fill pattern and diagonal direction are read by casting NPOI values to IronXL enums.
 * Rotation, indention, wrapping and shrink-to-fit are written through
 * CellUtil.SetCellStyleProperty. The background color sits in either the fill foreground or the
 * fill background slot depending on the fill pattern, and the getter and setter use the same test
 * so that a written color is read back.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using IronXL.Styles;

namespace AlleNo.Extensions
{
    class BinaryCellStyle : IronXL.Styles.IStyle
    {
        private readonly NPOI.SS.UserModel.ICell cell;

        private readonly IronXL.WorkBook workBook;

        internal const string DefaultBackgroundColor = "#ffffff";

        private readonly IronXL.Styles.IFont font;

        private readonly IronXL.Styles.IBorder leftBorder;

        private readonly IronXL.Styles.IBorder rightBorder;

        private readonly IronXL.Styles.IBorder topBorder;

        private readonly IronXL.Styles.IBorder bottomBorder;

        private readonly IronXL.Styles.IBorder diagonalBorder;

        internal NPOI.SS.UserModel.ICell Cell
        {
            get
            {
                return this.cell;
            }
        }

        internal IronXL.WorkBook WorkBook
        {
            get
            {
                return this.workBook;
            }
        }

        public IronXL.Styles.IFont Font
        {
            get
            {
                return this.font;
            }
        }

        public IronXL.Styles.IBorder LeftBorder
        {
            get
            {
                return this.leftBorder;
            }
        }

        public IronXL.Styles.IBorder RightBorder
        {
            get
            {
                return this.rightBorder;
            }
        }

        public IronXL.Styles.IBorder TopBorder
        {
            get
            {
                return this.topBorder;
            }
        }

        public IronXL.Styles.IBorder BottomBorder
        {
            get
            {
                return this.bottomBorder;
            }
        }

        public IronXL.Styles.IBorder DiagonalBorder
        {
            get
            {
                return this.diagonalBorder;
            }
        }

        public IronXL.Styles.DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // The NPOI value passes through int and short before the cast, so the IronXL
                // direction is matched by number.
                return (IronXL.Styles.DiagonalBorderDirection)(short)(int)this.Cell.CellStyle.BorderDiagonal;
            }
        }

        public IronXL.Styles.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Both alignment enums are cast by numeric value, so the getters depend on the two
                // enums keeping the same numbering.
                return (IronXL.Styles.HorizontalAlignment)this.Cell.CellStyle.Alignment;
            }
        }

        public IronXL.Styles.VerticalAlignment VerticalAlignment
        {
            get
            {
                return (IronXL.Styles.VerticalAlignment)this.Cell.CellStyle.VerticalAlignment;
            }
        }

        public IronXL.Styles.FillPattern FillPattern
        {
            get
            {
                return (IronXL.Styles.FillPattern)this.Cell.CellStyle.FillPattern;
            }
        }

        public short Rotation
        {
            get
            {
                return this.Cell.CellStyle.Rotation;
            }
            set
            {
                // CellUtil.SetCellStyleProperty gives the cell a style with the changed value
                // instead of editing the shared style object, so other cells that use the old
                // style keep it.
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2007), (object)value);
            }
        }

        public short Indention
        {
            get
            {
                return this.Cell.CellStyle.Indention;
            }
            set
            {
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1052), (object)value);
            }
        }

        public bool WrapText
        {
            get
            {
                return this.Cell.CellStyle.WrapText;
            }
            set
            {
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1042), (object)value);
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                return this.Cell.CellStyle.ShrinkToFit;
            }
            set
            {
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1129), (object)value);
            }
        }

        public string BackgroundColor
        {
            get
            {
                // When the fill pattern equals the vnhvdv.yspvfk(1) value, the color is read from
                // FillForegroundColor; any other pattern reads FillBackgroundColor. In both cases
                // an index of zero returns the fallback string.
                if ((short)this.FillPattern == vnhvdv.yspvfk(1))
                {
                    if (this.Cell.CellStyle.FillForegroundColor != 0)
                    {
                        return vnhupt.uljrke(this.WorkBook.dgcbye as NPOI.HSSF.UserModel.HSSFWorkbook, this.Cell.CellStyle.FillForegroundColor);
                    }
                    return vnhvdu.yspvfh(1149);
                }
                if (this.Cell.CellStyle.FillBackgroundColor != 0)
                {
                    return vnhupt.uljrke(this.WorkBook.dgcbye as NPOI.HSSF.UserModel.HSSFWorkbook, this.Cell.CellStyle.FillBackgroundColor);
                }
                return vnhvdu.yspvfh(1149);
            }
            set
            {
                this.SetBackgroundColor(value);
            }
        }

        internal BinaryCellStyle(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook)
        {
            this.cell = cell;
            this.workBook = workBook;
            this.font = new BinaryCellFont(cell, workBook);
            // Each border gets its own side value from vnhvdv.yspvfk, and BinaryCellBorder
            // subtracts its offset from that value to choose the style member.
            this.leftBorder = new BinaryCellBorder(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(1));
            this.rightBorder = new BinaryCellBorder(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(5));
            this.topBorder = new BinaryCellBorder(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(6));
            this.bottomBorder = new BinaryCellBorder(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(7));
            this.diagonalBorder = new BinaryCellBorder(cell, workBook, (vnhuqf)(short)vnhvdv.yspvfk(8));
        }

        public void SetBackgroundColor(string color)
        {
            byte[] rgb = vnhupt.uljrjz(color);
            this.ApplyBackgroundColor(rgb);
        }

        public void SetBackgroundColor(IronSoftware.Drawing.Color color)
        {
            // Builds the same RGB array layout that vnhupt.uljrjz returns for a string, so both
            // overloads reach ApplyBackgroundColor identically.
            byte[] rgb = new byte[vnhvdv.yspvfk(6)];
            rgb[vnhvdv.yspvfk(0)] = color.R;
            rgb[vnhvdv.yspvfk(1)] = color.G;
            rgb[vnhvdv.yspvfk(5)] = color.B;
            this.ApplyBackgroundColor(rgb);
        }

        private void ApplyBackgroundColor(byte[] rgb)
        {
            // Returns early when the hex from vnhupt.uljrka already equals the current
            // BackgroundColor string. The == comparison is case-sensitive, so a value that differs
            // only in letter case still gets written.
            if (this.BackgroundColor == vnhupt.uljrka(rgb))
            {
                return;
            }
            // A pattern of zero is first replaced by the vnhvdv.yspvfk(1) value. This must happen
            // before the check below, because that check reads the cell's style again and so sees
            // the new pattern; a cell with pattern 0 therefore takes the first write below.
            if ((short)this.FillPattern == 0)
            {
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1141), (object)(short)vnhvdv.yspvfk(1));
            }
            // The index is resolved after the pattern write and before the slot is chosen, and the
            // choice between the two slots mirrors the getter's test.
            short colorIndex = vnhupt.uljrjx(this.WorkBook, rgb);
            if ((short)this.FillPattern == vnhvdv.yspvfk(1))
            {
                NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1176), (object)colorIndex);
                return;
            }
            NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(1252), (object)colorIndex);
        }
    }

}
