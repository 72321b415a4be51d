using IronXL.Styles;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using System.Collections.Generic;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Style of a cell.
    /// </summary>
    internal class ExcelStyle : IStyle
    {
        readonly NPOI.SS.UserModel.ICell cell;

        readonly IronXL.WorkBook workBook;

        internal const string DefaultBackgroundColor = "#ffffff";

        private readonly IFont font;

        private readonly IBorder leftBorder;

        private readonly IBorder rightBorder;

        private readonly IBorder topBorder;

        private readonly IBorder bottomBorder;

        private readonly IBorder diagonalBorder;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelStyle"/> class.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <param name="book">The work book.</param>
        internal ExcelStyle(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook book)
        {
            this.cell = cell;
            workBook = book;
            font = new ExcelFont(cell, book);
            // There is one border wrapper per edge, all bound to the same cell and book. Each
            // wrapper differs only by its side.
            leftBorder = new koirej(cell, book, koireb.Left);
            rightBorder = new koirej(cell, book, koireb.Right);
            topBorder = new koirej(cell, book, koireb.Top);
            bottomBorder = new koirej(cell, book, koireb.Bottom);
            diagonalBorder = new koirej(cell, book, koireb.Diagonal);
        }

        /// <summary>
        /// Gets the cell.
        /// </summary>
        /// <value>The cell.</value>
        internal NPOI.SS.UserModel.ICell Cell
        {
            get
            {
                return cell;
            }
        }

        /// <summary>
        /// Gets the work book.
        /// </summary>
        /// <value>The work book.</value>
        internal IronXL.WorkBook Book
        {
            get
            {
                return workBook;
            }
        }

        public IFont Font
        {
            get
            {
                return font;
            }
        }

        public IBorder LeftBorder
        {
            get
            {
                return leftBorder;
            }
        }

        public IBorder RightBorder
        {
            get
            {
                return rightBorder;
            }
        }

        public IBorder TopBorder
        {
            get
            {
                return topBorder;
            }
        }

        public IBorder BottomBorder
        {
            get
            {
                return bottomBorder;
            }
        }

        public IBorder DiagonalBorder
        {
            get { return diagonalBorder; }
        }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get
            {
                // Reading the value assumes the IronXL enum and NPOI's BorderDiagonal share
                // numeric values.
                return (DiagonalBorderDirection)(short)Cell.CellStyle.BorderDiagonal;
            }
            set
            {
                // Every setter below goes through XSSFCellUtil with the workbook cast to
                // XSSFWorkbook, and names the style property as a string. A misspelt name is not
                // caught at compile time.
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "BorderDiagonal", (NPOI.SS.UserModel.BorderDiagonal)value);
            }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment.
        /// </summary>
        /// <value>The horizontal alignment.</value>
        public IronXL.Styles.HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return (IronXL.Styles.HorizontalAlignment)Cell.CellStyle.Alignment;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "Alignment", (NPOI.SS.UserModel.HorizontalAlignment)value);
            }
        }

        /// <summary>
        /// Gets or sets the vertical alignment.
        /// </summary>
        /// <value>The vertical alignment.</value>
        public IronXL.Styles.VerticalAlignment VerticalAlignment
        {
            get
            {
                return (IronXL.Styles.VerticalAlignment)Cell.CellStyle.VerticalAlignment;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "VerticalAlignment", (NPOI.SS.UserModel.VerticalAlignment)value);
            }
        }

        /// <summary>
        /// Gets or sets the fill pattern.
        /// </summary>
        /// <value>The fill pattern.</value>
        public IronXL.Styles.FillPattern FillPattern
        {
            get
            {
                return (IronXL.Styles.FillPattern)Cell.CellStyle.FillPattern;
            }
            set
            {
                // Writing the pattern the cell already has is a no-op, so the colour moves below
                // never run twice.
                if ((short)Cell.CellStyle.FillPattern == (short)value)
                {
                    return;
                }

                var oldPattern = FillPattern;
                // Under SolidForeground the visible colour is the foreground. When leaving solid,
                // that colour is moved into the background slot and the foreground is cleared, so
                // the cell keeps its look under the new pattern.
                if (oldPattern == IronXL.Styles.FillPattern.SolidForeground && value != IronXL.Styles.FillPattern.SolidForeground)
                {
                    var xssfCellStyle = Cell.CellStyle as XSSFCellStyle;
                    string color = null;

                    var rgb = (xssfCellStyle?.FillForegroundXSSFColor?.GetRgbWithTint() ?? (xssfCellStyle?.FillForegroundXSSFColor)?.RGB);

                    if (rgb != null)
                    {
                        color = koirdp.umonvt(rgb);
                    }

                    var properties = new Dictionary<string, object> {
                        { "FillPattern", (NPOI.SS.UserModel.FillPattern)value },
                        { "FillBackgroundColorHex", color },
                        { "FillForegroundColorHex", null }
                    };

                    XSSFCellUtil.SetCellStyleProperties(Cell, Book.fkmfjf as XSSFWorkbook, properties);
                }
                else if (oldPattern != IronXL.Styles.FillPattern.SolidForeground && value == IronXL.Styles.FillPattern.SolidForeground)
                {
                    var xssfCellStyle = Cell.CellStyle as XSSFCellStyle;
                    string color = null;

                    var rgb = (xssfCellStyle?.FillBackgroundXSSFColor?.GetRgbWithTint() ?? (xssfCellStyle?.FillBackgroundXSSFColor)?.RGB);

                    if (rgb != null)
                    {
                        color = koirdp.umonvt(rgb);
                    }
                    var properties = new Dictionary<string, object> {
                        { "FillPattern", (NPOI.SS.UserModel.FillPattern)value },
                        { "FillForegroundColorHex", color },
                        { "FillBackgroundColorHex", null }
                    };

                    XSSFCellUtil.SetCellStyleProperties(Cell, Book.fkmfjf as XSSFWorkbook, properties);

                }
                else if (oldPattern == IronXL.Styles.FillPattern.NoFill)
                {
                    var properties = new Dictionary<string, object> {
                        { "FillPattern", (NPOI.SS.UserModel.FillPattern)value },
                        { "FillForegroundColorHex", null },
                        { "FillBackgroundColorHex", Color.White.ToHexString() }
                    };

                    XSSFCellUtil.SetCellStyleProperties(Cell, Book.fkmfjf as XSSFWorkbook, properties);
                }
                else
                {

                    // For a change between two non-solid patterns, the colours stay as they are.
                    XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "FillPattern", (NPOI.SS.UserModel.FillPattern)value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>The rotation value.</value>
        public short Rotation
        {
            get
            {
                return Cell.CellStyle.Rotation;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "Rotation", value);
            }
        }

        /// <summary>
        /// Gets or sets the indention.
        /// </summary>
        /// <value>The indention value.</value>
        public short Indention
        {
            get
            {
                return Cell.CellStyle.Indention;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "Indention", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [wrap text].
        /// </summary>
        /// <value><![CDATA[<c>true</c> if [wrap text]; otherwise, <c>false</c>.]]></value>
        public bool WrapText
        {
            get
            {
                return Cell.CellStyle.WrapText;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "WrapText", value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [shrink to fit].
        /// </summary>
        /// <value><![CDATA[<c>true</c> if [shrink to fit]; otherwise, <c>false</c>.]]></value>
        public bool ShrinkToFit
        {
            get
            {
                return Cell.CellStyle.ShrinkToFit;
            }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "ShrinkToFit", value);
            }
        }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        /// <value>The background color.</value>
        public string BackgroundColor
        {
            get
            {
                var xssfCellStyle = Cell.CellStyle as XSSFCellStyle;
                if (xssfCellStyle != null)
                {
                    // Under NoFill or SolidForeground the foreground slot is read. Under any other
                    // pattern the background slot is read. This mirrors where SetBackgroundColor
                    // writes.
                    if (FillPattern == IronXL.Styles.FillPattern.NoFill || FillPattern == IronXL.Styles.FillPattern.SolidForeground)
                    {
                        var rgb = (xssfCellStyle.FillForegroundXSSFColor?.GetRgbWithTint() ?? (xssfCellStyle.FillForegroundXSSFColor)?.RGB);

                        if (rgb != null)
                        {
                            return koirdp.umonvt(rgb);
                        }
                        return "#ffffff";

                    }

                    var bg = (xssfCellStyle.FillBackgroundXSSFColor?.GetRgbWithTint() ?? (xssfCellStyle.FillBackgroundXSSFColor)?.RGB);

                    if (bg != null)
                    {
                        return koirdp.umonvt(bg);
                    }
                    return "#ffffff";

                }
                // A non-XSSF style always reports white.
                return "#ffffff";
            }
            set
            {
                SetBackgroundColor(value);
            }
        }


        public void SetBackgroundColor(string hexColor)
        {
            byte[] bytes = koirdp.umonvs(hexColor);
            SetBackgroundColor(bytes);
        }

        public void SetBackgroundColor(Color drawingColor)
        {
            byte[] bytes = new byte[3];
            bytes[0] = drawingColor.R;
            bytes[1] = drawingColor.G;
            bytes[2] = drawingColor.B;
            SetBackgroundColor(bytes);
        }
        private void SetBackgroundColor(byte[] color)
        {
            // If the colour already shown matches, nothing is written. This keeps the style from
            // being cloned for no change.
            if (BackgroundColor == koirdp.umonvt(color))
            {
                return;
            }

            var hexColor = koirdp.umonvt(color);
            // Under NoFill a colour would not show, so the pattern is switched to SolidForeground
            // and the colour goes to the foreground in one call.
            if (FillPattern == IronXL.Styles.FillPattern.NoFill)
            {
                var properties = new Dictionary<string, object> {
                    { "FillPattern", (NPOI.SS.UserModel.FillPattern)IronXL.Styles.FillPattern.SolidForeground },
                    { "FillForegroundColorHex", hexColor }
                };

                XSSFCellUtil.SetCellStyleProperties(Cell, Book.fkmfjf as XSSFWorkbook, properties);
                return;
            }
            // The slot written must match the one the BackgroundColor getter reads for the current
            // pattern.
            if (FillPattern == IronXL.Styles.FillPattern.SolidForeground)
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "FillForegroundColorHex", hexColor);
            }
            else
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, Book.fkmfjf as XSSFWorkbook, "FillBackgroundColorHex", hexColor);
            }
        }
    }
}
