/*
 * Exposes the formatting of one NPOI spreadsheet cell through IronXL's IStyle and IBorder
 * interfaces, converting between IronXL enums, hex color strings and NPOI style values. StyleImpl
 * reads each property from the cell's current CellStyle on every access, so nothing is cached and
 * later edits show at once. Every setter instead passes a small lambda, with the cell and its NPOI
 * workbook, to NpoiContentExtensions.EditCellStyle, which applies the change. BorderImpl does the
 * same for one side of the cell, chosen by its BorderLocation, and reads border colors only from
 * XSSF styles. Colors arrive as hex strings or System.Drawing.Color values and are reduced to
 * three RGB bytes before being written.
 */
using System;
using System.Drawing;
using IronXL.Exceptions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using FillPattern = IronXL.Styles.FillPattern;
using HorizontalAlignment = IronXL.Styles.HorizontalAlignment;
using VerticalAlignment = IronXL.Styles.VerticalAlignment;
using IFont = IronXL.Styles.IFont;

namespace IronXL.Extensions
{
    /// <summary>
    /// Wraps one cell's style; it holds no style state of its own beyond the cell and the workbook
    /// wrapper.
    /// </summary>
    internal class StyleImpl : IStyle
    {
        /// <summary>
        /// Builds the font wrapper and five border wrappers once, one per BorderLocation, all bound
        /// to the same cell; since they are get-only, the style stays tied to this cell for its
        /// lifetime.
        /// </summary>
        internal StyleImpl(ICell cell, WorkBook wb)
        {
            ICell = cell;
            WorkBook = wb;
            Font = new FontImpl(cell,wb);
            LeftBorder = new CellBorder(cell, WorkBook, BorderLocation.Left);
            RightBorder = new CellBorder(cell, WorkBook, BorderLocation.Right);
            TopBorder = new CellBorder(cell, WorkBook, BorderLocation.Top);
            BottomBorder = new CellBorder(cell, WorkBook, BorderLocation.Bottom);
            DiagonalBorder = new CellBorder(cell, WorkBook, BorderLocation.Diagonal);
        }

        /// <summary>
        /// Edits use the NPOI workbook reached through this cell's sheet, while the WorkBook
        /// wrapper is passed on only to the font and border objects.
        /// </summary>
        internal ICell ICell { get; }
        internal WorkBook WorkBook { get; }

        public IFont Font { get; }
        public IBorder LeftBorder { get; }
        public IBorder RightBorder { get; }
        public IBorder TopBorder { get; }
        public IBorder BottomBorder { get; }
        public IBorder DiagonalBorder { get; }

        /// <summary>
        /// Both directions are plain enum casts, so they depend on the IronXL enum sharing NPOI's
        /// BorderDiagonal numeric values.
        /// </summary>
        public DiagonalBorderDirection DiagonalBorderDirection
        {
            get => (DiagonalBorderDirection) ICell.CellStyle.BorderDiagonal;
            set =>
                NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook, (iCellStyle) =>
                    iCellStyle.BorderDiagonal = (BorderDiagonal) value);
        }
        
