/*
 * Exposes one border side of an NPOI cell as an IronXL IBorder, reading and writing that side's
 * color and line style. The side is fixed at construction, and each accessor switches on the
 * hknysx value to pick the matching NPOI style member. Writes do not touch the style directly:
 * they go through hkoave.twyqxj with the cell, the workbook's kuuvij object, a key from
 * hkocxb.eudxrw and the new value. Both SetColor overloads build a byte array and pass it to
 * ApplyColor, which turns it into a palette index before writing. The instance keeps only the
 * cell, workbook and side and reads Cell.CellStyle on each access, so every read sees the cell's
 * current style.
 */
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// All three fields are readonly and set only in the constructor, so an instance stays bound to
    /// one cell, one workbook and one side for its whole life.
    /// </summary>
    internal class CellBorder : IronXL.Styles.IBorder
    {
        private readonly NPOI.SS.UserModel.ICell cell;
        private readonly WorkBook workBook;
        private readonly hknysx side;

        /// <summary>
        /// Hex text in #RRGGBB form with every channel at zero.
        /// </summary>
        internal const string DefaultColor = "#000000";

        /// <summary>
        /// References are stored without null checks, so a null cell or workbook fails only later,
        /// when Color, Type or ApplyColor first reads it.
        /// </summary>
        internal CellBorder(NPOI.SS.UserModel.ICell cell, WorkBook workBook, hknysx side)
        {
            this.cell = cell;
            this.workBook = workBook;
            this.side = side;
        }

        internal NPOI.SS.UserModel.ICell Cell
        {
            get
            {
                return cell;
            }
        }

        internal WorkBook Book
        {
            get
            {
                return workBook;
            }
        }

        internal hknysx Side
        {
            get
            {
                return side;
            }
        }

        /// <summary>
        /// A side outside the five cases falls back to the index given by hkocwy.eudxrm(1) rather
        /// than throwing.
        /// </summary>
        public string Color
        {
            get
            {
                short index;

                switch (Side)
                {
                    case hknysx.Left:
                        {
                            index = Cell.CellStyle.LeftBorderColor;
                            break;
                        }
                    case hknysx.Right:
                        {
                            index = Cell.CellStyle.RightBorderColor;
                            break;
                        }
                    case hknysx.Top:
                        {
                            index = Cell.CellStyle.TopBorderColor;
                            break;
                        }
                    case hknysx.Bottom:
                        {
                            index = Cell.CellStyle.BottomBorderColor;
                            break;
                        }
                    case hknysx.Diagonal:
                        {
                            index = Cell.CellStyle.BorderDiagonalColor;
                            break;
                        }
                    default:
                        {
                            index = (short)hkocwy.eudxrm(1);
                            break;
                        }
                }

                // Index 0 returns a fixed string from hkocxb.eudxrw without a palette lookup. Any
                // other index is resolved against kuuvij cast with "as", which yields null when
                // kuuvij is not an HSSFWorkbook, and that null is what pdbvnt then receives.
                return index == 0
                    ? hkocxb.eudxrw("", 60175)
                    : hknysj.pdbvnt(Book.kuuvij as NPOI.HSSF.UserModel.HSSFWorkbook, index);
            }
            // Routes through SetColor(string) so the property and the method share one parsing and
            // writing path.
            set
            {
                SetColor(value);
            }
        }

        /// <summary>
        /// The final cast keeps the numeric value of the NPOI BorderStyle, so the result names the
        /// same line style only where both enums use the same number for it.
        /// </summary>
        public BorderType Type
        {
            get
            {
                NPOI.SS.UserModel.BorderStyle position;
                var style = Cell.CellStyle;

                switch (Side)
                {
                    case hknysx.Left:
                        {
                            position = style.BorderLeft;
                            break;
                        }
                    case hknysx.Right:
                        {
                            position = style.BorderRight;
                            break;
                        }
                    case hknysx.Top:
                        {
                            position = style.BorderTop;
                            break;
                        }
                    case hknysx.Bottom:
                        {
                            position = style.BorderBottom;
                            break;
                        }
                    case hknysx.Diagonal:
                        {
                            position = style.BorderDiagonalLineStyle;
                            break;
                        }
                    default:
                        {
                            position = (NPOI.SS.UserModel.BorderStyle)(short)hkocwy.eudxrm(1);
                            break;
                        }
                }

                return (IronXL.Styles.BorderType)position;
            }
            // Unlike the getter, there is no default case: a side outside the five named ones
            // leaves the cell unchanged. The enum value is boxed to object before it is handed to
            // twyqxj.
            set
            {
                switch (Side)
                {
                    case hknysx.Left:
                        {
                            hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 60196), (object)value);
                            break;
                        }
                    case hknysx.Right:
                        {
                            hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 61874), (object)value);
                            break;
                        }
                    case hknysx.Top:
                        {
                            hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 61340), (object)value);
                            break;
                        }
                    case hknysx.Bottom:
                        {
                            hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 59973), (object)value);
                            break;
                        }
                    case hknysx.Diagonal:
                        {
                            hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 60391), (object)value);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Text is turned into bytes by hknysj.pdbvno; how malformed or empty text is handled is
        /// left to that call.
        /// </summary>
        public void SetColor(string rgb)
        {
            var byteRgb = hknysj.pdbvno(rgb);

            ApplyColor(byteRgb);
        }

        /// <summary>
        /// The array length and the slots for R, G and B come from hkocwy.eudxrm, so the byte order
        /// follows those values. The alpha channel of the color is never copied.
        /// </summary>
        public void SetColor(System.Drawing.Color color)
        {
            byte[] byteRgb = new byte[hkocwy.eudxrm(4)];

            byteRgb[hkocwy.eudxrm(1)] = color.R;
            byteRgb[hkocwy.eudxrm(0)] = color.G;
            byteRgb[hkocwy.eudxrm(3)] = color.B;

            ApplyColor(byteRgb);
        }

        /// <summary>
        /// The palette index is looked up once, before the switch, so pdbvnm runs even for a side
        /// with no case; then only the matching side key is written.
        /// </summary>
        private void ApplyColor(byte[] rgb)
        {
            var index = hknysj.pdbvnm(Book, rgb);

            switch (Side)
            {
                case hknysx.Left:
                    {
                        hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 57530), (object)index);
                        break;
                    }
                case hknysx.Right:
                    {
                        hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 59693), (object)index);
                        break;
                    }
                case hknysx.Top:
                    {
                        hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 60708), (object)index);
                        break;
                    }
                case hknysx.Bottom:
                    {
                        hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 62973), (object)index);
                        break;
                    }
                case hknysx.Diagonal:
                    {
                        hkoave.twyqxj(Cell, Book.kuuvij, hkocxb.eudxrw("", 63603), (object)index);
                        break;
                    }
            }
        }
    }
}
