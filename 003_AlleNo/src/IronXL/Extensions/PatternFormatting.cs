/*
 * Presents a style's fill as a background color plus a fill pattern, mapping both onto the
 * foreground and background indices of the wrapped ExCellFillPatternStyle. Which index holds the
 * visible color depends on the pattern. Because of that the two properties depend on each other's
 * state, and the color setter can also change the pattern.
 */
using System;
using NPOI.HSSF.UserModel;

namespace IronXL.Extensions
{
    internal class PatternFormatting : Formatting.IPatternFormatting
    {
        /// <inheritdoc />
        public string BackgroundColor
        {
            // With no fill the color is read from the background index; with any other pattern it
            // is read from the foreground index.
            get => GetColorByIndex(FillPattern == Styles.FillPattern.NoFill ? _pattern.FillBackgroundColor : _pattern.FillForegroundColor);
            set
            {
                var colorIndex = GetIndexByColor(value);

                // A lookup of 0 leaves both the color and the pattern unchanged.
                if (colorIndex == 0) return;
                var fillPattern = FillPattern;
                if (fillPattern == Styles.FillPattern.NoFill)
                {
                    _pattern.FillForegroundColor = colorIndex;
                    // The foreground is written before the pattern changes because the FillPattern
                    // setter copies foreground into background when leaving NoFill; for example
                    // index 10 ends up in both slots, with a Solid pattern.
                    FillPattern = Styles.FillPattern.Solid;
                }
                else
                {
                    _pattern.FillForegroundColor = colorIndex;
                }
            }
        }

        /// <inheritdoc />
        public Styles.FillPattern FillPattern
        {
            get => (Styles.FillPattern) _pattern.FillPattern;
            set
            {
                // Setting the current pattern again returns early, so no colors move.
                if (FillPattern == value) return;
                
                if (FillPattern == Styles.FillPattern.NoFill)
                {
                    _pattern.FillBackgroundColor = _pattern.FillForegroundColor;
                }

                if (value == Styles.FillPattern.NoFill)
                {
                    // Going to NoFill puts index 1 in the foreground, and the getter then reports
                    // the background index.
                    _pattern.FillForegroundColor = 1;
                }
                
                _pattern.FillPattern = (NPOI.SS.UserModel.FillPattern) value;
            }
        }

        private readonly Func<short, string> GetColorByIndex;
        private readonly Func<string, short> GetIndexByColor;
        private readonly ExCellFillPatternStyle _pattern;

        internal ExCellFillPatternStyle SetPattern => _pattern;

        internal PatternFormatting(ExCellFillPatternStyle stylePattern, WorkBook book)
        {
            var workbook = book.SetWorkBook;
            _pattern = stylePattern;

            if (workbook is HSSFWorkbook hssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(hssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color)); // converting to rgb to'll be able to call a get index
                return;
            }

            if (workbook is ExXssfWorkbook xssfWorkbook)
            {
                GetColorByIndex = (index) => CustomNpoiHelper.GetColorByIndex(xssfWorkbook, index);
                GetIndexByColor = (color) => CustomNpoiHelper.GetXssfIndexByColor(book, CustomNpoiHelper.GetRGBColorFromName(color));
            }
        }
    }
}
