/*
 * Exposes a cell's visual style: alignment, diagonal direction, fill pattern, rotation, indent,
 * wrap, shrink and background color, plus five border objects and a font object built once for the
 * same cell and workbook. Getters read Cell.CellStyle directly and cast NPOI enums to IronXL enums
 * by numeric value. Setters go through CellUtil.SetCellStyleProperty with the internal workbook.
 * The FillPattern setter and SetBackgroundColor depend on each other: a pattern change into or out
 * of SolidForeground passes the current foreground or background index and then 0. Setting a color
 * on a NoFill cell first switches the pattern to SolidForeground.
 */
using System.Drawing;
using IronXL.Exceptions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;

namespace IronXL.Extensions
{
    /// <summary>
    /// Holds no style state of its own; each value is read from or written to the wrapped cell's
    /// style when accessed.
    /// </summary>
    internal class ECellStyle : IStyle
    {
        /// <summary>
        /// Matches the literal the BackgroundColor getter returns when the relevant color index is
        /// 0.
        /// </summary>
        internal const string DefaultBackgroundColor = "#ffffff";

        internal ECellStyle(NPOI.SS.UserModel.ICell cell, WorkBook workBook)
        {
            Cell = cell;
            WorkBook = workBook;

            // Each border object is bound to this cell and one side, so all five share the same
            // underlying cell style.
            LeftBorder = new ECellBorder(cell, workBook, BorderSide.LeftBorder);
            RightBorder = new ECellBorder(cell, workBook, BorderSide.RightBorder);
            TopBorder = new ECellBorder(cell, workBook, BorderSide.TopBorder);
            BottomBorder = new ECellBorder(cell, workBook, BorderSide.BottomBorder);
            DiagonalBorder = new ECellBorder(cell, workBook, BorderSide.DiagonalBorder);
            Font = new ECellFont(cell, workBook);
        }

        /// <summary>
        /// For internal IronXL use.  Returns a helper class that addresses Excel internal Datamodel.
        /// </summary>
        internal NPOI.SS.UserModel.ICell Cell { get; }

        /// <summary>
        /// For internal IronXL use.
        /// </summary>
        internal WorkBook WorkBook { get; }

        /// <summary>
        /// Styles for current cell's fonts.  These are applied to the cell's text content or value.
        /// </summary>
        public IFont Font { get; }

        /// <summary>
        /// Styles for current cell's LeftBorder.  These are applied to the cell' border as needed.
        /// </summary>
        public IBorder LeftBorder { get; }

        /// <summary>
        /// Styles for current cell's right border.  These are applied to the cell' border as needed.
        /// </summary>
        public IBorder RightBorder { get; }

        /// <summary>
        /// Styles for current cell's top border.  These are applied to the cell's container (cell) border.
        /// </summary>
        public IBorder TopBorder { get; }

        /// <summary>
        /// Styles for current cell's bottom border.  These are applied to the cell's container (cell) border.
        /// </summary>
        public IBorder BottomBorder { get; }

        /// <summary>
        /// Styles for current cell's diagonal border.  These are applied to the cell's container (cell) border.
        /// </summary> 
        public IBorder DiagonalBorder { get; }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // The cast maps NPOI's BorderDiagonal to the IronXL enum by numeric value, so the
                // two enums' values must line up.
                return (DiagonalBorderDirection)Cell.CellStyle.BorderDiagonal;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", (NPOI.SS.UserModel.BorderDiagonal)value);
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return (HorizontalAlignment)Cell.CellStyle.Alignment;
            }

