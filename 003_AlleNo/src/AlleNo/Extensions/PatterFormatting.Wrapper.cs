/*
 * Adapts an NPOI conditional-format fill to the IronXL pattern interface, translating between hex
 * color strings and workbook color indices. The constructor picks a pair of conversion delegates
 * for the workbook format, either the HSSF palette or the XSSF indexed-color list, and the color
 * properties use them. BackgroundColor and FillPattern work together. A solid fill keeps its
 * visible color in the background slot and other patterns keep it in the foreground slot, and
 * changing the pattern moves the color between slots.
 */
namespace AlleNo.Extensions
{
    using IronXL;
    using IronXL.Formatting;
    using IronXL.Styles;
    using NPOI.HSSF.UserModel;
    using NPOI.XSSF.UserModel;
    using System;

    internal class PatterFormatting : IPatternFormatting
    {
        private readonly Func<short, string> _getColorFromWorkbook;
        private readonly Func<string, short> _getIndexFromWorkbook;

        private NPOI.SS.UserModel.IPatternFormatting _iPatternFormatting;

        internal PatterFormatting(NPOI.SS.UserModel.IPatternFormatting patternFormatting, WorkBook workBook)
        {
            var _workBook = workBook;
            var workbook = _workBook._workbook;

            _iPatternFormatting = patternFormatting;
            // For a workbook that is neither HSSF nor XSSF both delegates stay null, and the color
            // properties then throw NullReferenceException.
            if (workbook is HSSFWorkbook hssfWorkbook)
            {
                _getColorFromWorkbook = (i) =>
                {
                    var color = hssfWorkbook.GetCustomPalette().GetColor(i);
                    return color == null ? null : WorkBookExtension.ConvertByteArrayIntoRGB(color.RGB);
                };
                // Both index lookups may add a new custom color to the workbook and record its
                // index in the workbook's custom-color set.
                _getIndexFromWorkbook = (s) => WorkBookExtension.GetColorIdx(_workBook, WorkBookExtension.ConvertHexColorIntoRGB(s));
            }
            else if (workbook is XSSFWorkbook xssfWorkbook)
            {
                _getColorFromWorkbook = (i) => WorkBookExtension.ConvertIndexIntoRGB(xssfWorkbook, i);
                _getIndexFromWorkbook = (s) => WorkBookExtension.GetXSSFColorIdx(_workBook, WorkBookExtension.ConvertHexColorIntoRGB(s));
            }
        }

        internal NPOI.SS.UserModel.IPatternFormatting PatternFormattingInternal
        {
            get { return _iPatternFormatting; }
        }

        public string BackgroundColor
        {
            get
            {
                // With a solid fill the visible color is held in the background slot; otherwise
                // the foreground slot is read.
                return FillPattern == FillPattern.SolidForeground ? _getColorFromWorkbook(PatternFormattingInternal.FillBackgroundColor) : _getColorFromWorkbook(PatternFormattingInternal.FillForegroundColor);
            }

            set
            {
                var colorIndex = _getIndexFromWorkbook(value);
                // With no fill, setting a color makes the fill solid. The FillPattern setter then
                // leaves the slots alone because the old pattern was NoFill, and the color goes
                // into the background slot that the getter reads for solid fills.
                if (FillPattern == FillPattern.NoFill || FillPattern == FillPattern.SolidForeground)
                {
                    FillPattern = global::IronXL.Styles.FillPattern.SolidForeground;
                    PatternFormattingInternal.FillBackgroundColor = colorIndex;
                }
                else
                {
                    PatternFormattingInternal.FillForegroundColor = colorIndex;
                }
            }
        }

        public FillPattern FillPattern
        {
            get { return (FillPattern)PatternFormattingInternal.FillPattern; }
            set
            {
                // Returning early on an unchanged pattern also keeps colors from being moved
                // between slots.
                if (FillPattern == value)
                {
                    return;
                }
                var old = FillPattern;
                PatternFormattingInternal.FillPattern = (NPOI.SS.UserModel.FillPattern)value;

                //convert background color to foreground, and vice versa
                if (old == global::IronXL.Styles.FillPattern.NoFill)
                {
                    return;
                }
                else if (old == global::IronXL.Styles.FillPattern.SolidForeground && value != global::IronXL.Styles.FillPattern.SolidForeground)
                {
                    // Leaving a solid fill moves its color to the foreground slot and clears the
                    // background to index 0. For example, a solid fill with background 10 switched
                    // to another pattern ends with foreground 10 and background 0.
                    PatternFormattingInternal.FillForegroundColor = PatternFormattingInternal.FillBackgroundColor;
                    PatternFormattingInternal.FillBackgroundColor = 0;
                }
                else if (old != global::IronXL.Styles.FillPattern.SolidForeground && value == global::IronXL.Styles.FillPattern.SolidForeground)
                {
                    PatternFormattingInternal.FillBackgroundColor = PatternFormattingInternal.FillForegroundColor;
                    PatternFormattingInternal.FillForegroundColor = 0;
                }
            }
        }
    }
}
