/*
 * Presents one NPOI cell, together with its IronXL workbook, as an IStyle. Values are read
 * straight from the cell's current CellStyle, and each change is written through XSSFCellUtil
 * against the native workbook cast to XSSFWorkbook. Enum values pass between IronXL and NPOI by
 * numeric cast, so both enums must share numbering. The font wrapper and the five border wrappers
 * are built once over the same cell and workbook. Fill pattern and background color are linked:
 * both the getter and the setters pick the foreground or background fill slot from the current
 * pattern, and changing the pattern moves the visible color between the two slots.
 */
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using IronXL.Styles;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal class StyleImp : IStyle
    {
        #region Constructors

        internal const string DefaultBackgroundColor = "#ffffff";

        private readonly NPOI.SS.UserModel.ICell cell;
        private readonly IronXL.WorkBook workBook;

        internal StyleImp(NPOI.SS.UserModel.ICell cell, IronXL.WorkBook workBook)
        {
            this.cell = cell;
            this.workBook = workBook;
            Font = new FontXlsx(cell, workBook);
            LeftBorder = new Border(cell, workBook, BorderSide.Left);
            RightBorder = new Border(cell, workBook, BorderSide.Right);
            TopBorder = new Border(cell, workBook, BorderSide.Top);
            BottomBorder = new Border(cell, workBook, BorderSide.Bottom);
            DiagonalBorder = new Border(cell, workBook, BorderSide.Diagonal);
        }

        #endregion Constructors

        #region Public Properties

        internal NPOI.SS.UserModel.ICell Cell => cell;

        internal IronXL.WorkBook ParentWorkBook => workBook;

        public IFont Font { get; }

        public IBorder LeftBorder { get; }

        public IBorder RightBorder { get; }

        public IBorder TopBorder { get; }

        public IBorder BottomBorder { get; }

        public IBorder DiagonalBorder { get; }

        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get { return (DiagonalBorderDirection) Cell.CellStyle.BorderDiagonal; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "diagonal", (NPOI.SS.UserModel.BorderDiagonal) value); }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment) Cell.CellStyle.Alignment; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "alignment", (NPOI.SS.UserModel.HorizontalAlignment) value); }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment) Cell.CellStyle.VerticalAlignment; }
            set
            {
                XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "verticalAlignment", (NPOI.SS.UserModel.VerticalAlignment) value);
            }
        }

        public FillPattern FillPattern
        {
            get { return (FillPattern) Cell.CellStyle.FillPattern; }
            set
            {
                // Returns early when the numeric pattern is unchanged, so setting the same value
                // leaves both colors untouched.
                if ((short) Cell.CellStyle.FillPattern == (short) value) return;
                var oldValue = FillPattern;

                // Going from Solid to a pattern: a solid fill shows its foreground slot, so that
                // color is copied to bg-color and the foreground is cleared. For example, Solid
                // with a red foreground becomes a pattern with a red background, and
                // BackgroundColor still reads red because it reads the background slot for
                // patterns.
                if ((short) oldValue == (short) FillPattern.Solid && (short) value != (short) FillPattern.Solid)
                {
                    var style = Cell.CellStyle as XSSFCellStyle;
                    string returnColor = null;
                    // Tinted RGB is tried first, then plain RGB. A non-XSSF style or a missing
                    // color leaves returnColor null, and that null is passed as bg-color.
                    var xssfColor = style?.FillForegroundXSSFColor?.GetRgbWithTint() ??
                                    style?.FillForegroundXSSFColor?.RGB;
                    if (xssfColor != null)
                        returnColor = ColorHelper.ToHexString(xssfColor);

                    var fillOptions = new Dictionary<string, object>
                    {
                        {"fill-pattern", (NPOI.SS.UserModel.FillPattern) value},
                        {"bg-color", returnColor},
                        {"fore-color", null}
                    };
                    XSSFCellUtil.SetCellStyleProperties(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, fillOptions);

                }
                else if ((short) oldValue != (short) FillPattern.Solid &&
                         (short) value == (short) FillPattern.Solid)
                {
                    var style = Cell.CellStyle as XSSFCellStyle;
                    string returnColor = null;
                    var xssfColor = style?.FillBackgroundXSSFColor?.GetRgbWithTint() ??
                                    style?.FillBackgroundXSSFColor?.RGB;
                    if (xssfColor != null)
                        returnColor = ColorHelper.ToHexString(xssfColor);

                    var fillOptions = new Dictionary<string, object>
                    {
                        {"fill-pattern", (NPOI.SS.UserModel.FillPattern) value},
                        {"fore-color", returnColor},
                        {"bg-color", null}
                    };
                    XSSFCellUtil.SetCellStyleProperties(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, fillOptions);
                }
                else if ((short) oldValue == (short) FillPattern.NoFill)
                {
                    var fillOptions = new Dictionary<string, object>
                    {
                        {"fill-pattern", (NPOI.SS.UserModel.FillPattern) value},
                        {"fore-color", null},
                        {"bg-color", "#FFF"}
                    };
                    XSSFCellUtil.SetCellStyleProperties(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, fillOptions);
                }
                else
                {
                    // The remaining cases, such as one pattern to another or a pattern to NoFill,
                    // change only the pattern and keep both color slots as they are.
                    XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "fill-pattern",
                        (NPOI.SS.UserModel.FillPattern) value);
                }
            }
        }

        public short Rotation
        {
            get { return Cell.CellStyle.Rotation; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "rotation", value); }
        }

        public short Indention
        {
            get { return Cell.CellStyle.Indention; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "indention", value); }
        }

        public bool WrapText
        {
            get { return Cell.CellStyle.WrapText; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "wrapText", value); }
        }

        public bool ShrinkToFit
        {
            get { return Cell.CellStyle.ShrinkToFit; }
            set { XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "shrinkToFit", value); }
        }

        public string BackgroundColor
        {
            get
            {
                if (Cell.CellStyle is XSSFCellStyle cellStyle)
                {
                    // Solid and NoFill read the foreground slot and other patterns read the
                    // background slot, matching where SetBackgroundColor writes; e.g. a NoFill
                    // cell with no foreground color reports "#FFFFFF".
                    var xssfColor = FillPattern == FillPattern.Solid || FillPattern == FillPattern.NoFill
                        ? cellStyle.FillForegroundXSSFColor?.GetRgbWithTint() ?? cellStyle.FillForegroundXSSFColor?.RGB
                        : cellStyle.FillBackgroundXSSFColor?.GetRgbWithTint() ??
                          cellStyle.FillBackgroundXSSFColor?.RGB;

                    return xssfColor != null ? ColorHelper.ToHexString(xssfColor) : "#FFFFFF";
                }

                // A style that is not an XSSFCellStyle always reports white.
                return "#FFFFFF";
            }
            set { SetBackgroundColor(value); }
        }

        #endregion Public Properties

        #region Public Methods

        public void SetBackgroundColor(string color)
        {
            byte[] rgb = ColorHelper.FromHexString(color);
            SetBackgroundColor(rgb);
        }

        public void SetBackgroundColor(IronSoftware.Drawing.Color color)
        {
            // Alpha is discarded; only R, G and B are passed on.
            byte[] rgb = new byte[3];
            rgb[0] = color.R;
            rgb[1] = color.G;
            rgb[2] = color.B;
            SetBackgroundColor(rgb);
        }

        #endregion Public Methods

        #region Private Methods

        private void SetBackgroundColor(byte[] rgb)
        {
            // Skips the write when the formatted color equals the current BackgroundColor string;
            // == on strings compares ordinally and is case-sensitive.
            if (BackgroundColor == ColorHelper.ToHexString(rgb)) return;
            var hexString = ColorHelper.ToHexString(rgb);
            // NoFill displays no color, so the fill is switched to SolidForeground with the new
            // color in the foreground slot.
            if ((short) FillPattern == (short) FillPattern.NoFill)
            {
                var xssfColor = new Dictionary<string, object>
                {
                    {"fill-pattern", NPOI.SS.UserModel.FillPattern.SolidForeground},
                    {"fore-color", hexString}
                };
                XSSFCellUtil.SetCellStyleProperties(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, xssfColor);
            }
            else if ((short) FillPattern == (short) FillPattern.Solid)
            {
                // Solid fills display the foreground slot, so only fore-color changes.
                XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "fore-color", hexString);
            }
            else
            {
                // Patterned fills take the color in bg-color, the slot the getter reads for them.
                XSSFCellUtil.SetCellStyleProperty(Cell, ParentWorkBook.NativeWorkbook as XSSFWorkbook, "bg-color", hexString);
            }
        }

        #endregion Private Methods
    }
}