            set
            {
                // Converted through short so the IronXL value is reinterpreted as the NPOI enum
                // with the same number.
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", (NPOI.SS.UserModel.HorizontalAlignment)(short)value);
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return (VerticalAlignment)Cell.CellStyle.VerticalAlignment;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", (NPOI.SS.UserModel.VerticalAlignment)(short)value);
            }
        }

        public FillPattern FillPattern
        {
            get
            {
                return (FillPattern)Cell.CellStyle.FillPattern;
            }

            set
            {
                // Setting the pattern it already has returns early, so the color handling below
                // runs only on a real change.
                if ((short)Cell.CellStyle.FillPattern == (short)value)
                {
                    return;
                }
                // The old pattern is captured before the write because each branch below decides
                // by comparing old and new values.
                FillPattern prevVal = FillPattern;

                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", (NPOI.SS.UserModel.FillPattern)value);

                // Leaving SolidForeground: the current foreground index and then 0 are passed on,
                // and the setter stops there.
                if (FillPattern.SolidForeground == prevVal && FillPattern.SolidForeground != value)
                {
                    CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", Cell.CellStyle.FillForegroundColor);
                    CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", 0);
                    return;
                }

                // Entering SolidForeground: the current background index and then 0 are passed on,
                // and the setter stops.
                if (FillPattern.SolidForeground != prevVal && FillPattern.SolidForeground == value)
                {
                    CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", Cell.CellStyle.FillBackgroundColor);
                    CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", 0);
                    return;
                }

                // Reached only for a change from NoFill to a pattern other than SolidForeground,
                // since NoFill to SolidForeground returned above. For example, NoFill to a
                // patterned fill passes 0 and then sets white.
                if (FillPattern.NoFill == prevVal)
                {
                    CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", 0);
                    SetBackgroundColor(Color.White);
                }
            }
        }

        /// <summary>
        /// The value is passed through unchanged, with no range check here; Indention works the
        /// same way.
        /// </summary>
        public short Rotation
        {
            get
            {
                return Cell.CellStyle.Rotation;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", value);
            }
        }

        public short Indention
        {
            get
            {
                return Cell.CellStyle.Indention;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", value);
            }
        }

        public bool WrapText
        {
            get
            {
                return Cell.CellStyle.WrapText;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", value);
            }
        }

        public bool ShrinkToFit
        {
            get
            {
                return Cell.CellStyle.ShrinkToFit;
            }

            set
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", value);
            }
        }

        public string BackgroundColor
        {
            get
            {
                // With a solid fill the foreground index is the visible color; with any other
                // pattern the background index is read.
                if (FillPattern == FillPattern.SolidForeground)
                {
                    // Index 0 is reported as white instead of being looked up.
                    if (Cell.CellStyle.FillForegroundColor == 0)
                    {
                        return "#ffffff";
                    }
                    return ExtensionMethods.HexConverter(WorkBook.InternalWorkbook as HSSFWorkbook, Cell.CellStyle.FillForegroundColor);
                }
                if (Cell.CellStyle.FillBackgroundColor == 0)
                {
                    return "#ffffff";
                }
                return ExtensionMethods.HexConverter(WorkBook.InternalWorkbook as HSSFWorkbook, Cell.CellStyle.FillBackgroundColor);
            }

            set
            {
                SetBackgroundColor(value);
            }
        }

        public void SetBackgroundColor(string rgb)
        {
            // Hex text is parsed into RGB bytes, and the private byte-array overload does the
            // work.
            var rgbBytes = ExtensionMethods.HexStringToBytes(rgb);
            SetBackgroundColor(rgbBytes);
        }

        public void SetBackgroundColor(Color color)
        {
            // Alpha is dropped; only R, G and B reach the byte-array overload.
            var rgbBytes = new byte[3];
            rgbBytes[0] = color.R;
            rgbBytes[1] = color.G;
            rgbBytes[2] = color.B;
            SetBackgroundColor(rgbBytes);
        }

        private void SetBackgroundColor(byte[] rgb)
        {
            // Returns early when the requested color, formatted as hex, already equals the
            // reported background color.
            if (BackgroundColor == ExtensionMethods.BytesToHexString(rgb))
            {
                return;
            }
            // A cell with no fill would not show a color, so the pattern is first switched to
            // SolidForeground. The FillPattern check below then reads the updated pattern.
            if (FillPattern == FillPattern.NoFill)
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", FillPattern.SolidForeground);
            }
            // The RGB bytes are turned into a short color index with the workbook's help before
            // being written.
            short colorIndex = ExtensionMethods.BytesToShort(WorkBook, rgb);
            if (FillPattern == FillPattern.SolidForeground)
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", colorIndex);
            }
            else
            {
                CellUtil.SetCellStyleProperty(Cell, WorkBook.InternalWorkbook, "", colorIndex);
            }
        }
    }
}
