/*
 * Reads and writes one edge of a cell's border in a binary workbook through NPOI. The side given
 * at construction, minus the value from vnhvdv.yspvfk(1), selects the style member to use: the
 * getters read bottom, diagonal, left, right or top, and the setters write only the four edges.
 * Border colors are stored in the style as short color indices. vnhupt.uljrjx turns RGB bytes into
 * an index for writing, and vnhupt.uljrke turns an index back into a string for reading. Both
 * SetColor overloads reduce their input to an RGB byte array that ApplyColor then writes, and
 * SetBorderStyle applies the color before the type.
 */
using System;

namespace AlleNo.Extensions
{
    class BinaryCellBorder : IronXL.Styles.IBorder
    {
        private readonly NPOI.SS.UserModel.ICell cell;

        private readonly IronXL.WorkBook workBook;

        /// <summary>
        /// The side is fixed for the object's lifetime, but the style is not cached, so every read
        /// goes to the cell's current CellStyle and sees changes made through other objects.
        /// </summary>
        private readonly vnhuqf side;

        internal const string DefaultColor = "#000000";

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

        internal vnhuqf Side
        {
            get
            {
                return this.side;
            }
        }

        public string Color
        {
            get
            {
                // Starts from the vnhvdv.yspvfk(0) value, which a side with no case keeps.
                // Otherwise the difference picks the member; for example, a difference of 3 reads
                // BottomBorderColor.
                short colorIndex = (short)vnhvdv.yspvfk(0);
                vnhuqf borderSide = this.Side;
                switch ((short)borderSide - vnhvdv.yspvfk(1))
                {
                    case 3:
                        colorIndex = this.Cell.CellStyle.BottomBorderColor;
                        break;
                    case 4:
                        colorIndex = this.Cell.CellStyle.BorderDiagonalColor;
                        break;
                    case 0:
                        colorIndex = this.Cell.CellStyle.LeftBorderColor;
                        break;
                    case 1:
                        colorIndex = this.Cell.CellStyle.RightBorderColor;
                        break;
                    case 2:
                        colorIndex = this.Cell.CellStyle.TopBorderColor;
                        break;
                }
                // An index of zero counts as no color and returns the fixed fallback string from
                // vnhvdu.yspvfh. The as cast gives null when the workbook's underlying object is
                // not an HSSFWorkbook.
                if (colorIndex != 0)
                {
                    return vnhupt.uljrke(this.WorkBook.dgcbye as NPOI.HSSF.UserModel.HSSFWorkbook, colorIndex);
                }
                return vnhvdu.yspvfh(2346);
            }
            set
            {
                this.SetColor(value);
            }
        }

        public IronXL.Styles.BorderType Type
        {
            get
            {
                NPOI.SS.UserModel.ICellStyle style = this.Cell.CellStyle;
                // Uses the same side selection as Color, then casts the NPOI BorderStyle by
                // number: a bottom BorderStyle.Thin (1) comes back as the BorderType whose value
                // is 1.
                NPOI.SS.UserModel.BorderStyle borderStyle = (NPOI.SS.UserModel.BorderStyle)vnhvdv.yspvfk(0);
                vnhuqf borderSide = this.Side;
                switch ((short)borderSide - vnhvdv.yspvfk(1))
                {
                    case 3:
                        borderStyle = style.BorderBottom;
                        break;
                    case 4:
                        borderStyle = style.BorderDiagonalLineStyle;
                        break;
                    case 0:
                        borderStyle = style.BorderLeft;
                        break;
                    case 1:
                        borderStyle = style.BorderRight;
                        break;
                    case 2:
                        borderStyle = style.BorderTop;
                        break;
                }
                return (IronXL.Styles.BorderType)borderStyle;
            }
            set
            {
                // Each edge is written through CellUtil.SetCellStyleProperty, with a property name
                // from vnhvdu.yspvfh and the enum narrowed to short. Sides without a case return
                // without writing.
                vnhuqf borderSide = this.Side;
                switch ((short)borderSide - vnhvdv.yspvfk(1))
                {
                    default:
                        return;
                    case 3:
                        NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2338), (object)(short)value);
                        return;
                    case 0:
                        NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2357), (object)(short)value);
                        return;
                    case 1:
                        NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2314), (object)(short)value);
                        return;
                    case 2:
                        NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2334), (object)(short)value);
                        return;
                }
            }
        }

        /// <summary>
        /// Only stores the references; nothing is read or checked until a property is used.
        /// </summary>
        internal BinaryCellBorder(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook, vnhuqf side)
        {
            this.cell = cell;
            this.workBook = workBook;
            this.side = side;
        }

        public void SetColor(string color)
        {
            byte[] rgb = vnhupt.uljrjz(color);
            this.ApplyColor(rgb);
        }

        public void SetColor(IronSoftware.Drawing.Color color)
        {
            // R, G and B go into a new array at the positions vnhvdv.yspvfk gives, so this
            // overload hands ApplyColor the same array shape that the string overload gets from
            // vnhupt.uljrjz.
            byte[] rgb = new byte[vnhvdv.yspvfk(6)];
            rgb[vnhvdv.yspvfk(0)] = color.R;
            rgb[vnhvdv.yspvfk(1)] = color.G;
            rgb[vnhvdv.yspvfk(5)] = color.B;
            this.ApplyColor(rgb);
        }

        public void SetBorderStyle(string color, IronXL.Styles.BorderType borderType = IronXL.Styles.BorderType.Thin)
        {
            // The color is written before the type, and each is a separate style-property write on
            // the same cell.
            this.SetColor(color);
            this.Type = borderType;
        }

        public void SetBorderStyle(IronSoftware.Drawing.Color color, IronXL.Styles.BorderType borderType = IronXL.Styles.BorderType.Thin)
        {
            this.SetColor(color);
            this.Type = borderType;
        }

        private void ApplyColor(byte[] rgb)
        {
            // The RGB is turned into a workbook color index once, before the side is checked. That
            // short is then stored as the chosen edge's color property.
            short colorIndex = vnhupt.uljrjx(this.WorkBook, rgb);
            vnhuqf borderSide = this.Side;
            switch ((short)borderSide - vnhvdv.yspvfk(1))
            {
                default:
                    return;
                case 3:
                    NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2320), (object)colorIndex);
                    return;
                case 0:
                    NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2430), (object)colorIndex);
                    return;
                case 1:
                    NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2382), (object)colorIndex);
                    return;
                case 2:
                    NPOI.SS.Util.CellUtil.SetCellStyleProperty(this.Cell, vnhvdu.yspvfh(2397), (object)colorIndex);
                    return;
            }
        }
    }

}
