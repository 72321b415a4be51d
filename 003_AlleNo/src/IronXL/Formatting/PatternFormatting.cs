/*
 * Wraps an NPOI fill pattern formatting object and exposes its pattern kind and background color
 * as IronXL values. The constructor chooses the color delegates according to whether the workbook
 * is HSSF or XSSF. The background color and pattern setters depend on each other. Setting a color
 * while no pattern is set first switches the pattern to Solid. Changing an existing pattern to 0
 * moves the foreground color index into the background slot.
 */
using System;
using IronXL.Extensions;
using IronXL.Styles;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PatternFormatting = IronXL.Formatting.PatternFormatting;

namespace IronXL.Formatting
{
    internal class PatternFormatting : IPatternFormatting
    {
        internal PatternFormatting(NPOI.SS.UserModel.IPatternFormatting formatting, WorkBook workbook)
        {
            IWorkbook nPOIworkbook = workbook._workbookInternal;
            if (nPOIworkbook is HSSFWorkbook)
            {
                var hssfWorkbook = nPOIworkbook as HSSFWorkbook;
                _colorGetter = (index) => hssfWorkbook.GetColorByIndex(index);
                _colorSetter = (color) => workbook.AddColorToXlsPalette(color.StringToByteArray());
            }
            else if (nPOIworkbook as XSSFWorkbook != null)
            {
                var xssfWorkbook = nPOIworkbook as XSSFWorkbook;
                _colorGetter = index => xssfWorkbook.GetColorByIndex(index);
                _colorSetter = (color) => workbook.AddColorToXlsxPalette(color.StringToByteArray());
            }
            _patternFormattingInternal = formatting;
        }

        #region Properties

        internal NPOI.SS.UserModel.IPatternFormatting _patternFormattingInternal { get; }

        /// <summary>
        /// Gets or sets the hex representation of the background color for the fill pattern.
        /// </summary>
        public string BackgroundColor
        {
            // When there is no fill pattern, the color is read from the foreground index;
            // otherwise it is read from the background index.
            get => _colorGetter((short) FillPattern == (short) IronXL.Styles.FillPattern.NoFill
                ? _patternFormattingInternal.FillForegroundColor
                : _patternFormattingInternal.FillBackgroundColor);
            set
            {
                var index = _colorSetter(value);
                var pattern = FillPattern;
                // A pattern value of 0 means none is set, so the fill is switched to Solid before
                // the background index is written. Because the old pattern was 0, the FillPattern
                // setter only writes the new pattern and does not touch any colors.
                bool patternDefined = (byte) pattern != 0;
                if (!patternDefined)
                {
                    FillPattern = IronXL.Styles.FillPattern.Solid;
                }
                _patternFormattingInternal.FillBackgroundColor = index;
            }
        }

        /// <summary>
        /// Gets or sets the fill pattern.
        /// </summary>
        /// <value>
        /// The fill pattern.
        /// </value>
        public IronXL.Styles.FillPattern FillPattern
        {
            get
            {            
                return (IronXL.Styles.FillPattern)_patternFormattingInternal.FillPattern;
            }
            set
            {
                // Assigning the current pattern again does nothing and leaves both color indexes
                // as they are.
                if (FillPattern == value) return;
                IronXL.Styles.FillPattern pattern = FillPattern;
                _patternFormattingInternal.FillPattern = (NPOI.SS.UserModel.FillPattern)value;
                // The color swap below runs only when an existing pattern is replaced, not when
                // the first pattern is set.
                bool patternDefined = (byte) pattern != 0;
                if (!patternDefined)
                {
                    return;
                }
                // Changing a pattern to 0 copies the foreground index into the background and sets
                // the foreground index to 1. For example, foreground 12 becomes background 12, and
                // the foreground becomes 1.
                if ((byte) value == (byte) 0)
                {
                    _patternFormattingInternal.FillBackgroundColor = _patternFormattingInternal.FillForegroundColor;
                    _patternFormattingInternal.FillForegroundColor = 1;
                }
            }
        }

        private readonly Func<short, string> _colorGetter;

        private readonly Func<string, short> _colorSetter;
        #endregion
    }
}
