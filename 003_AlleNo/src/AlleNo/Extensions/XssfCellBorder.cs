/*
 * Reads and writes one side of a cell's border in an XSSF workbook, where border colours are
 * XSSFColor objects rather than palette indexes. The side is fixed at construction from a cypkuo
 * value, and each property switches on it to choose the NPOI property. Reading takes the tinted
 * RGB of the side's XSSFColor, falling back to its plain RGB, and makes a string of it with
 * cypkuc.pcmnvp. Writing turns the input into bytes and then into a string with that same method.
 * That string goes to NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty along with the XSSFWorkbook
 * behind ParentWorkBook.hesryq.
 */
using System;
using IronXL;
using IronXL.Styles;
using IronSoftware.Drawing;
using Color = IronSoftware.Drawing.Color;

namespace AlleNo.Extensions
{
    internal class XssfCellBorder : IBorder
    {
        private readonly NPOI.SS.UserModel.ICell cell;
        private readonly WorkBook workBook;
        /// <summary>
        /// Matched against ixeaxp, ixeaxq, ixeaxr, ixeaxs and ixeaxt in the switches; any other
        /// value matches no case.
        /// </summary>
        private readonly cypkuo side;

        internal const string DefaultColor = "#000000";

        internal XssfCellBorder(NPOI.SS.UserModel.ICell _Cell, WorkBook _WorkBook, cypkuo _Parameter)
        {
            this.cell = _Cell;
            this.workBook = _WorkBook;
            this.side = _Parameter;
        }

        internal NPOI.SS.UserModel.ICell Cell => this.cell;
        internal WorkBook ParentWorkBook => this.workBook;
        internal cypkuo Side => this.side;

        public string Color
        {
            get
            {
                // The cell's style is read as an XSSFCellStyle, and borderColor stays null when
                // the side matches no case.
                var xssfStyle = this.Cell.CellStyle as NPOI.XSSF.UserModel.XSSFCellStyle;
                NPOI.XSSF.UserModel.XSSFColor borderColor = null;
                switch (this.Side)
                {
                    case cypkuo.ixeaxp:
                        borderColor = xssfStyle.LeftBorderXSSFColor;
                        break;
                    case cypkuo.ixeaxq:
                        borderColor = xssfStyle.RightBorderXSSFColor;
                        break;
                    case cypkuo.ixeaxr:
                        borderColor = xssfStyle.TopBorderXSSFColor;
                        break;
                    case cypkuo.ixeaxs:
                        borderColor = xssfStyle.BottomBorderXSSFColor;
                        break;
                    case cypkuo.ixeaxt:
                        borderColor = xssfStyle.DiagonalBorderXSSFColor;
                        break;
                }
                // GetRgbWithTint is tried first, so any tint on the colour is applied before
                // conversion. If it yields null the plain RGB is used, and a null colour or null
                // bytes give "#000000".
                byte[] rgb = borderColor?.GetRgbWithTint() ?? borderColor?.RGB;
                return rgb != null ? cypkuc.pcmnvp(rgb) : "#000000";
            }
            set
            {
                this.SetColor(value);
            }
        }

        public BorderType Type
        {
            get
            {
                // A side with no case reads as BorderStyle.None. The value is cast straight to
                // BorderType, so both enums are taken to share numbering.
                NPOI.SS.UserModel.BorderStyle borderStyle = NPOI.SS.UserModel.BorderStyle.None;
                switch (this.Side)
                {
                    case cypkuo.ixeaxp:
                        borderStyle = this.Cell.CellStyle.BorderLeft;
                        break;
                    case cypkuo.ixeaxq:
                        borderStyle = this.Cell.CellStyle.BorderRight;
                        break;
                    case cypkuo.ixeaxr:
                        borderStyle = this.Cell.CellStyle.BorderTop;
                        break;
                    case cypkuo.ixeaxs:
                        borderStyle = this.Cell.CellStyle.BorderBottom;
                        break;
                    case cypkuo.ixeaxt:
                        borderStyle = this.Cell.CellStyle.BorderDiagonalLineStyle;
                        break;
                }
                return (BorderType)borderStyle;
            }
            set
            {
                // Unlike the HSSF border, each write passes the XSSFWorkbook explicitly, and the
                // line type goes over as a short.
                switch (this.Side)
                {
                    case cypkuo.ixeaxp:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "BorderLeft", (short)value);
                        break;
                    case cypkuo.ixeaxq:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "BorderRight", (short)value);
                        break;
                    case cypkuo.ixeaxr:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "BorderTop", (short)value);
                        break;
                    case cypkuo.ixeaxs:
                        NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "BorderBottom", (short)value);
                        break;
                }
            }
        }

        public void SetColor(string colorCode)
        {
            // The string is converted to bytes here and back to a string in ApplyColor, so both
            // overloads produce the same form before anything is stored.
            var colorBytes = cypkuc.pcmnvo(colorCode);
            this.ApplyColor(colorBytes);
        }

        public void SetColor(Color system)
        {
            // Only R, G and B are copied; alpha is dropped.
            byte[] colorBytes2 = new byte[3];
            colorBytes2[0] = system.R;
            colorBytes2[1] = system.G;
            colorBytes2[2] = system.B;
            this.ApplyColor(colorBytes2);
        }

        /// <summary>
        /// The colour is set before the line type, each through its own style write. The type
        /// defaults to Thin.
        /// </summary>
        public void SetBorderStyle(string colorCode, BorderType borderType = BorderType.Thin)
        {
            this.SetColor(colorCode);
            this.Type = borderType;
        }

        public void SetBorderStyle(Color AccentColor, BorderType borderType = BorderType.Thin)
        {
            this.SetColor(AccentColor);
            this.Type = borderType;
        }

        private void ApplyColor(byte[] colorBytes)
        {
            // No palette index is looked up here. The string from cypkuc.pcmnvp is stored as is
            // under the colour property for this side.
            var rgbHex = cypkuc.pcmnvp(colorBytes);
            switch (this.Side)
            {
                case cypkuo.ixeaxp:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "LeftBorderColor", rgbHex);
                    break;
                case cypkuo.ixeaxq:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "RightBorderColor", rgbHex);
                    break;
                case cypkuo.ixeaxr:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "TopBorderColor", rgbHex);
                    break;
                case cypkuo.ixeaxs:
                    NPOI.XSSF.Util.XSSFCellUtil.SetCellStyleProperty(this.Cell, this.ParentWorkBook.hesryq as NPOI.XSSF.UserModel.XSSFWorkbook, "BottomBorderColor", rgbHex);
                    break;
            }
        }
    }
}
