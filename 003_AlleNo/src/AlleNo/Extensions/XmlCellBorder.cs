/*
 * Reads and writes one edge of a cell's border in an XML-based workbook. As in BinaryCellBorder,
 * the stored side minus the vnhvdv.yspvfk(1) value picks bottom, diagonal, left, right or top for
 * reads, and only the four edges for writes. Colors are handled differently: reading takes the
 * edge's XSSFColor and turns its RGB bytes into a string with vnhupt.uljrka, and writing stores a
 * hex string rather than a palette index. Every write goes through
 * XSSFCellUtil.SetCellStyleProperty, with the workbook's underlying object cast to XSSFWorkbook.
 */
using System;

namespace AlleNo.Extensions
{
    class XmlCellBorder : IronXL.Styles.IBorder
    {
        private readonly NPOI.SS.UserModel.ICell cell;

        private readonly IronXL.WorkBook workBook;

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
                NPOI.XSSF.UserModel.XSSFCellStyle style = this.Cell.CellStyle as NPOI.XSSF.UserModel.XSSFCellStyle;
                // Starts with no color, so a side without a case ends with the fallback string.
                NPOI.XSSF.UserModel.XSSFColor borderColor = null;
                byte[] rgb;
                vnhuqf borderSide = this.Side;
                switch ((short)borderSide - vnhvdv.yspvfk(1))
                {
                    case 3:
                        borderColor = style.BottomBorderXSSFColor;
                        break;
                    case 4:
                        borderColor = style.DiagonalBorderXSSFColor;
                        break;
                    case 0:
                        borderColor = style.LeftBorderXSSFColor;
                        break;
                    case 1:
                        borderColor = style.RightBorderXSSFColor;
                        break;
                    case 2:
                        borderColor = style.TopBorderXSSFColor;
                        break;
                }
                // The tinted RGB is preferred; when it is null, the plain RGB of the ExtendedColor
                // is used. If the edge has no color at all, the fallback from vnhvdu.yspvfh is
                // returned.
                byte[] tinted = borderColor?.GetRgbWithTint();
                if (tinted == null)
                {
                    tinted = (object)borderColor != null ? ((NPOI.SS.UserModel.ExtendedColor)borderColor).RGB : null;
                }
                rgb = tinted;
                if (rgb != null)
                {
                    return vnhupt.uljrka(rgb);
                }
                return vnhvdu.yspvfh(1264);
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
                // Uses the same side selection as Color, but reads through the generic ICellStyle.
                // The BorderStyle is cast by number, so BorderStyle.Medium (2) gives the
                // BorderType whose value is 2.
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
                // Sides without a case return without writing. Each edge write passes the
                // BorderType narrowed to short, under a property name from vnhvdu.yspvfh.
                vnhuqf borderSide = this.Side;
                switch ((short)borderSide - vnhvdv.yspvfk(1))
                {
                    default:
                        return;
                    case 3:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1219), (object)(short)value);
                        return;
                    case 0:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1238), (object)(short)value);
                        return;
                    case 1:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1323), (object)(short)value);
                        return;
                    case 2:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1343), (object)(short)value);
                        return;
                }
            }
        }

        /// <summary>
        /// Only stores the references; the cell's style is read fresh on every access.
        /// </summary>
        internal XmlCellBorder(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook, vnhuqf side)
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
            // R, G and B go into the positions vnhvdv.yspvfk gives, so both SetColor overloads
            // give ApplyColor the same array shape.
            byte[] rgb = new byte[vnhvdv.yspvfk(6)];
            rgb[vnhvdv.yspvfk(0)] = color.R;
            rgb[vnhvdv.yspvfk(1)] = color.G;
            rgb[vnhvdv.yspvfk(5)] = color.B;
            this.ApplyColor(rgb);
        }

        public void SetBorderStyle(string color, IronXL.Styles.BorderType borderType = IronXL.Styles.BorderType.Thin)
        {
            // The color is applied first and the line type second, as two separate style-property
            // writes.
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
            // The RGB bytes become a hex string once, before the side check. That string is the
            // value stored for the chosen edge, whereas BinaryCellBorder stores a workbook color
            // index.
            string hex = vnhupt.uljrka(rgb);
            vnhuqf borderSide = this.Side;
            switch ((short)borderSide - vnhvdv.yspvfk(1))
            {
                default:
                    return;
                case 3:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1333), (object)hex);
                    return;
                case 0:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1309), (object)hex);
                    return;
                case 1:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1389), (object)hex);
                    return;
                case 2:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.WorkBook.dgcbye as NPOI.XSSF.UserModel.XSSFWorkbook, vnhvdu.yspvfh(1404), (object)hex);
                    return;
            }
        }
    }

}
