/*
 * Wraps the conditional-formatting objects of an NPOI workbook in IronXL's border, font, pattern
 * and sheet-level formatting interfaces. Each style wrapper checks at construction whether the
 * workbook is in the HSSF or the XSSF format, and keeps a pair of delegates that convert between
 * hex color strings and that format's color indices. Every color getter reads through one
 * delegate, and every color setter writes through the other. SheetConditionalFormatting parses
 * region strings into cell range addresses on its sheet and passes the rules' inner NPOI objects
 * to NPOI. It then wraps the index NPOI returns into a new ConditionalFormatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IronXL.Formatting;
using IronXL.Formatting.Enums;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace IronXL.Extensions
{
    /// <summary>
    ///     Style border unit; each cell consists of four borders: Left, Right, Bottom, and Top border
    /// </summary>
    internal class StyleBorder : IBorderFormatting
    {
        /// <summary>
        /// Turns an NPOI color index into a hex string, using the lookup for the workbook's format
        /// chosen in the constructor.
        /// </summary>
        private readonly Func<short, string> convertIndexToColor;
        /// <summary>
        /// Turns a hex string into a color index by parsing it with FromHex and then running the
        /// format-specific lookup. The color setters treat a result of 0 as a reason to leave the
        /// stored color as it is.
        /// </summary>
        private readonly Func<string, short> convertToIndex;
        private readonly NPOI.SS.UserModel.IBorderFormatting style;

        /// <summary>
        /// The HSSF test runs first, and the XSSF branch is tried only when the workbook is not
        /// HSSF. The hex lookup captures the NPOI workbook, while the index lookup captures the
        /// WorkBook wrapper wb.
        /// </summary>
        internal StyleBorder(NPOI.SS.UserModel.IBorderFormatting style, WorkBook wb)
        {
            NPOI.SS.UserModel.IWorkbook workbook = wb.currentWorkbook;

            var hssfWorkbook = workbook as HSSFWorkbook;
            if (hssfWorkbook != null)
            {
                convertIndexToColor = idx => ColorExtensions.GetHssfHexColor(hssfWorkbook, idx);
                convertToIndex = hex => ColorExtensions.GetHssfColorIndex(wb, ColorExtensions.FromHex(hex));
            }
            else
            {
                var xssfWorkbook = workbook as XSSFWorkbook;
                if (xssfWorkbook != null)
                {
                    convertIndexToColor = idx => ColorExtensions.GetXssfHexColor(xssfWorkbook, idx);
                    convertToIndex = hex => ColorExtensions.GetXssfColorIndex(wb, ColorExtensions.FromHex(hex));
                }
            }

            this.style = style;
            
        }

        internal NPOI.SS.UserModel.IBorderFormatting InternalBorder => this.style;
        /// <summary>
        /// The border-type properties cast the numeric enum value straight between IronXL
        /// BorderType and NPOI BorderStyle, so any member of one enum maps to the member with the
        /// same number in the other.
        /// </summary>
        public BorderType BottomBorderType
        {
            get => (BorderType)this.InternalBorder.BorderBottom;
            set => this.InternalBorder.BorderBottom = (NPOI.SS.UserModel.BorderStyle)value;
        }
        public BorderType DiagonalBorderType
        {
            get => (BorderType)this.InternalBorder.BorderDiagonal;
            set => this.InternalBorder.BorderDiagonal = (NPOI.SS.UserModel.BorderStyle)value;
        }
        public BorderType LeftBorderType
        {
            get => (BorderType)this.InternalBorder.BorderLeft;
            set => this.InternalBorder.BorderLeft = (NPOI.SS.UserModel.BorderStyle)value;
        }
        public BorderType RightBorderType
        {
            get => (BorderType)this.InternalBorder.BorderRight;
            set => this.InternalBorder.BorderRight = (NPOI.SS.UserModel.BorderStyle)value;
        }
        public BorderType TopBorderType
        {
            get => (BorderType)this.InternalBorder.BorderTop;
            set => this.InternalBorder.BorderTop = (NPOI.SS.UserModel.BorderStyle)value;
        }
        public string BottomBorderColor
        {
            get => this.convertIndexToColor(InternalBorder.BottomBorderColor);
            set
            {
                // For example, if the hex value resolves to index 0, the guard below returns early
                // and BottomBorderColor keeps its old index without raising an error.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalBorder.BottomBorderColor = localIndex;
            }
        }
        public string DiagonalBorderColor
        {
            get => this.convertIndexToColor(InternalBorder.DiagonalBorderColor);
            set
            {
                // Same rule as the bottom border: an index of 0 leaves the diagonal color
                // unchanged.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalBorder.DiagonalBorderColor = localIndex;
            }
        }
        public string LeftBorderColor
        {
            get => this.convertIndexToColor(InternalBorder.LeftBorderColor);
            set
            {
                // Same rule as the bottom border: an index of 0 leaves the left color unchanged.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalBorder.LeftBorderColor = localIndex;
            }
        }
        public string RightBorderColor
        {
            get => this.convertIndexToColor(InternalBorder.RightBorderColor);
            set
            {
                // Same rule as the bottom border: an index of 0 leaves the right color unchanged.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalBorder.RightBorderColor = localIndex;
            }
        }
        public string TopBorderColor
        {
            get => this.convertIndexToColor(InternalBorder.TopBorderColor);
            set
            {
                // Same rule as the bottom border: an index of 0 leaves the top color unchanged.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalBorder.TopBorderColor = localIndex;
            }
        }
    }

    /// <summary>
    ///     Style font unit with Font type and size
    /// </summary>
    internal class StyleFont : IFontFormatting
    {
        private readonly Func<short, string> convertIndexToColor;
        private readonly Func<string, short> convertToIndex;
        private readonly NPOI.SS.UserModel.IFontFormatting font;

        /// <summary>
        /// Chooses its color converters in the same way as StyleBorder: HSSF first, then XSSF.
        /// </summary>
        internal StyleFont(NPOI.SS.UserModel.IFontFormatting font, WorkBook wb)
        {
            NPOI.SS.UserModel.IWorkbook workbook = wb.currentWorkbook;

            var hssfWorkbook = workbook as HSSFWorkbook;
            if (hssfWorkbook != null)
            {
                convertIndexToColor = idx => ColorExtensions.GetHssfHexColor(hssfWorkbook, idx);
                convertToIndex = hex => ColorExtensions.GetHssfColorIndex(wb, ColorExtensions.FromHex(hex));
            }
            else
            {
                var xssfWorkbook = workbook as XSSFWorkbook;
                if (xssfWorkbook != null)
                {
                    convertIndexToColor = idx => ColorExtensions.GetXssfHexColor(xssfWorkbook, idx);
                    convertToIndex = hex => ColorExtensions.GetXssfColorIndex(wb, ColorExtensions.FromHex(hex));
                }
            }

            this.font = font;
        }

        internal NPOI.SS.UserModel.IFontFormatting InternalFont => this.font;
        public FontScript EscapementType
        {
            get => (FontScript)InternalFont.EscapementType;
            // The value goes through short before the cast to NPOI's FontSuperScript, so the
            // mapping between the two enums is purely numeric.
            set => this.InternalFont.EscapementType = (NPOI.SS.UserModel.FontSuperScript)(short)value;
        }
        public string FontColor
        {
            get => this.convertIndexToColor(InternalFont.FontColorIndex);
            set
            {
                // A hex value that resolves to index 0 is ignored, and the font keeps its current
                // color index.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                InternalFont.FontColorIndex = localIndex;
            }
        }
        /// <summary>
        /// The height passes straight through to NPOI in whatever unit NPOI uses, with no scaling
        /// here.
        /// </summary>
        public int FontHeight { get => InternalFont.FontHeight; set => InternalFont.FontHeight = value; }
        public FontUnderlineType UnderlineType
        {
            get => (FontUnderlineType)InternalFont.UnderlineType;
            // Narrowing to byte keeps only the low eight bits, so only underline values from 0 to
            // 255 map one to one onto NPOI's enum.
            set => InternalFont.UnderlineType = (NPOI.SS.UserModel.FontUnderlineType)(byte)(short)value;
        }
        public bool IsBold
        {
            get => InternalFont.IsBold;
            // SetFontStyle takes italic first and bold second, so the current IsItalic is read and
            // passed back in to keep it unchanged while bold changes.
            set => InternalFont.SetFontStyle(IsItalic, value);
        }
        public bool IsItalic
        {
            get => InternalFont.IsItalic;
            // The current IsBold is passed back so that changing italic leaves bold as it was.
            set => this.InternalFont.SetFontStyle(value, IsBold);
        }
    }

    /// <summary>
    ///     Style pattern unit (foreground/background color and fill type)
    /// </summary>
    internal class StylePattern : IPatternFormatting
    {
        private readonly Func<short, string> convertIndexToColor;
        private readonly Func<string, short> convertToIndex;
        private readonly NPOI.SS.UserModel.IPatternFormatting pattern;

        /// <summary>
        /// Chooses its color converters in the same way as StyleBorder: HSSF first, then XSSF.
        /// </summary>
        internal StylePattern(NPOI.SS.UserModel.IPatternFormatting pattern, WorkBook wb)
        {
            NPOI.SS.UserModel.IWorkbook workbook = wb.currentWorkbook;

            var hssfWorkbook = workbook as HSSFWorkbook;
            if (hssfWorkbook != null)
            {
                convertIndexToColor = c => ColorExtensions.GetHssfHexColor(hssfWorkbook, c);
                convertToIndex = hex => ColorExtensions.GetHssfColorIndex(wb, ColorExtensions.FromHex(hex));
            }
            else
            {
                var xssfWorkbook = workbook as XSSFWorkbook;
                if (xssfWorkbook != null)
                {
                    convertIndexToColor = n => ColorExtensions.GetXssfHexColor(xssfWorkbook, n);
                    convertToIndex = hex => ColorExtensions.GetXssfColorIndex(wb, ColorExtensions.FromHex(hex));
                }
            }

            this.pattern = pattern;
        }

        internal NPOI.SS.UserModel.IPatternFormatting InternalPattern => this.pattern;
        public string BackgroundColor
        {
            // Where the color is stored depends on the fill. A solid fill keeps the visible color
            // in the background slot, and any other pattern keeps it in the foreground slot. The
            // FillPattern setter moves the color between the two slots, so this getter reports the
            // same color after a pattern change.
            get => this.convertIndexToColor(FillPattern == IronXL.Styles.FillPattern.SolidForeground
                ? InternalPattern.FillBackgroundColor
                : InternalPattern.FillForegroundColor);
            set
            {
                // An index of 0 leaves the fill untouched, and in that case the pattern is not
                // changed either.
                var localIndex = this.convertToIndex(value);

                if (localIndex == 0)
                    return;

                // With no fill, the pattern is first switched to SolidForeground. Because the old
                // pattern is NoFill, the FillPattern setter copies nothing, and the color is then
                // written into the background slot that solid fills read from.
                switch (FillPattern)
                {
                    case IronXL.Styles.FillPattern.SolidForeground
                    :
                    case IronXL.Styles.FillPattern.NoFill
                    :
                        FillPattern = IronXL.Styles.FillPattern.SolidForeground;
                        InternalPattern.FillBackgroundColor = (short) localIndex;
                        break;
                    // For patterned fills such as stripes, the color goes into the foreground
                    // slot, which is where the getter reads it.
                    default
                    :
                        InternalPattern.FillForegroundColor = (short) localIndex;
                        break;
                }
            }
        }
        public IronXL.Styles.FillPattern FillPattern
        {
            get => (IronXL.Styles.FillPattern)InternalPattern.FillPattern;
            set
            {
                // Without this early return, setting SolidForeground again would run the swap
                // below. It would move the color to the foreground and reset the background to
                // Automatic, so the getter would stop returning the color.
                if (FillPattern == value)
                    return;

                // The old pattern must be saved before the write, because the FillPattern getter
                // reads the live NPOI value.
                var oldPattern = FillPattern;
                InternalPattern.FillPattern = (NPOI.SS.UserModel.FillPattern) value;

                switch (oldPattern)
                {
                    case IronXL.Styles.FillPattern.NoFill
                    :
                        break;
                    // When a solid fill is left, its color moves from the background slot to the
                    // foreground slot, and the background becomes Automatic. For example,
                    // background 10 becomes foreground 10.
                    case IronXL.Styles.FillPattern.SolidForeground
                    :
                        this.InternalPattern.FillForegroundColor = InternalPattern.FillBackgroundColor;
                        this.InternalPattern.FillBackgroundColor = NPOI.SS.UserModel.IndexedColors.Automatic.Index;
                        break;
                    default
                    :
                        if (value == IronXL.Styles.FillPattern.SolidForeground)
                        {
                            this.InternalPattern.FillBackgroundColor = InternalPattern.FillForegroundColor;
                            this.InternalPattern.FillForegroundColor = NPOI.SS.UserModel.IndexedColors.Automatic.Index;
                        }

                        break;
                }
            }
        }
    }

    /// <summary>
    ///     Conditional Formatting implementation
    /// </summary>
    internal class SheetConditionalFormatting : ISheetConditionalFormatting
    {
        /// <summary>
        /// The workbook is passed to every rule and formatting wrapper this class creates, so they
        /// can resolve colors.
        /// </summary>
        private readonly WorkBook workBook;
        /// <summary>
        /// The sheet whose conditional formatting is read and changed. Region strings are also
        /// parsed against it.
        /// </summary>
        private readonly NPOI.SS.UserModel.ISheet xssfSheet;

        #region Constructor

        private WorkBook WorkBook
        {
            get
            {
                return workBook;
            }
        }

        internal SheetConditionalFormatting(NPOI.SS.UserModel.ISheet sheet, WorkBook wb)
        {
            xssfSheet = sheet;
            this.workBook = wb;
        }

        #endregion

        internal NPOI.SS.UserModel.ISheet XssfSheet
        {
            get
            {
                return xssfSheet;
            }
        }

        /// <summary>
        /// The sheet's NPOI conditional-formatting object is fetched again on each access rather
        /// than being stored.
        /// </summary>
        internal NPOI.SS.UserModel.ISheetConditionalFormatting InternalCf
        {
            get
            {
                return XssfSheet.SheetConditionalFormatting;
            }
        }


        /// <summary>
        /// Adds a conditional formatting condition for a specified region.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(string region, ConditionalFormattingRule rule)
        {
            // Each single-region overload wraps the string in a one-element list and passes it to
            // the matching list overload.
            return this.AddConditionalFormatting(new List<string> { region }, rule);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region
        /// with simultaneously definition of two rules: first and secondary (optional).
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(string region,
            ConditionalFormattingRule rule1,
            ConditionalFormattingRule rule2)
        {
            return this.AddConditionalFormatting(new List<string> { region }, rule1, rule2);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region
        /// with simultaneously definition of multiple rules.
        /// </summary>
        /// <param name="region">The range of cells that will be applied</param>
        /// <param name="cfRules">List of rules to be applied to this region</param>
        public ConditionalFormatting AddConditionalFormatting(string region, List<ConditionalFormattingRule> cfRules)
        {
            return this.AddConditionalFormatting(new List<string> { region }, cfRules);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region list.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions,
            ConditionalFormattingRule rule)
        {
            // Each region string becomes a RangeAddress on this sheet, and only its
            // cellRangeAddress is passed to NPOI. NPOI returns the index of the new entry, which
            // is then wrapped through GetConditionalFormattingAt.
            var index = InternalCf.AddConditionalFormatting(
                regions.Select((r) => new RangeAddress(r, XssfSheet).cellRangeAddress).ToArray(),
                rule.internalRule);
            return GetConditionalFormattingAt(index);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region list 
        /// with simultaneously definition of two rules: first and secondary(optional).
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions,
            ConditionalFormattingRule rule1,
            ConditionalFormattingRule rule2)
        {
            // Both rules are unwrapped to their NPOI rule objects and passed in the order given,
            // rule1 first.
            var index = InternalCf.AddConditionalFormatting(
                regions.Select((r) => new RangeAddress(r, XssfSheet).cellRangeAddress).ToArray(),
                rule1.internalRule, rule2.internalRule);
            return GetConditionalFormattingAt(index);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region list 
        /// with simultaneously definition of multiple rules.
        /// </summary>
        /// <param name="regions">The ranges of cells that will be applied to the same rules</param>
        /// <param name="cfRules">List of rules to be applied to the region list</param>
        public ConditionalFormatting AddConditionalFormatting(IEnumerable<string> regions,
            List<ConditionalFormattingRule> cfRules)
        {
            // The rule list is unwrapped into an array of NPOI rules, keeping the list's order.
            var index = InternalCf.AddConditionalFormatting(
                regions.Select((r) => new RangeAddress(r, XssfSheet).cellRangeAddress).ToArray(),
                cfRules.Select((r) => r.internalRule).ToArray());
            return GetConditionalFormattingAt(index);
        }

        /// <summary>
        /// Adds a conditional formatting condition for specified region object.
        /// </summary>
        public ConditionalFormatting AddConditionalFormatting(ConditionalFormatting cf)
        {
            // The inner NPOI object of an existing ConditionalFormatting is added to this sheet,
            // and the result comes back as a new wrapper at the returned index.
            var index = InternalCf.AddConditionalFormatting(cf.internalCf);
            return GetConditionalFormattingAt(index);
        }


        /// <summary>
        /// The IronXL comparison operator is cast to NPOI's enum by its numeric value. The new rule
        /// is only created here and takes effect once it is passed to an AddConditionalFormatting
        /// overload.
        /// </summary>
        public ConditionalFormattingRule CreateConditionalFormattingRule(
            ComparisonOperator comparisonOperation, string formula1, string formula2)
        {
            return new ConditionalFormattingRule(
                InternalCf.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation,
                    formula1, formula2), WorkBook);
        }

        public ConditionalFormattingRule CreateConditionalFormattingRule(
            ComparisonOperator comparisonOperation, string formula)
        {
            return new ConditionalFormattingRule(
                InternalCf.CreateConditionalFormattingRule((NPOI.SS.UserModel.ComparisonOperator)comparisonOperation,
                    formula), WorkBook);
        }

        /// <summary>
        /// Creates a rule from a formula alone, with no comparison operator.
        /// </summary>
        public ConditionalFormattingRule CreateConditionalFormattingRule(string formula)
        {
            return new ConditionalFormattingRule(
                InternalCf.CreateConditionalFormattingRule(formula), WorkBook);
        }

        /// <summary>
        /// Each call builds a new wrapper around the NPOI entry at the index, so two calls with the
        /// same index return different wrapper objects over the same entry.
        /// </summary>
        public ConditionalFormatting GetConditionalFormattingAt(int index)
        {
            return new ConditionalFormatting(InternalCf.GetConditionalFormattingAt(index), XssfSheet, WorkBook);
        }

        /// <summary>
        /// The count is read from NPOI on every access, so it reflects any additions and removals
        /// made since.
        /// </summary>
        public int ConditionalFormattingsCount { get { return InternalCf.NumConditionalFormattings; } }

        public void RemoveConditionalFormatting(int index)
        {
            InternalCf.RemoveConditionalFormatting(index);
        }
    }
}
