/*
 * Represents one side of one cell's border and reads or writes that side's color and line style
 * through the cell's NPOI style. The side is fixed at construction, and every property switches on
 * it to pick the matching style member. Reading the color tries the tinted RGB, then the plain
 * RGB, and falls back to black. Color setters turn hex text or a Color into an RGB byte array and
 * pass it to the byte-array SetColor overload. Type is write-only and goes through XSSFCellUtil
 * with the workbook's underlying XSSF workbook.
 */
using System;
using System.Drawing;
using IronXL.Exceptions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;

namespace IronXL.Extensions
{
    internal partial class BorderImpl : IBorder
    {
        /// <summary>
        /// Same value as the literal the Color getter returns when no RGB can be read from the
        /// side's color.
        /// </summary>
        internal const string DefaultColor = "#000000";

        /// <summary>
        /// Only stores references; nothing is read from the cell until a property is used, so the
        /// values always reflect the cell's current style.
        /// </summary>
        internal BorderImpl(NPOI.SS.UserModel.ICell cell, WorkBook workBook, BorderSide which)
        {
            Cell = cell;
            WorkBook = workBook;
            Which = which;
        }

        internal NPOI.SS.UserModel.ICell Cell { get; }

        internal WorkBook WorkBook { get; }

        /// <summary>
        /// Selects which side every getter and setter below works on.
        /// </summary>
        internal BorderSide Which { get; }

        public string Color
        {
            get
            {
                var _style = Cell.CellStyle as XSSFCellStyle;
                XSSFColor _color = null;
                // A BorderSide value not listed here leaves _color null, so the getter reports
                // "#000000".
                switch (Which)
                {
                    case BorderSide.LeftBorder:
                        _color = _style.LeftBorderXSSFColor;
                        break;
                    case BorderSide.RightBorder:
                        _color = _style.RightBorderXSSFColor;
                        break;
                    case BorderSide.TopBorder:
                        _color = _style.TopBorderXSSFColor;
                        break;
                    case BorderSide.BottomBorder:
                        _color = _style.BottomBorderXSSFColor;
                        break;
                    case BorderSide.DiagonalBorder:
                        _color = _style.DiagonalBorderXSSFColor;
                        break;
                }
                // The tinted RGB is preferred; if it is null, the untinted RGB is tried next.
                var _rgb = _color == null ? null : _color.GetRgbWithTint();
                if (_rgb == null)
                {
                    _rgb = _color == null ? null : _color.RGB;
                }
                // A null RGB from both attempts means black; otherwise the bytes are formatted by
                // BytesToHexString.
                return _rgb == null ? "#000000" : ExtensionMethods.BytesToHexString(_rgb);
            }

            set
            {
                SetColor(value);
            }
        }

        /// <summary>
        /// Write-only: each side maps to its own "Border&lt;Side&gt;" style property name, and an
        /// unlisted side is ignored by the default branch.
        /// </summary>
        public BorderType Type
        {
            set
            {
                var side = Which;
                switch (side)
                {
                    case BorderSide.RightBorder:
                        XSSFCellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook as XSSFWorkbook, "BorderRight", value);
                        break;
                    case BorderSide.BottomBorder:
                        XSSFCellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook as XSSFWorkbook, "BorderBottom", value);
                        break;
                    case BorderSide.LeftBorder:
                        XSSFCellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook as XSSFWorkbook, "BorderLeft", value);
                        break;
                    case BorderSide.TopBorder:
                        XSSFCellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook as XSSFWorkbook, "BorderTop", value);
                        break;
                    case BorderSide.DiagonalBorder:
                        XSSFCellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook as XSSFWorkbook, "", value);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the border color with HTML six-digit hex representation e.g. #eeeeee
        /// </summary> 
        public void SetColor(string rgb)
        {
            // The hex text, e.g. "#eeeeee", is parsed into RGB bytes before the shared byte-array
            // overload runs.
            var rgbBytes = ExtensionMethods.HexStringToBytes(rgb);
            SetColor(rgbBytes);
        }

        /// <summary>
        /// Sets the border color with Color object
        /// </summary>
        public void SetColor(System.Drawing.Color color)
        {
            // Alpha is dropped; Color.Red becomes {255, 0, 0}.
            var rgbBytes = new byte[3];
            rgbBytes[0] = color.R;
            rgbBytes[1] = color.G;
            rgbBytes[2] = color.B;
            SetColor(rgbBytes);
        }
    }
}