        /// <summary>
        /// The alignment casts likewise rely on IronXL and NPOI using the same numbers for each
        /// alignment.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get => (HorizontalAlignment) ICell.CellStyle.Alignment;
            set => NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                (iCellStyle) => iCellStyle.Alignment = (NPOI.SS.UserModel.HorizontalAlignment) value);
        }
        public VerticalAlignment VerticalAlignment
        {
            get => (VerticalAlignment) ICell.CellStyle.VerticalAlignment;
            set =>
                NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                    (iCellStyle) => iCellStyle.VerticalAlignment = (NPOI.SS.UserModel.VerticalAlignment) value);
        }
        /// <summary>
        /// Read-only here; inside this class the pattern changes only in SetBackgroundColorPrivate,
        /// which turns NoFill into Solid1.
        /// </summary>
        public FillPattern FillPattern
        {
            get => (FillPattern) ICell.CellStyle.FillPattern;
        }

        /// <summary>
        /// No range check is made; the short goes straight into the style.
        /// </summary>
        public short Rotation
        {
            get => ICell.CellStyle.Rotation;
            set => NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                (iCellStyle) => iCellStyle.Rotation = value);
        }

        public short Indention
        {
            get => ICell.CellStyle.Indention;
            set => NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                (iCellStyle) => iCellStyle.Indention = value);
        }

        public bool WrapText
        {
            get => ICell.CellStyle.WrapText;
            set => NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                (iCellStyle) => iCellStyle.WrapText = value);
        }

        public bool ShrinkToFit
        {
            get => ICell.CellStyle.ShrinkToFit;
            set => NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                (iCellStyle) => iCellStyle.ShrinkToFit = value);
        }
        
        /// <summary>
        /// With a Solid1 fill the visible color is the foreground index, otherwise the background
        /// index is reported; for example a solid fill with foreground index 0 yields "#ffffff".
        /// </summary>
        public string BackgroundColor
        {
            get
            {
                if (FillPattern == FillPattern.Solid1)
                {
                    // Index 0 is treated as "no color" and reported as white instead of being
                    // looked up.
                    if (ICell.CellStyle.FillForegroundColor != 0)
                    {
                        // The "as" cast gives null when the workbook is not an HSSFWorkbook; what
                        // IndexColorToHex does then is decided there.
                        return NpoiContentExtensions.IndexColorToHex(ICell.Sheet.Workbook as HSSFWorkbook,
                            ICell.CellStyle.FillForegroundColor);
                    }

                    return "#ffffff";
                }

                // Any pattern other than Solid1, including NoFill, reports the background color
                // slot.
                if (ICell.CellStyle.FillBackgroundColor != 0)
                {
                    return NpoiContentExtensions.IndexColorToHex(ICell.Sheet.Workbook as HSSFWorkbook,
                        ICell.CellStyle.FillBackgroundColor);
                }

                return "#ffffff";
            }
            set
            {
                SetBackgroundColor(value);
            }
        }

        internal const string DefaultBackgroundColor = "#ffffff";

        /// <summary>
        /// The hex text is parsed by HexToBytes and then follows the same path as the Color
        /// overload.
        /// </summary>
        public void SetBackgroundColor(string rgb)
        {
            var RGB = NpoiContentExtensions.HexToBytes(rgb);
            SetBackgroundColorPrivate(RGB);
        }

        public void SetBackgroundColor(Color color)
        {
            // Only R, G and B are copied in that order; the alpha channel of the Color is dropped.
            byte[] RGB = new byte[3];
            RGB[0] = color.R;
            RGB[1] = color.G;
            RGB[2] = color.B;
            SetBackgroundColorPrivate(RGB);
        }

        private void SetBackgroundColorPrivate(byte[] RGB)
        {
            // Nothing is written when the current color already matches; the check is string
            // equality between BackgroundColor and BytesToHex output, so it relies on both
            // producing the same hex form.
            if (BackgroundColor != NpoiContentExtensions.BytesToHex(RGB))
            {
                // A cell with no fill would not show any color, so the pattern is first set to a
                // solid fill.
                if (FillPattern == FillPattern.NoFill)
                {
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.FillPattern = (NPOI.SS.UserModel.FillPattern) FillPattern.Solid1);

                }
                // The color value is computed once, before the branch, and written to whichever
                // slot the branch picks.
                var newHSSFColor = NpoiContentExtensions.GetColor(ICell, RGB);
                
                // FillPattern is read again from the cell here, so a fill switched from NoFill
                // above now takes the foreground branch.
                if (FillPattern == FillPattern.Solid1)
                {
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                                (iCellStyle) => iCellStyle.FillForegroundColor = newHSSFColor);
                }
                else
                {
                    // Patterned fills other than Solid1 keep their pattern and get the new color
                    // in the background slot.
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                                (iCellStyle) => iCellStyle.FillBackgroundColor = newHSSFColor);
                }
                
            }
        }
    }

    /// <summary>
    /// Wraps one side of a cell's border, chosen by Location, reading and editing the cell's style
    /// on each access.
    /// </summary>
    internal class BorderImpl : IBorder
    {
        internal const string DefaultBorderColor = "#000000";
        internal BorderImpl(ICell cell, WorkBook wb, BorderLocation location)
        {
            ICell = cell;
            WorkBook = wb;
            Location = location;
        }

        internal ICell ICell { get; }
        internal WorkBook WorkBook { get; }
        internal BorderLocation Location { get; }
        
        public string Color
        {
            get
            {
                XSSFColor tmp_col;
                // Only XSSF styles are inspected; any other style kind, such as an HSSF one,
                // reports DefaultBorderColor.
                switch (ICell.CellStyle)
                {
                    case XSSFCellStyle style:
                        switch (Location)
                        {
                            case BorderLocation.Left:
                                tmp_col = style.LeftBorderXSSFColor;
                                break;
                            case BorderLocation.Right:
                                tmp_col = style.RightBorderXSSFColor;
                                break;
                            case BorderLocation.Top:
                                tmp_col = style.TopBorderXSSFColor;
                                break;
                            case BorderLocation.Bottom:
                                tmp_col = style.BottomBorderXSSFColor;
                                break;
                            case BorderLocation.Diagonal:
                                tmp_col = style.DiagonalBorderXSSFColor;
                                break;
                            default:
                                tmp_col = null;
                                break;
                        }

                        // GetRGB is tried first and the RGB property is the fallback; if the side
                        // has no color object or neither returns bytes, the getter yields
                        // "#000000".
                        var colorBytes = (tmp_col != null ? tmp_col.GetRGB() : null)?? (tmp_col?.RGB);
                        return colorBytes == null ? DefaultBorderColor : NpoiContentExtensions.BytesToHex(colorBytes);
                }

                return DefaultBorderColor;
            }
            set => SetColor(value);
        }

        /// <summary>
        /// An unrecognised Location reads as BorderStyle.None, and the result is cast to BorderType
        /// by numeric value.
        /// </summary>
        public BorderType Type
        {
            get
            {
                BorderStyle type;
                var style = ICell.CellStyle;
                switch (Location)
                {
                    case BorderLocation.Left:
                        type = style.BorderLeft;
                        break;
                    case BorderLocation.Right:
                        type = style.BorderRight;
                        break;
                    case BorderLocation.Top:
                        type = style.BorderTop;
                        break;
                    case BorderLocation.Bottom:
                        type = style.BorderBottom;
                        break;
                    case BorderLocation.Diagonal:
                        type = style.BorderDiagonalLineStyle;
                        break;
                    default:
                        type = BorderStyle.None;
                        break;
                }

                return (BorderType) type;
            }
            set
            {
                // A Location outside the five known sides leaves the style untouched without any
                // error.
                switch (Location)
                {
                    case BorderLocation.Left:
                        NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                            iCellStyle => iCellStyle.BorderLeft = (BorderStyle) value);
                        break;
                    
                    case BorderLocation.Right:
                        NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                            (iCellStyle) => iCellStyle.BorderRight = (BorderStyle) value);
                        break;
                    
                    case BorderLocation.Top:
                        NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                            iCellStyle => iCellStyle.BorderTop = (BorderStyle) value);
                        break;
                    
                    case BorderLocation.Bottom:
                        NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                            iCellStyle => iCellStyle.BorderBottom = (BorderStyle) value);
                        break;

                    case BorderLocation.Diagonal:
                        NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                            iCellStyle => iCellStyle.BorderDiagonalLineStyle = (BorderStyle) value);
                        break;
                }
            }
        }

        public void SetColor(string rgb)
        {
            // The text is parsed to bytes and formatted again by BytesToHex below, so the style
            // receives BytesToHex's form rather than the caller's text.
            var RGB = NpoiContentExtensions.HexToBytes(rgb);
            SetColorPrivate(RGB);
        }
        
        public void SetColor(Color color)
        {
            byte[] RGB = new byte[3];
            RGB[0] = color.R;
            RGB[1] = color.G;
            RGB[2] = color.B;
            SetColorPrivate(RGB);
        }

        /// <summary>
        /// Every side goes through EditCellStyle with the same hex string; only the setter called
        /// on the style differs by Location, and unknown locations are ignored.
        /// </summary>
        private void SetColorPrivate(byte[] RGB)
        {
            // The border setters take a hex string, so the bytes are converted back to text before
            // the switch.
            var rgb16 = NpoiContentExtensions.BytesToHex(RGB);
            switch (Location)
            {
                case BorderLocation.Left:
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.SetLeftBorderColorRGB(rgb16));
                    break;
                case BorderLocation.Right:
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.SetRightBorderColorRGB(rgb16));
                    break;
                case BorderLocation.Top:
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.SetTopBorderColorRGB(rgb16));
                    break;
                case BorderLocation.Bottom:
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.SetBottomBorderColorRGB(rgb16));
                    break;
                case BorderLocation.Diagonal:
                    NpoiContentExtensions.EditCellStyle(ICell, ICell.Sheet.Workbook,
                        (iCellStyle) => iCellStyle.SetDiagonalBorderColorRGB(rgb16));
                    break;
            }
        }
    }
}
