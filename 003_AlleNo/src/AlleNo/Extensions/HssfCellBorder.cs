/*
 * Reads and writes one side of a cell's border in an HSSF workbook, where colours are stored as
 * short palette indexes. The side is fixed at construction from a cypkuo value, and each property
 * switches on it to pick the matching NPOI cell-style property. Incoming colours, given as a
 * string or an IronSoftware Color, become a byte array. cypkuc.pcmnvm maps that array to an index,
 * which CellUtil.SetCellStyleProperty writes. Reading passes the stored index back through
 * cypkuc.pcmnvt.
 */
using System;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using IronXL;
using IronXL.Styles;
using Color = IronSoftware.Drawing.Color;

namespace AlleNo.Extensions
{
    internal class HssfCellBorder : IBorder
    {
        private readonly NPOI.SS.UserModel.ICell cell;
        private readonly WorkBook workBook;
        /// <summary>
        /// HssfCellStyle passes ixeaxp for left, ixeaxq for right, ixeaxr for top, ixeaxs for
        /// bottom and ixeaxt for diagonal, matching the switch cases below.
        /// </summary>
        private readonly cypkuo side;

        internal const string DefaultColor = "#000000";

        internal HssfCellBorder(NPOI.SS.UserModel.ICell _Cell, WorkBook _WorkBook, cypkuo _Side)
        {
            this.cell = _Cell;
            this.workBook = _WorkBook;
            this.side = _Side;
        }

        internal NPOI.SS.UserModel.ICell Cell => this.cell;
        internal WorkBook ParentWorkBook => this.workBook;
        internal cypkuo Side => this.side;

        public string Color
        {
            get
            {
                // Index 0 is returned as "#000000" without a palette lookup; 0 is also the value
                // kept when the side matches no case. Any other index is resolved against the
                // HSSFWorkbook behind ParentWorkBook.hesryq.
                short borderColor = 0;
                switch (this.Side)
                {
                    case cypkuo.ixeaxp:
                        borderColor = this.Cell.CellStyle.LeftBorderColor;
                        break;
                    case cypkuo.ixeaxq:
                        borderColor = this.Cell.CellStyle.RightBorderColor;
                        break;
                    case cypkuo.ixeaxr:
                        borderColor = this.Cell.CellStyle.TopBorderColor;
                        break;
                    case cypkuo.ixeaxs:
                        borderColor = this.Cell.CellStyle.BottomBorderColor;
                        break;
                    case cypkuo.ixeaxt:
                        borderColor = this.Cell.CellStyle.BorderDiagonalColor;
                        break;
                }
                return borderColor == 0 ? "#000000" : cypkuc.pcmnvt(this.ParentWorkBook.hesryq as NPOI.HSSF.UserModel.HSSFWorkbook, borderColor);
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
                // The NPOI BorderStyle is cast straight to BorderType, so the two enums are taken
                // to share numeric values. A side with no case reads as BorderStyle.None.
                return (BorderType)borderStyle;
            }
            set
            {
                // CellUtil.SetCellStyleProperty gives this cell a style that differs only in the
                // named property, reusing a matching workbook style or creating one. Other cells
                // that shared the old style are left unchanged.
                switch (this.Side)
                {
                    case cypkuo.ixeaxp:
                        CellUtil.SetCellStyleProperty(this.Cell, "BorderLeft", (short)value);
                        break;
                    case cypkuo.ixeaxq:
                        CellUtil.SetCellStyleProperty(this.Cell, "BorderRight", (short)value);
                        break;
                    case cypkuo.ixeaxr:
                        CellUtil.SetCellStyleProperty(this.Cell, "BorderTop", (short)value);
                        break;
                    case cypkuo.ixeaxs:
                        CellUtil.SetCellStyleProperty(this.Cell, "BorderBottom", (short)value);
                        break;
                }
            }
        }



        public void SetColor(string colorCode)
        {
            // cypkuc.pcmnvo turns the string into a byte array, which then follows the same path
            // as the Color overload.
            var colorBytes = cypkuc.pcmnvo(colorCode);
            ApplyColor(colorBytes);
        }

        public void SetColor(Color system)
        {
            // Only R, G and B are copied, in that order; the Color's alpha is not carried into the
            // array.
            byte[] colorBytes2 = new byte[3];
            colorBytes2[0] = system.R;
            colorBytes2[1] = system.G;
            colorBytes2[2] = system.B;
            ApplyColor(colorBytes2);
        }

        /// <summary>
        /// The colour is written before the line type, each as its own restyle of the cell. The
        /// type defaults to Thin.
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
            // The palette index is looked up once from the full WorkBook, then stored under the
            // colour property for this side.
            short colorIndex = cypkuc.pcmnvm(this.ParentWorkBook, colorBytes);
            switch (this.Side)
            {
                case cypkuo.ixeaxp:
                    CellUtil.SetCellStyleProperty(this.Cell, "LeftBorderColor", colorIndex);
                    break;
                case cypkuo.ixeaxq:
                    CellUtil.SetCellStyleProperty(this.Cell, "RightBorderColor", colorIndex);
                    break;
                case cypkuo.ixeaxr:
                    CellUtil.SetCellStyleProperty(this.Cell, "TopBorderColor", colorIndex);
                    break;
                case cypkuo.ixeaxs:
                    CellUtil.SetCellStyleProperty(this.Cell, "BottomBorderColor", colorIndex);
                    break;
            }
        }
    }
}
