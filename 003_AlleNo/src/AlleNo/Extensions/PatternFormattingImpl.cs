using System;
using System.Drawing;
using IronXL;
using IronXL.Formatting;
using IronXL.Formatting.Enums;
using IronXL.Styles;
using HSSFWorkbook = NPOI.HSSF.UserModel.HSSFWorkbook;
using PatternFormattingNPOI = NPOI.SS.UserModel.IPatternFormatting;
using WorkbookNPOI = NPOI.SS.UserModel.IWorkbook;
using XSSFWorkbook = NPOI.XSSF.UserModel.XSSFWorkbook;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The pattern formatting impl.
    /// </summary>
    /// <seealso cref="IronXL.Formatting.IPatternFormatting" />
    internal class PatternFormattingImpl : IronXL.Formatting.IPatternFormatting
    {
        /// <summary>
        /// The color getter.
        /// </summary>
        private readonly Func<short, string> colorGetter;
        /// <summary>
        /// The color setter.
        /// </summary>
        private readonly Func<string, short> colorSetter;
        /// <summary>
        /// The pattern formatting.
        /// </summary>
        private readonly PatternFormattingNPOI patternFormatting;
        /// <summary>
        /// Initializes a new instance of the <see cref="PatternFormattingImpl"/> class.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="workbook">The workbook.</param>
        internal PatternFormattingImpl(PatternFormattingNPOI style, WorkBook workbook)
        {
            // Both delegates stay null when the workbook is neither HSSF nor XSSF, so
            // BackgroundColor then throws on first use.
            patternFormatting = style;
            var npoiWorkbook = workbook.NpoiWorkbook;
            if (npoiWorkbook is HSSFWorkbook hssfWorkbook)
            {
                // xls
                colorGetter = colorIndex => FormattingHelper.getColorHex(hssfWorkbook, colorIndex);
                // For xls the colour goes through the fixed palette, so the hex is matched or
                // placed there; any alpha byte is ignored.
                colorSetter = color => FormattingHelper.GetHssfColorIndex(workbook, color.HexToBytes());
            }
            else if (workbook.NpoiWorkbook is XSSFWorkbook xssfWorkbook)
            {
                // xlsx
                colorGetter = colorIndex => FormattingHelper.getColorHex(xssfWorkbook, colorIndex);
                // For xlsx the colour is written into the stylesheet's indexed colours list
                // instead of the HSSF palette.
                colorSetter =
                    color => FormattingHelper.GetXssfColorIndex(workbook, color.HexToBytes());
            }
        }
        /// <summary>
        /// Gets the style.
        /// </summary>
        /// <value>
        /// The style.
        /// </value>
        internal PatternFormattingNPOI CellStyle
        {
            get { return patternFormatting; }
        }
        #region IPatternFormatting Members
        /// <summary>
        /// Pattern background color.
        /// <para>
        /// <strong>Default</strong> = Supports RGB with alpha as CSS Color specifications Hex, ranged 0-255.
        /// </para>
        /// <para>ARGB Regular Expression = [#]([0-9]|[a-f]|[A-F]){6}([0-9]|[a-f]|[A-F]){2}</para>
        /// <para>RGB Regular Expression = [#]([0-9]|[a-f]|[A-F]){6}</para>
        /// </summary>
        public string BackgroundColor
        {
            // A solid fill keeps its colour in the background slot; other patterns keep it in the
            // foreground slot.
            get
            { return colorGetter(FillPattern == FillPattern.SolidForeground ? CellStyle.FillBackgroundColor : CellStyle.FillForegroundColor); }
            set
            {
                // The colour index is resolved first, so a new palette entry is made even if the
                // pattern then changes.
                var colorIndex = colorSetter(value);
                var fillPattern = FillPattern;
                // NoFill is promoted to SolidForeground so that setting a background colour alone
                // makes it visible.
                if (fillPattern == FillPattern.SolidForeground ||
                    fillPattern == FillPattern.NoFill)
                {
                    FillPattern = FillPattern.SolidForeground;
                    // This writes the background slot after FillPattern switched to solid; the
                    // getter reads the background slot for solid fills.
                    CellStyle.FillBackgroundColor = colorIndex;
                }
                else
                {
                    // For patterned fills the value goes to the foreground slot, which draws the
                    // pattern's own colour.
                    CellStyle.FillForegroundColor = colorIndex;
                }
            }
        }
        /// <summary>
        /// Gets and sets the fill pattern on a cell
        /// @param fp fillpattern
        /// @see FillPattern#NoFill
        /// @see FillPattern#SolidForeground
        /// @see FillPattern#FineDots
        /// @see FillPattern#AltBars
        /// @see FillPattern#SparseDots
        /// @see FillPattern#ThickHorizontalBands
        /// @see FillPattern#ThickVerticalBands
        /// @see FillPattern#ThickBackwardDiagonals
        /// @see FillPattern#ThickForwardDiagonals
        /// @see FillPattern#BigSpots
        /// @see FillPattern#Bricks
        /// @see FillPattern#ThinHorizontalBands
        /// @see FillPattern#ThinVerticalBands
        /// @see FillPattern#ThinBackwardDiagonals
        /// @see FillPattern#ThinForwardDiagonals
        /// @see FillPattern#Squares
        /// @see FillPattern#Diamonds
        /// @see FillPattern#LessDots
        /// @see FillPattern#LeastDots
        /// </summary>
        public FillPattern FillPattern
        {
            get { return (FillPattern)CellStyle.FillPattern; }
            set
            {
                // Setting the same pattern again returns early, so the colours are not swapped
                // twice.
                if (FillPattern == value)
                {
                    return;
                }
                var previousPattern = FillPattern;
                CellStyle.FillPattern = (NPOI.SS.UserModel.FillPattern)value;
                // From NoFill there are no colours worth moving, so only the pattern is changed.
                if (previousPattern == FillPattern.NoFill)
                {
                    return;
                }
                // Leaving solid moves the colour kept in the background slot to the foreground
                // slot and resets the background index to 0.
                if (previousPattern == FillPattern.SolidForeground && value != FillPattern.SolidForeground)
                {
                    CellStyle.FillForegroundColor = CellStyle.FillBackgroundColor;
                    CellStyle.FillBackgroundColor = 0;
                }
                else if (previousPattern != FillPattern.SolidForeground && value == FillPattern.SolidForeground)
                {
                    CellStyle.FillBackgroundColor = CellStyle.FillForegroundColor;
                    CellStyle.FillForegroundColor = 0;
                }
            }
        }
        #endregion
    }
}
